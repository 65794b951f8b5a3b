using DigitalSegmentWatch3;
using System;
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
            string StrNew = Environment.NewLine;
            MainWindow mainWindow = (MainWindow)Application.Current.MainWindow;
            mainWindow.TB_Diag.AppendText(diagText + StrNew);
        }

        public static Brush GetBackground()
        {
            MainWindow mainWindow = (MainWindow)Application.Current.MainWindow;
            return mainWindow.GR_Main.Background;
        }

        /// <summary>
        /// Shows a message and returns null for any colour.
        /// </summary>
        public static string ColoirToHTMLName(System.Windows.Media.Color color)
        {
            MessageBox.Show("Цвет в имя");
            return null;
        }

        /// <summary>
        /// Shows a message and returns DarkGreen for any name.
        /// </summary>
        public static System.Windows.Media.Color HTMLNameToColor(string colorName)
        {
            MessageBox.Show("Имя в цвет");
            return Colors.DarkGreen;
        }

    }
}
