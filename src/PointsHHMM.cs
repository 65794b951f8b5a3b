using System.Windows;

namespace DigitalSegmentWatch3
{
    /// <summary>
    /// Holds the origins of the hour, colon and minute digit groups in screen units taken from the
    /// primary display.
    /// </summary>
    class PointsHHMM : WatchParam
    {
        private double XWatchSize;                  // Х-ширина циферблата на выбранном экране 
        private double YWatchSize;                  // У-высота циферблата на выбранном экране

        /// <summary>
        /// Screen size is read once at construction; call GetScreenSizePub to refresh after a
        /// display change.
        /// </summary>
        public PointsHHMM()
        {
            GetScreenSize();                        // Получаем размеры экрана по ширине и высоте
        }

        public double XScreenSize { get; set; }     // Х-ширина экрана (основой)
        public double YScreenSize { get; set; }     // У-высота экрана (осноа)

        private void GetScreenSize()                // Доступна классу
        {
            // These values are in device-independent units, not physical pixels.
            XScreenSize = SystemParameters.PrimaryScreenWidth;
            YScreenSize=SystemParameters.PrimaryScreenHeight;
        }
        public void GetScreenSizePub()              // Если надо доступно извне - в проектах
        {
            GetScreenSize();
        }
        public Point H0Start { get; set; }           // Dig src point [0,0]
        public Point H1Start { get; set; }           // Dig src point [1,0]
        public Point Col0Start { get; set; }         // Colon src start piont
        public Point M0Start { get; set; }           // Dig src point [0,3]
        public Point M1Start { get; set; }           // Dig src point [1,3]

        public bool GetPointsHHMM()
        {
            return false;
        }

        private void GetWatchSize()
        {

        }
    }
}
