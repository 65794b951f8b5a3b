using System;
using System.Reflection;
using System.Windows;
using System.Windows.Media;

namespace DigitalSegmentWatch3
{
    internal static class DiagSta
    {
        /// <summary>
        /// Appends a line to the main window's diagnostic box; needs Application.Current.MainWindow
        /// to be a MainWindow.
        /// </summary>
        public static void PutDiag(string diagText)
        {
            MainWindow mainWindow = (MainWindow)Application.Current.MainWindow;
            mainWindow.TB_Diag.AppendText(diagText + Environment.NewLine);
        }

        public static Brush GetBackground()
        {
            MainWindow mainWindow = (MainWindow)Application.Current.MainWindow;
            return mainWindow.GR_Main.Background;
        }

        /// <summary>
        /// Returns the name of the Colors member that has this value, or the colour's own
        /// "#AARRGGBB" text where no named colour has it, and shows the result.
        /// </summary>
        public static string ColorToHTMLName(Color color)
        {
            string colorName = color.ToString();
            foreach (PropertyInfo property in typeof(Colors).GetProperties(BindingFlags.Public | BindingFlags.Static))
            {
                if ((Color)property.GetValue(null) == color)
                {
                    colorName = property.Name;
                    break;
                }
            }
            MessageBox.Show("Цвет в имя: " + colorName);
            return colorName;
        }

        /// <summary>
        /// Returns the colour that the name stands for, as ColorConverter parses it, and shows the
        /// name with the result.
        /// </summary>
        public static Color HTMLNameToColor(string colorName)
        {
            Color color = (Color)ColorConverter.ConvertFromString(colorName);
            MessageBox.Show("Имя в цвет: " + colorName + " " + color.ToString());
            return color;
        }

    }
}
