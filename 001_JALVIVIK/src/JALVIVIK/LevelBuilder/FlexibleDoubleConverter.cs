/*
 * Lets a WPF binding show an elevation kept in meters as text formatted through the document given
 * to the constructor, and turns typed text back into meters.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using Autodesk.Revit.DB;
using LevelSync;

namespace JALVIVIK.LevelBuilder
{
    public sealed class FlexibleDoubleConverter : IValueConverter
    {
        private readonly Document document;

        public FlexibleDoubleConverter(Document doc) { document = doc; }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A null or non-double source value shows as zero.
            double elevation = value is double number ? number : 0.0;
            return LicenseCheck.UnitFormatter.FormatLength(
                UnitUtils.ConvertToInternalUnits(elevation, UnitTypeId.Meters), document, 3);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Text that cannot be parsed returns Binding.DoNothing, so the bound meters value
            // stays as it was.
            return LicenseCheck.UnitFormatter.TryParseLength(value?.ToString(), document, out double internalValue)
                ? UnitUtils.ConvertFromInternalUnits(internalValue, UnitTypeId.Meters)
                : System.Windows.Data.Binding.DoNothing;
        }
    }
}
