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
internal static Mode GetLengthUnit(Autodesk.Revit.DB.Document? e)
    {
        if (LanguageSettings.UnitChoice!=Mode.Off)
        {
            return LanguageSettings.UnitChoice;
        }

        try
        {
            var f=e?.GetUnits().GetFormatOptions(Autodesk.Revit.DB.SpecTypeId.Length).GetUnitTypeId();
            if ((f==Autodesk.Revit.DB.UnitTypeId.Feet)||(f==Autodesk.Revit.DB.UnitTypeId.FeetFractionalInches)||(f==Autodesk.Revit.DB.UnitTypeId.FractionalInches)||(f==Autodesk.Revit.DB.UnitTypeId.Inches))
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
    /// e is in Revit's internal unit, feet. f is appended to the GetString444 format prefix and
    /// affects only the metre path.
    /// </summary>
    internal static string FormatLength(double e,Autodesk.Revit.DB.Document? doc,int f = 3)
    {
        if (GetLengthUnit(doc)==Mode.On)
        {
            return Autodesk.Revit.DB.UnitUtils.ConvertFromInternalUnits(e,Autodesk.Revit.DB.UnitTypeId.Meters).ToString(Localization.StringPool.GetString444()+f.ToString(),System.Globalization.CultureInfo.CurrentCulture);
        }

        var g=e<0;
        // Works in inches. For e = 2.99999: h = 35.99988, i = 2, j = 11.99988. Because j is within
        // 0.005 of 12, the values become i = 3 and j = 0, which avoids printing 2 feet and a
        // rounded-up 12 inches.
        var h=System.Math.Abs(e)*12;
        var i=(int)System.Math.Floor(h/12);
        var j=h-(i*12);
        if (System.Math.Abs(j-12)<0.005)
        {
            i++;
            j=0;
        }

        // The sign prefix is written separately because the arithmetic above runs on the absolute
        // value.
        return$"{(g?Localization.StringPool.GetString5():Localization.StringPool.GetString0())}{i.ToString(System.Globalization.CultureInfo.InvariantCulture)}{Localization.StringPool.GetString445()}{j.ToString(Localization.StringPool.GetString446(),System.Globalization.CultureInfo.InvariantCulture)}{Localization.StringPool.GetString447()}";
    }

    /// <summary>
    /// Returns false, with g = 0, for blank or unparsable text. The metre path accepts a comma as
    /// the decimal mark and converts metres to internal units.
    /// </summary>
    internal static bool TryParseLength(string? e,Autodesk.Revit.DB.Document? f,out double g)
    {
        g=0;
        var h=(e??Localization.StringPool.GetString0()).Trim();
        if (h.Length==0)
        {
            return false;
        }

        if (GetLengthUnit(f)==Mode.On)
        {
            if (!double.TryParse(h.Replace(',','.'),System.Globalization.NumberStyles.Float,System.Globalization.CultureInfo.InvariantCulture,out var k))
            {
                return false;
            }

            g=Autodesk.Revit.DB.UnitUtils.ConvertToInternalUnits(k,Autodesk.Revit.DB.UnitTypeId.Meters);
            return true;
        }

        // Prime and double-prime marks are folded into ' and " first.
        h=h.Replace('′','\'').Replace('″','"').Trim();
        var i=h.IndexOf('\'');
        // With an apostrophe, the text is read as feet then inches. The GetString5 prefix and
        // GetString447 suffix that FormatLength writes are removed from the inch part, and an
        // empty inch part counts as zero.
        if (i>=0)
        {
            if (!double.TryParse(h[..i].Trim(),System.Globalization.NumberStyles.Float,System.Globalization.CultureInfo.InvariantCulture,out var l))
            {
                return false;
            }

            var m=h[(i+1)..].Replace(Localization.StringPool.GetString5(),Localization.StringPool.GetString0()).Replace(Localization.StringPool.GetString447(),Localization.StringPool.GetString0()).Trim();
            double n=0;
            if ((m.Length>0)&&!double.TryParse(m.Replace(',','.'),System.Globalization.NumberStyles.Float,System.Globalization.CultureInfo.InvariantCulture,out n))
            {
                return false;
            }

            // Example: -3 and 6 give -(3 + 6/12) = -3.5 feet. The sign is the feet part's as written,
            // so -0 and 6 give -0.5 feet.
            g=(double.IsNegative(l)?-1:1)*(System.Math.Abs(l)+(n/12));
            return true;
        }

        // Without an apostrophe, the number left after removing GetString447 is taken as feet,
        // which is already the internal unit.
        if (!double.TryParse(h.Replace(Localization.StringPool.GetString447(),Localization.StringPool.GetString0()).Replace(',','.'),System.Globalization.NumberStyles.Float,System.Globalization.CultureInfo.InvariantCulture,out var o))
        {
            return false;
        }

        g=o;
        return true;
    }
}
