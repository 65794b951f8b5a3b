/*
 * Converter that turns a TextBlock into its Background brush, or into a new white SolidColorBrush
 * when given null; target type, parameter and culture are ignored. ConvertBack does exactly the
 * same, so both directions yield a brush.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Data;
using System.Globalization;

namespace DigitalSegmentWatch3
{
    class TBToBackgroundConverter : IValueConverter
    {
        public object Convert(object value, Type targetType,
            object parameter, CultureInfo culture)
        {
            if (value == null)
            {
                return new SolidColorBrush(Colors.White);
            }

            // Any non-null value must be a TextBlock; anything else makes this cast throw
            // InvalidCastException.
            TextBlock textBlock = (TextBlock)value;

            return textBlock.Background;
        }

        public object ConvertBack(object value, Type targetType,
            object parameter, CultureInfo culture)
        {
            if (value == null)
            {
                return new SolidColorBrush(Colors.White);
            }

            TextBlock textBlock = (TextBlock)value;

            return textBlock.Background;
        }
    }
}
