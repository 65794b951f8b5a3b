/*
 * Maps a boolean binding value to Visible when true and Collapsed otherwise, so null or
 * non-boolean input hides the element; converting back gives true only for Visible.
 */
using System;
using System.Windows;
using System.Windows.Data;

namespace DigitalSegmentWatch3
{
    internal class BoolToVisibilityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            bool show = false;
            if (value is bool)
                show = (bool)value;
            else if (value is bool?)
            {
                bool? nullable = (bool?)value;
                show = nullable.HasValue ? nullable.Value : false;
            }
            return show ? Visibility.Visible : Visibility.Collapsed;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Hidden and Collapsed both come back as false, as does any value that is not a
            // Visibility.
            if (value is Visibility)
                return (Visibility)value == Visibility.Visible;
            else
                return false;
        }
    }
}
