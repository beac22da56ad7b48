// The texts of this pool are hidden: Decode and the Text accessors return placeholders (their own
// names) or the functional value that the calling code needs (a member name, format, key or code).
using System;
using JALVIVIK.Quantify;
using Localization;

namespace App.Resources
{
    internal partial class StringTable
    {
        private static readonly String?[] Cache = new String?[771];

        /// <summary>Decodes nothing: stores the placeholder, or the index's functional value, in Cache.</summary>
        private static String Decode(int index, int start, int length) => Cache[index] = index switch
        {
            471 => nameof(CachedString471) + "|",
            472 => CachedString478() + "|",
            473 => "G473:",
            474 => "D",
            477 => "N477:",
            482 => nameof(QuantRow.Type),
            494 => nameof(CategoryChoice.Selected),
            495 => nameof(QuantRow.CostCode),
            496 => nameof(QuantRow.ItemName),
            497 => nameof(QuantRow.UnitPrice),
            498 => nameof(QuantRow.Total),
            499 => nameof(QuantRow.WastePercent),
            500 => nameof(QuantRow.Supplier),
            544 => nameof(CategoryChoice.Name),
            545 => nameof(CategoryChoice.Count),
            579 => nameof(QuantRow.Category),
            582 => nameof(QuantRow.Family),
            585 => nameof(QuantRow.Level),
            588 => nameof(QuantRow.Quantity),
            591 => nameof(QuantRow.QuantityUnit),
            609 => "0.###",
            610 => "N2",
            625 => "{0}",
            638 => nameof(CachedString638) + "|*.xlsx",
            650 => nameof(CachedString650) + "|*.json",
            667 => "yyyyMMddHHmmss",
            668 => "N",
            _ => (index < 386 ? "Text" : "CachedString") + index,
        };

        public static String Text3() => nameof(Text3);
        public static String Text8() => nameof(Text8);
        public static String Text40() => StringPool.GetString37();
        public static String Text57() => StringPool.GetString54();
        public static String Text61() => StringPool.GetString58();
        public static String Text73() => StringPool.GetString70();
        public static String Text94() => nameof(Text94);
        public static String Text95() => nameof(Text95);
        public static String Text96() => nameof(Text96);
        public static String Text257() => nameof(Text257);
        public static String Text258() => nameof(QuantRow.Status);
    }
}
