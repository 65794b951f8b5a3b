/*
 * Main window of a segment clock. It binds its controls to one shared WatchParam object and wires
 * menu, keyboard, mouse and timer events to it. Drawing always runs in the same order: a
 * ComputeWatchPoints instance is given that object and computes the points, then a DrawWatch
 * instance, given the canvas and the same object, draws them. A one-second DispatcherTimer,
 * started and stopped by a check menu item, repeats that order and refreshes the date line. Other
 * menu items write diagnostic text, clear areas, draw a test line, or save and load settings
 * through DigitalSegmentRegistry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;
using System.Windows.Threading;

namespace DigitalSegmentWatch3
{
    /// <summary>
    /// Логика взаимодействия для MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        private static int DigNum;
        /// <summary>
        /// Single timer reused across start/stop cycles; its Tick handler is attached on start and
        /// detached on stop.
        /// </summary>
        private DispatcherTimer dt = new DispatcherTimer();
        /// <summary>
        /// One settings object shared by the window bindings, the point computation, the drawing
        /// and the registry helper; each helper is handed this same reference when it is created.
        /// </summary>
        private WatchParam watchParam = new WatchParam();
        public MainWindow()
        {
            InitializeComponent();
            // XAML bindings resolve against watchParam; the default flags are set on it after
            // this.
            this.DataContext = watchParam;
            watchParam.IsTimerStart = true;
            watchParam.IsHHMM = true;
            watchParam.SegLineCapVal = 2;           // Устанавливаем по умолчанию
            // "F" is the full date/long time pattern of the current culture; Dt_Tick rewrites this
            // text each second while the timer runs.
            TBL_Info.Text = DateTime.Now.ToString("F");
        }

        private void MI_ExitKey_Click(object sender, RoutedEventArgs e)
        {
            MessageBoxResult msgRezult;

            // Only Yes closes the window; No leaves it open. The Escape branch of
            // Window_PreviewKeyDown shows the same dialog.
            msgRezult = MessageBox.Show("Вы хотите закончить программу?", "Цифровые сегментные часы версия 3",
                MessageBoxButton.YesNo);

            switch (msgRezult)
            {
                case MessageBoxResult.Yes:
                    Close();        // Окно закрывается
                    break;
                case MessageBoxResult.No:
                    break;                   
            }

        }

        /// <summary>
        /// Preview (tunnelling) event, so keys reach the window before the focused child control.
        /// Escape asks to quit, and F1 toggles IsMenuVisible, the same toggle a right mouse press
        /// makes.
        /// </summary>
        private void Window_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if(e.Key == Key.Escape)
            {
                MessageBoxResult msgRezult;
                msgRezult = MessageBox.Show("Вы хотите закончить программу?", "Цифровые сегментные часы версия 3",
                    MessageBoxButton.YesNo);
                switch (msgRezult)
                {
                    case MessageBoxResult.Yes:
                        Close();        // Окно закрывается
                        break;
                    case MessageBoxResult.No:
                        break;
                }
            }
            else if(e.Key == Key.F1)
            {
                watchParam.IsMenuVisible = !watchParam.IsMenuVisible;
            }
                else
            {
                // do nothing
            }
        }

        private void MI_ClearDiagArea_Click(object sender, RoutedEventArgs e)
        {
            TB_Diag.Clear();
        }

        private void MI_ShowWatchPoints_Click(object sender, RoutedEventArgs e)
        {
            // Each call appends its own line, but if H0Points is empty its message replaces the
            // box text and the H1 output is appended after it.
            PutPoints(WatchPoints.H0Points, TB_Diag, "H0: ");
            PutPoints(WatchPoints.H1Points, TB_Diag, "H1: ");
        }
        /// <summary>
        /// With an empty list the whole TextBox text is replaced by the message rather than
        /// appended. Otherwise a new line, the label, and each point followed by a space are
        /// appended; for example, "H0: " with two points gives "H0: p1 p2 " on its own line.
        /// </summary>
        private void PutPoints(List<Point> listPoint, TextBox textBox, string pointName = "Noname")
        {
            if (listPoint.Count < 1)
            {
                textBox.Text = "Нет точек";
            }
            else
            {
                textBox.AppendText(Environment.NewLine);
                textBox.AppendText(pointName);
                foreach (Point p in listPoint)
                {  // Переборка всех введённых значений
                    textBox.AppendText(p.ToString() + " ");
                }
                textBox.AppendText(Environment.NewLine);
            }
        }

        private void MI_ClearWorkArea_Click(object sender, RoutedEventArgs e)
        {
            // Removes every shape from the canvas, clock segments and test lines alike; if the
            // timer is running, its next tick draws the clock again.
            CA_Main.Children.Clear();
        }

        private void MI_ShowAllDigits_Click(object sender, RoutedEventArgs e)
        {
            ShowAllDigits();
        }

        private void MI_DrawSomeLine_Click(object sender, RoutedEventArgs e)
        {
            Point p0 = new Point(100, 100);
            Point p1 = new Point(800, 400);

                LineGeometry line = new LineGeometry();
                line.StartPoint = p0;      //  Точка p0 статическая
                line.EndPoint = p1;
                Path linePath = new Path();
                linePath.Stroke = new SolidColorBrush(Colors.Red);
                linePath.StrokeThickness = 8;   //  LineThickness  ШИРИНА ЛИНИИ
                linePath.Data = line;
                CA_Main.Children.Add(linePath);

        }

        private void MI_WindowBackground_Click(object sender, RoutedEventArgs e)
        {
            MessageBox.Show(GR_Main.Background.ToString());
        }

        private void MI_ColorToName_Click(object sender, RoutedEventArgs e)
        {
            DiagSta.ColorToHTMLName(Colors.Red);
        }

        private void MI_NameToColor_Click(object sender, RoutedEventArgs e)
        {
            DiagSta.HTMLNameToColor("Blue");
        }

        private void MI_SaveSettings_Click(object sender, RoutedEventArgs e)
        {
            // The helper is handed the shared watchParam so it works on the current settings;
            // MI_LoadSettings_Click passes the same name string, and the two must stay identical.
            DigitalSegmentRegistry dsr = new DigitalSegmentRegistry();
            dsr.wp = watchParam;
            dsr.IsDiagOut = true;

            dsr.WriteRegData("DigitalSegmentWatchReg");
        }

        /// <summary>
        /// Computes and then draws without clearing the canvas first, so repeated calls add new
        /// shapes on top of the old ones, unlike Dt_Tick.
        /// </summary>
        private void ShowAllDigits()
        {
            ComputeWatchPoints computeWatchPoints = new ComputeWatchPoints();
            computeWatchPoints.wp = watchParam;
            computeWatchPoints.GetWatchPoints();            // Вычисляем точки часов
            DrawWatch drawWatch = new DrawWatch();
            drawWatch.canvas = CA_Main;
            drawWatch.wp = watchParam;
            drawWatch.PutWatch();                               // Рисуем часы
        }

        private void MI_LoadSettings_Click(object sender, RoutedEventArgs e)
        {
            DigitalSegmentRegistry dsr = new DigitalSegmentRegistry();
            dsr.wp = watchParam;
            dsr.IsDiagOut = true;

            dsr.ReadRegData("DigitalSegmentWatchReg");
        }

        private void MI_Blink_HHMM_Checked(object sender, RoutedEventArgs e)
        {
            // Sets a static flag on MetSta rather than on watchParam, so every reader of MetSta
            // sees it.
            MetSta.IsBlink = true;
        }

        private void MI_Blink_HHMM_Unchecked(object sender, RoutedEventArgs e)
        {
            MetSta.IsBlink = false;
        }

        private void MI_WatchStartFlag_Checked(object sender, RoutedEventArgs e)
        {
            if (watchParam == null)
            {
                return;
            }

            // If the timer is already running, returning here avoids a second Dt_Tick
            // subscription, which would make each tick draw twice.
            if (dt.IsEnabled == true)
            {
                return;
            }

            dt.Interval = TimeSpan.FromSeconds(1);
            dt.Tick += Dt_Tick;
            dt.Start();

        }

        private void MI_WatchStartFlag_Unchecked(object sender, RoutedEventArgs e)
        {
            if (watchParam == null)
            {
                return;
            }

            // Only a running timer is stopped and its handler detached, keeping one subscription
            // per start.
            if (dt.IsEnabled == false)
            {
                return;
            }

            dt.Stop();
            // Pairs with the += in MI_WatchStartFlag_Checked, so the next start adds exactly one
            // handler.
            dt.Tick -= Dt_Tick;
        }

        private void Dt_Tick(object sender, EventArgs e)
        {
            TBL_Info.Text = DateTime.Now.ToString("F");

            ComputeWatchPoints computeWatchPoints = new ComputeWatchPoints();
            computeWatchPoints.wp = watchParam;
            computeWatchPoints.GetWatchPoints();            // Вычисляем точки часов
            DrawWatch drawWatch = new DrawWatch();
            drawWatch.canvas = CA_Main;
            // Clearing before PutWatch leaves only the current frame on the canvas; without it,
            // shapes from every second would pile up.
            drawWatch.canvas.Children.Clear();
            drawWatch.wp = watchParam;
            drawWatch.PutWatch();                               // Рисуем часы
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Computes points once the window has loaded so they exist before the first draw;
            // nothing is drawn here.
            ComputeWatchPoints computeWatchPoints = new ComputeWatchPoints();
            computeWatchPoints.wp = watchParam;
            computeWatchPoints.GetWatchPoints();
        }

        private void Window_PreviewMouseRightButtonDown(object sender, MouseButtonEventArgs e)
        {
            watchParam.IsMenuVisible = !watchParam.IsMenuVisible;
        }

        /// <summary>
        /// This handler and the two below recompute the points from watchParam after a radio button
        /// click. The canvas changes only on the next draw, from a timer tick or the
        /// show-all-digits menu item.
        /// </summary>
        private void RB_WatchTypeHHMM_Click(object sender, RoutedEventArgs e)
        {
            ComputeWatchPoints computeWatchPoints = new ComputeWatchPoints();
            computeWatchPoints.wp = watchParam;
            computeWatchPoints.GetWatchPoints();
        }

        private void RB_WatchTypeHHMMSS_Click(object sender, RoutedEventArgs e)
        {
            ComputeWatchPoints computeWatchPoints = new ComputeWatchPoints();
            computeWatchPoints.wp = watchParam;
            computeWatchPoints.GetWatchPoints();
        }

        private void RB_WatchTypeArmy_Click(object sender, RoutedEventArgs e)
        {
            ComputeWatchPoints computeWatchPoints = new ComputeWatchPoints();
            computeWatchPoints.wp = watchParam;
            computeWatchPoints.GetWatchPoints();
        }
    }
}
