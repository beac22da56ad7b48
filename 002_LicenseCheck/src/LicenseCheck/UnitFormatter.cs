/*
 * Chooses between a metre display and a feet-and-inch display, and converts Revit internal lengths
 * to and from text in that system. GetLengthUnit decides the system on every call and the other
 * methods branch on its result, so formatting and parsing agree for the same document and
 * settings.
 */
namespace LicenseCheck;

internal static class UnitFormatter
{
/// <summary>
/// A saved choice other than Mode.Off wins. Under Mode.Off, a document whose length format is feet,
/// feet with fractional inches, fractional inches or inches gives Mode.Auto. Anything else gives
/// Mode.On, including a null document or a failing Units lookup.
/// </summary>
internal static Mode GetLengthUnit(Autodesk.Revit.DB.Document? doc)
    {
        if (LanguageSettings.UnitChoice!=Mode.Off)
        {
            return LanguageSettings.UnitChoice;
        }

        try
        {
            var unit=doc?.GetUnits().GetFormatOptions(Autodesk.Revit.DB.SpecTypeId.Length).GetUnitTypeId();
            if ((unit==Autodesk.Revit.DB.UnitTypeId.Feet)||(unit==Autodesk.Revit.DB.UnitTypeId.FeetFractionalInches)||(unit==Autodesk.Revit.DB.UnitTypeId.FractionalInches)||(unit==Autodesk.Revit.DB.UnitTypeId.Inches))
            {
                return Mode.Auto;
            }
        }
        catch { }

        return Mode.On;
    }

    /// <summary>
    /// Symbol and name use the same per-language three-way choice as Translator.SelectVariant. The
    /// Mode.On symbols GetString259/260/261 match the OrdinalTexts row keyed by GetString259.
    /// </summary>
    internal static string GetUnitSymbol(Autodesk.Revit.DB.Document? doc)=>GetLengthUnit(doc)==Mode.Auto
            ? LanguageSettings.CurrentLanguageCode()==Localization.StringPool.GetString70()?Localization.StringPool.GetString437():LanguageSettings.CurrentLanguageCode()==Localization.StringPool.GetString54()?Localization.StringPool.GetString436():Localization.StringPool.GetString435()
        : LanguageSettings.CurrentLanguageCode()==Localization.StringPool.GetString70()?Localization.StringPool.GetString261():LanguageSettings.CurrentLanguageCode()==Localization.StringPool.GetString54()?Localization.StringPool.GetString259():Localization.StringPool.GetString260();

    internal static string GetUnitName(Autodesk.Revit.DB.Document? doc)=>GetLengthUnit(doc)==Mode.Auto
            ? LanguageSettings.CurrentLanguageCode()==Localization.StringPool.GetString70()?Localization.StringPool.GetString443():LanguageSettings.CurrentLanguageCode()==Localization.StringPool.GetString54()?Localization.StringPool.GetString442():Localization.StringPool.GetString441()
        : LanguageSettings.CurrentLanguageCode()==Localization.StringPool.GetString70()?Localization.StringPool.GetString440():LanguageSettings.CurrentLanguageCode()==Localization.StringPool.GetString54()?Localization.StringPool.GetString439():Localization.StringPool.GetString438();

    /// <summary>
    /// feet is a length in Revit's internal unit. decimals is appended to the GetString444 format
    /// prefix and affects only the metre path.
    /// </summary>
    internal static string FormatLength(double feet,Autodesk.Revit.DB.Document? doc,int decimals = 3)
    {
        if (GetLengthUnit(doc)==Mode.On)
        {
            return Autodesk.Revit.DB.UnitUtils.ConvertFromInternalUnits(feet,Autodesk.Revit.DB.UnitTypeId.Meters).ToString(Localization.StringPool.GetString444()+decimals.ToString(),System.Globalization.CultureInfo.CurrentCulture);
        }

        var negative=feet<0;
        // Works in inches. For feet = 2.99999: totalInches = 35.99988, wholeFeet = 2, inches =
        // 11.99988. Because inches is within 0.005 of 12, the values become wholeFeet = 3 and
        // inches = 0, which avoids printing 2 feet and a rounded-up 12 inches.
        var totalInches=System.Math.Abs(feet)*12;
        var wholeFeet=(int)System.Math.Floor(totalInches/12);
        var inches=totalInches-(wholeFeet*12);
        if (System.Math.Abs(inches-12)<0.005)
        {
            wholeFeet++;
            inches=0;
        }

        // The sign prefix is written separately because the arithmetic above runs on the absolute
        // value.
        return$"{(negative?Localization.StringPool.GetString5():Localization.StringPool.GetString0())}{wholeFeet.ToString(System.Globalization.CultureInfo.InvariantCulture)}{Localization.StringPool.GetString445()}{inches.ToString(Localization.StringPool.GetString446(),System.Globalization.CultureInfo.InvariantCulture)}{Localization.StringPool.GetString447()}";
    }

    /// <summary>
    /// Returns false, with feet = 0, for blank or unparsable text. The metre path accepts a comma as
    /// the decimal mark and converts metres to internal units.
    /// </summary>
    internal static bool TryParseLength(string? text,Autodesk.Revit.DB.Document? doc,out double feet)
    {
        feet=0;
        var input=(text??Localization.StringPool.GetString0()).Trim();
        if (input.Length==0)
        {
            return false;
        }

        if (GetLengthUnit(doc)==Mode.On)
        {
            if (!double.TryParse(input.Replace(',','.'),System.Globalization.NumberStyles.Float,System.Globalization.CultureInfo.InvariantCulture,out var meters))
            {
                return false;
            }

            feet=Autodesk.Revit.DB.UnitUtils.ConvertToInternalUnits(meters,Autodesk.Revit.DB.UnitTypeId.Meters);
            return true;
        }

        // Prime and double-prime marks are folded into ' and " first.
        input=input.Replace('′','\'').Replace('″','"').Trim();
        var apostrophe=input.IndexOf('\'');
        // With an apostrophe, the text is read as feet then inches. The GetString5 prefix and
        // GetString447 suffix that FormatLength writes are removed from the inch part, and an
        // empty inch part counts as zero.
        if (apostrophe>=0)
        {
            if (!double.TryParse(input[..apostrophe].Trim(),System.Globalization.NumberStyles.Float,System.Globalization.CultureInfo.InvariantCulture,out var feetPart))
            {
                return false;
            }

            var inchText=input[(apostrophe+1)..].Replace(Localization.StringPool.GetString5(),Localization.StringPool.GetString0()).Replace(Localization.StringPool.GetString447(),Localization.StringPool.GetString0()).Trim();
            double inches=0;
            if ((inchText.Length>0)&&!double.TryParse(inchText.Replace(',','.'),System.Globalization.NumberStyles.Float,System.Globalization.CultureInfo.InvariantCulture,out inches))
            {
                return false;
            }

            // Example: -3 and 6 give -(3 + 6/12) = -3.5 feet. The sign is the feet part's as written,
            // so -0 and 6 give -0.5 feet.
            feet=(double.IsNegative(feetPart)?-1:1)*(System.Math.Abs(feetPart)+(inches/12));
            return true;
        }

        // Without an apostrophe, the number left after removing GetString447 is taken as feet,
        // which is already the internal unit.
        if (!double.TryParse(input.Replace(Localization.StringPool.GetString447(),Localization.StringPool.GetString0()).Replace(',','.'),System.Globalization.NumberStyles.Float,System.Globalization.CultureInfo.InvariantCulture,out var number))
        {
            return false;
        }

        feet=number;
        return true;
    }
}
