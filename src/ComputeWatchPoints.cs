/*
 * Computes, for the selected clock layout, the corner points that DrawWatch joins with lines,
 * centred on the primary screen. GetWatchPoints clears the WatchPoints lists and picks one layout.
 * Each of the three layouts first sets XWatchSize and YWatchSize, then derives every position's
 * top-left start from them, then appends twelve points per digit or colon position through
 * GetWatchElementPoints. The segment size, stretch and angle values in wp drive every coordinate,
 * and the army layout shrinks minutes and seconds by the MetSta coefficients and stacks them
 * beside the hours.
 */
using System;
using System.Collections.Generic;
using System.Windows;

namespace DigitalSegmentWatch3
{
    internal class ComputeWatchPoints
    {
        /// <summary>
        /// Read by every layout method without a null check, so it must be assigned before
        /// GetWatchPoints is called.
        /// </summary>
        public WatchParam wp { get; set; }

        // Координаты колонок отсчета часов от левого угла экрана
        private double XWatchSize = 0;
        /// <summary>
        /// Together with XWatchSize, the overall width and height of the current layout; each size
        /// method must run before its matching start-point method, which centres on these values.
        /// </summary>
        private double YWatchSize = 0;

        /// <summary>
        /// Top-left start of each position, overwritten on each layout call; HHMMWatch leaves Col1,
        /// S0 and S1 as they were, but it fills none of their lists, so they are not used there.
        /// </summary>
        private Point H0StartPoint = new Point(0, 0);
        private Point H1StartPoint = new Point(0, 0);

        private Point Col0StartPoint = new Point(0, 0);

        private Point M0StartPoint = new Point(0, 0);
        private Point M1StartPoint = new Point(0, 0);

        private Point Col1StartPoint = new Point(0, 0);

        private Point S0StartPoint = new Point(0, 0);
        private Point S1StartPoint = new Point(0, 0);


        /// <summary>
        /// The k_ coefficients are copied from MetSta when the object is constructed, so later
        /// changes to the MetSta fields do not reach an existing instance.
        /// </summary>
        double k_H_MMSSVal = MetSta.K_H_MMSSVal;
        /// <summary>
        /// The unprefixed partners are the coefficients multiplied by the segment size or stretch,
        /// recomputed in GetArmyWatchSize.
        /// </summary>
        private double H_MMSSVal;

        double k_M0M1XVal = MetSta.K_M0M1XVal;
        private double M0M1XVal;

        private double k_M0_M1Val = MetSta.K_M0_M1Val;
        private double M0_M1Val;

        double k_S0S1XVal = MetSta.K_S0S1XVal;
        private double S0S1XVal;

        double k_S0_S1Val = MetSta.K_S0_S1Val;
        private double S0_S1Val;

        double k_M0M1YVal = MetSta.K_M0M1YVal;
        private double M0M1YVal;

        double k_S0S1YVal = MetSta.K_S0S1YVal;
        private double S0S1YVal;

        double k_MS_Y_Val = MetSta.K_MS_Y_Val;
        private double MS_Y_Val;

        public void GetWatchPoints()
        {
            // Очистка всех точек перед вызовом одного из Watch
            WatchPoints.ClearWatchPoints();

            // The flags are tested in this order, so when more than one is true the first wins:
            // IsHHMM over IsHHMMSS over IsArmyWatch. With none true, no points are computed after
            // the clear.
            if (wp.IsHHMM)
                HHMMWatch();
            else if (wp.IsHHMMSS)
                HHMMSSWatch();
            else if (wp.IsArmyWatch)
                ArmyWatch();
            else // не заданы ни одни часы
                NoWatch();
        }

        private void HHMMWatch()
        {
            // -o-o:o-o-o-
            GetHHMMWatchSize();
            // Start points depend on XWatchSize, so the size must be set first; Col1, S0 and S1
            // get no points here, and Draw09 skips lists that hold no points.
            GetHHMMWatchStartPoints();
            GetWatchElementPoints(WatchPoints.H0Points, H0StartPoint);
            GetWatchElementPoints(WatchPoints.H1Points, H1StartPoint);

            GetWatchElementPoints(WatchPoints.Col0Points, Col0StartPoint);

            GetWatchElementPoints(WatchPoints.M0Points, M0StartPoint);
            GetWatchElementPoints(WatchPoints.M1Points, M1StartPoint);


        }

        private void GetHHMMWatchSize()
        {
            // Five digit widths plus the two stretches that follow H0 and M0; the colon takes a
            // full digit width. Example: SegX 48 and stretch 10 give 5 * 48 + 2 * 10 = 260.
            XWatchSize = wp.SegXSizeVal + wp.SegStretchVal + wp.SegXSizeVal + 
                         wp.SegXSizeVal + wp.SegXSizeVal + 
                         wp.SegStretchVal + wp.SegXSizeVal;
            YWatchSize = wp.SegYSizeVal;
        }

        private void GetHHMMWatchStartPoints()
        {
            double diffX = 0;
            double diffY = 0;

            // Centring example: on a 1920-wide screen with width 260, H0 starts at (1920 - 260) /
            // 2 = 830; the steps below give H1 888, Col0 936, M0 984, M1 1042, and M1 ends at
            // 1090, exactly 260 past H0.
            double XStartPoint = (MetSta.XScreenSize - XWatchSize) / 2 + diffX;
            double YStartPoint = (MetSta.YScreenSize - YWatchSize) / 2 + diffY;
            H0StartPoint = new Point(XStartPoint, YStartPoint);

            XStartPoint += (wp.SegXSizeVal + wp.SegStretchVal); 
            H1StartPoint = new Point(XStartPoint, YStartPoint);

            XStartPoint += wp.SegXSizeVal;
            Col0StartPoint = new Point(XStartPoint, YStartPoint);

            XStartPoint += wp.SegXSizeVal;
            M0StartPoint = new Point(XStartPoint, YStartPoint);

            XStartPoint += (wp.SegXSizeVal + wp.SegStretchVal);
            M1StartPoint = new Point(XStartPoint, YStartPoint);
        }


        private void HHMMSSWatch()
        {
            GetHHMMSSWatchSize();
            GetHHMMSSWatchStartPoints();
            // Заполняем все сегменты точкам
            GetWatchElementPoints(WatchPoints.H0Points, H0StartPoint);
            GetWatchElementPoints(WatchPoints.H1Points, H1StartPoint);

            GetWatchElementPoints(WatchPoints.Col0Points, Col0StartPoint);

            GetWatchElementPoints(WatchPoints.M0Points, M0StartPoint);
            GetWatchElementPoints(WatchPoints.M1Points, M1StartPoint);

            GetWatchElementPoints(WatchPoints.Col1Points, Col1StartPoint);

            GetWatchElementPoints(WatchPoints.S0Points, S0StartPoint);
            GetWatchElementPoints(WatchPoints.S1Points, S1StartPoint);
        }

        private void GetHHMMSSWatchSize()
        {
            // Eight widths for six digits and two colons, and three stretches after H0, M0 and S0;
            // the start-point steps below add up to the same total.
            XWatchSize = 8 * wp.SegXSizeVal + 3 * wp.SegStretchVal;
            YWatchSize = 1 * wp.SegYSizeVal;
        }

        private void GetHHMMSSWatchStartPoints()
        {
            double diffX = 0;
            // Moves the row 50 units up from the vertical centre, since WPF y grows downward; the
            // other layouts use no offset.
            double diffY = -(40 + 10);

            double XStartPoint = (MetSta.XScreenSize - XWatchSize) / 2 + diffX;
            double YStartPoint = (MetSta.YScreenSize - YWatchSize) / 2 + diffY;
            H0StartPoint = new Point(XStartPoint, YStartPoint);

            XStartPoint += (wp.SegXSizeVal + wp.SegStretchVal);   // Stretch - между "0" и "1" часов
            H1StartPoint = new Point(XStartPoint, YStartPoint);

            XStartPoint += wp.SegXSizeVal;
            Col0StartPoint = new Point(XStartPoint, YStartPoint);

            XStartPoint += wp.SegXSizeVal;
            M0StartPoint = new Point(XStartPoint, YStartPoint);

            XStartPoint += (wp.SegXSizeVal + wp.SegStretchVal);
            M1StartPoint = new Point(XStartPoint, YStartPoint);

            XStartPoint += wp.SegXSizeVal;
            Col1StartPoint = new Point(XStartPoint, YStartPoint);

            XStartPoint += wp.SegXSizeVal;
            S0StartPoint = new Point(XStartPoint, YStartPoint);
            
            XStartPoint += (wp.SegXSizeVal + wp.SegStretchVal);
            S1StartPoint = new Point(XStartPoint, YStartPoint);
        }

        private void ArmyWatch()
        {
            GetArmyWatchSize();
            GetArmyWatchStartPoints();
            // Заполняем все сегменты точкам
            GetWatchElementPoints(WatchPoints.H0Points, H0StartPoint);
            GetWatchElementPoints(WatchPoints.H1Points, H1StartPoint);

            // Minutes and seconds both use the smaller M0M1XVal and M0M1YVal sizes but keep the
            // full segment angle; no colon points are computed in this layout, so Col0 and Col1
            // get none here.
            GetWatchElementPoints(WatchPoints.M0Points, M0StartPoint, M0M1XVal, M0M1YVal);
            GetWatchElementPoints(WatchPoints.M1Points, M1StartPoint, M0M1XVal, M0M1YVal);

            GetWatchElementPoints(WatchPoints.S0Points, S0StartPoint, M0M1XVal, M0M1YVal);
            GetWatchElementPoints(WatchPoints.S1Points, S1StartPoint, M0M1XVal, M0M1YVal);
        }

        private void GetArmyWatchSize()
        {
            // Each derived gap or size is a MetSta coefficient times a segment value. Example:
            // stretch 10, SegX 48 and SegY 64 give H_MMSSVal 12, M0M1XVal 19.2, M0_M1Val 11,
            // M0M1YVal 25.6 and MS_Y_Val 12.8.
            H_MMSSVal = wp.SegStretchVal * k_H_MMSSVal;
            M0M1XVal = wp.SegXSizeVal * k_M0M1XVal;
            M0_M1Val = wp.SegStretchVal * k_M0_M1Val;

            S0S1XVal = wp.SegXSizeVal * k_S0S1XVal;
            S0_S1Val = wp.SegStretchVal * k_S0_S1Val;

            M0M1YVal = wp.SegYSizeVal * k_M0M1YVal;
            S0S1YVal = wp.SegYSizeVal * k_S0S1YVal;
            MS_Y_Val = wp.SegYSizeVal * k_MS_Y_Val;

            // Width is two hour digits, one stretch, the hour-to-minute gap and two small digits
            // with the gap between them.
            XWatchSize = wp.SegXSizeVal + 
                         wp.SegStretchVal + 
                         wp.SegXSizeVal + 
                         H_MMSSVal + M0M1XVal + M0_M1Val + M0M1XVal;
            // With SegX 48 and stretch 10 the width is 48 + 10 + 48 + 12 + 19.2 + 11 + 19.2 =
            // 167.4; the height is that of the hour digits, since the two small rows stack within
            // it.
            YWatchSize = wp.SegYSizeVal;
        }

        private void GetArmyWatchStartPoints()
        {
            double diffX = 0;
            double diffY = 0;

            double XStartPoint = (MetSta.XScreenSize - XWatchSize) / 2 + diffX;
            double YStartPoint = (MetSta.YScreenSize - YWatchSize) / 2 + diffY;
            H0StartPoint = new Point(XStartPoint, YStartPoint);


            XStartPoint += (wp.SegXSizeVal + wp.SegStretchVal);
            H1StartPoint = new Point(XStartPoint, YStartPoint);

            // Y0 is the screen's vertical centre, the dividing line between the minute row above
            // and the second row below.
            double Y0 = (MetSta.YScreenSize + diffY) / 2;

            XStartPoint += (wp.SegXSizeVal + H_MMSSVal);                                // M0
            // The minute row ends half of MS_Y_Val above Y0 and the seconds start half of it
            // below, leaving a gap of MS_Y_Val. Example with screen height 1080 and SegY 64: Y0 is
            // 540, minutes span 508 to 533.6 and seconds 546.4 to 572, the same 508 to 572 as the
            // hours, because 0.4 + 0.2 + 0.4 of SegY fills it.
            YStartPoint = Y0 - k_MS_Y_Val * wp.SegYSizeVal / 2 - M0M1YVal;   
            M0StartPoint = new Point(XStartPoint, YStartPoint);


            XStartPoint += (M0M1XVal + M0_M1Val);                                       // M1
            M1StartPoint = new Point(XStartPoint, YStartPoint);


            // Seconds sit directly under the minutes, reusing their X values.
            XStartPoint = M0StartPoint.X;                                               // S0
            YStartPoint = Y0 + k_MS_Y_Val * wp.SegYSizeVal / 2;
            S0StartPoint = new Point(XStartPoint, YStartPoint);


            XStartPoint = M1StartPoint.X;                                               // S1
            S1StartPoint = new Point(XStartPoint, YStartPoint);
        }

        private void NoWatch()
        {
            // Only a message is shown; no points are added after the clear.
            MessageBox.Show("Часы не определены пока не реализованы");
        }

        private void GetWatchElementPoints(List<Point> digit, Point StartPoint)
        { 
            // SegAngleVal is in degrees; its tangent shifts each point left by that much per unit
            // of height, so a positive angle leans the digit's top to the right.
            double segmentAngle = MetSta.ConvertDegreeToRadian(wp.SegAngleVal);

            // The order of the twelve points is fixed because DrawWatch joins them by index: 0 to
            // 2 along the top, 3 and 7 at mid-height on the right and left, 4 to 6 along the
            // bottom from right to left, 8 to 11 for the colon dots. Points are appended, so the
            // list must be empty beforehand for these to be indices 0 to 11.
            digit.Add(StartPoint);  // digit0 X,Y = StartPoint: 11,11

            double x, y;

            x = StartPoint.X + wp.SegXSizeVal / 2;
            y = StartPoint.Y;
            digit.Add(new Point(x, y));   // digit1 X,Y = 35,11

            x = StartPoint.X + wp.SegXSizeVal;
            y = StartPoint.Y;
            digit.Add(new Point(x, y));   // digit2 X,Y = 59,11

            x = StartPoint.X + wp.SegXSizeVal - wp.SegYSizeVal / 2 * Math.Tan(segmentAngle);
            y = StartPoint.Y + wp.SegYSizeVal / 2;
            digit.Add(new Point(x, y));   // digit3 X,Y = 46,24

            x = StartPoint.X + wp.SegXSizeVal - wp.SegYSizeVal * Math.Tan(segmentAngle);
            y = StartPoint.Y + wp.SegYSizeVal;
            digit.Add(new Point(x, y));   // digit4 X,Y = 33,37

            x = StartPoint.X + wp.SegXSizeVal - wp.SegYSizeVal * Math.Tan(segmentAngle) - wp.SegXSizeVal / 2;
            y = StartPoint.Y + wp.SegYSizeVal;
            digit.Add(new Point(x, y));   // digit5 X,Y = 9,37

            x = StartPoint.X + wp.SegXSizeVal - wp.SegYSizeVal * Math.Tan(segmentAngle) - wp.SegXSizeVal;
            y = StartPoint.Y + wp.SegYSizeVal;
            digit.Add(new Point(x, y));   // digit6 X,Y = -15,37

            x = StartPoint.X + wp.SegXSizeVal - wp.SegYSizeVal / 2 * Math.Tan(segmentAngle) - wp.SegXSizeVal;
            y = StartPoint.Y + wp.SegYSizeVal / 2;
            digit.Add(new Point(x, y));   // digit7 X,Y = -14,24



            // Points 8 and 10 lie on the slanted centre line from point 1 to point 5, at one
            // quarter and three quarters of the height, which places the colon dots over the
            // middle of the position.
            x = StartPoint.X + wp.SegXSizeVal / 2 - wp.SegYSizeVal / 4 * Math.Tan(segmentAngle);
            y = StartPoint.Y + wp.SegYSizeVal / 4;
            digit.Add(new Point(x, y));   // digit8 X,Y = 35,17

            // Point 9 is one unit down and left of point 8, so each colon dot is a very short line
            // whose visible size comes from the stroke thickness and line caps used in DrawWatch.
            x = x - 1;
            y = y + 1;
            digit.Add(new Point(x, y));   // digit9 X,Y = 34,18

            x = StartPoint.X + wp.SegXSizeVal - wp.SegYSizeVal * Math.Tan(segmentAngle) - wp.SegXSizeVal / 2 + wp.SegYSizeVal / 4 * Math.Tan(segmentAngle);
            y = StartPoint.Y + wp.SegYSizeVal - wp.SegYSizeVal / 4;
            digit.Add(new Point(x, y));   // digit10 X,Y = 10,30

            x = x - 1;
            y = y + 1;
            digit.Add(new Point(x, y));   // digit11 X,Y = 9,31

        }

        private void GetWatchElementPoints(List<Point> digit, Point StartPoint, double xVal, double yVal)
        {
            // Same twelve-point layout as the overload above, but sized by xVal and yVal in place
            // of the segment width and height, while the angle still comes from SegAngleVal.
            double segmentAngle = MetSta.ConvertDegreeToRadian(wp.SegAngleVal);

            digit.Add(StartPoint);  // digit0 X,Y = StartPoint: 11,11

            double x, y;

            x = StartPoint.X + xVal / 2;
            y = StartPoint.Y;
            digit.Add(new Point(x, y));   // digit1 X,Y = 35,11

            x = StartPoint.X + xVal;
            y = StartPoint.Y;
            digit.Add(new Point(x, y));   // digit2 X,Y = 59,11

            x = StartPoint.X + xVal - yVal / 2 * Math.Tan(segmentAngle);
            y = StartPoint.Y + yVal / 2;
            digit.Add(new Point(x, y));   // digit3 X,Y = 46,24

            x = StartPoint.X + xVal - yVal * Math.Tan(segmentAngle);
            y = StartPoint.Y + yVal;
            digit.Add(new Point(x, y));   // digit4 X,Y = 33,37

            x = StartPoint.X + xVal - yVal * Math.Tan(segmentAngle) - xVal / 2;
            y = StartPoint.Y + yVal;
            digit.Add(new Point(x, y));   // digit5 X,Y = 9,37

            x = StartPoint.X + xVal - yVal * Math.Tan(segmentAngle) - xVal;
            y = StartPoint.Y + yVal;
            digit.Add(new Point(x, y));   // digit6 X,Y = -15,37

            x = StartPoint.X + xVal - yVal / 2 * Math.Tan(segmentAngle) - xVal;
            y = StartPoint.Y + yVal / 2;
            digit.Add(new Point(x, y));   // digit7 X,Y = -14,24



            x = StartPoint.X + xVal / 2 - yVal / 4 * Math.Tan(segmentAngle);
            y = StartPoint.Y + yVal / 4;
            digit.Add(new Point(x, y));   // digit8 X,Y = 35,17

            // The dot strokes stay one unit long however small xVal and yVal are.
            x = x - 1;
            y = y + 1;
            digit.Add(new Point(x, y));   // digit9 X,Y = 34,18

            x = StartPoint.X + xVal - yVal * Math.Tan(segmentAngle) - xVal / 2 + yVal / 4 * Math.Tan(segmentAngle);
            y = StartPoint.Y + yVal - yVal / 4;
            digit.Add(new Point(x, y));   // digit10 X,Y = 10,30

            x = x - 1;
            y = y + 1;
            digit.Add(new Point(x, y));   // digit11 X,Y = 9,31

        }

    }
}
