/*
 * Converter with the same logic as TBToBackgroundConverter: a TextBlock becomes its Background
 * brush, and null becomes a new white SolidColorBrush. ConvertBack behaves identically, and target
 * type, parameter and culture are not used.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Data;
using System.Globalization;

namespace DigitalSegmentWatch3
{
    class TBlBgrConverter : IValueConverter
    {
        public object Convert(object value, Type targetType,
            object parameter, CultureInfo culture)
        {
            if (value == null)
            {
                return new SolidColorBrush(Colors.White);
            }

            // A non-null value other than a TextBlock makes this cast throw InvalidCastException.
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
