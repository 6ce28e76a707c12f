using System;
using System.Globalization;
using System.Windows.Data;

namespace TELTATRA.Announcer.WPF.Converters
{
    /// <summary> A TimeSpan shown as minutes; text that is no number is not taken. </summary>
    public class MinutesConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) =>
            ((TimeSpan)value).TotalMinutes.ToString(culture);

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) =>
            double.TryParse((string)value, NumberStyles.Float, culture, out var minutes) ? TimeSpan.FromMinutes(minutes) : Binding.DoNothing;
    }
}
