using System;
using System.Windows;

namespace DigitalSegmentWatch3
{
    internal static class MetSta
    {
        // Имя подключа в реестре Компьютер\HKEY_CURRENT_USER\Software
        public static string SubRegName = "DigSegWatch";

        // Коэффициенты для армейских часов
        public static double K_H_MMSSVal = 1.2;
        public static double K_M0M1XVal = 0.4;
        public static double K_M0_M1Val = 1.1;
        public static double K_S0S1XVal = 0.4;
        public static double K_S0_S1Val = 0.4;
        public static double K_M0M1YVal = 0.4;
        public static double K_S0S1YVal = 0.4;
        public static double K_MS_Y_Val = 0.2;

        // Размер экрана
        public static double XScreenSize = SystemParameters.PrimaryScreenWidth;
        /// <summary>
        /// Captured once at type load, so later screen size changes are not picked up.
        /// </summary>
        public static double YScreenSize = SystemParameters.PrimaryScreenHeight;

        // Проверяем действия с часами
        public static bool IsBlink = false;

        // Для однократного блинка, используется в PutWatch, там же и меняется
        public static bool GoBlink = true;

        // Радиан
        public static double ConvertDegreeToRadian(double degree)
        {
            // Multiplies by pi/180, e.g. 10 degrees gives about 0.1745 radians.
            return Math.PI / 180 * degree;
        }
    }
}
