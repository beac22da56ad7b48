/*
 * Supplies the fixed schema identifiers and the ordered discipline list that the other SetupStore
 * members share.
 */
using System;
using App.Text;
using Autodesk.Revit.DB;

namespace LevelSync
{
    internal static partial class SetupStore
    {
        private static readonly Guid settingsSchemaId = new Guid(StringTable.GetString645());

        private static readonly Guid legacySchemaId = new Guid(StringTable.GetString646());

        private static readonly Guid setupsSchemaId = new Guid(StringTable.GetString647());

        private static readonly Guid elevationSchemaId = new Guid(StringTable.GetString648());

        /// <summary>
        /// This is the same identifier ElementRenamer uses to clear view keys.
        /// </summary>
        private static readonly Guid viewKeySchemaId = new Guid(StringTable.GetString649());

        /// <summary>
        /// Order matters: schema fields are added in this order, the loaders fill keys in it, and
        /// the first entry is the one IsMatch accepts for any candidate.
        /// </summary>
        private static readonly string[] disciplines = new string[8]
        {
            StringTable.GetString203(),
            StringTable.GetString206(),
            StringTable.GetString209(),
            StringTable.GetString477(),
            StringTable.GetString216(),
            StringTable.GetString220(),
            StringTable.GetString223(),
            StringTable.GetString480()
        };
    }
}
