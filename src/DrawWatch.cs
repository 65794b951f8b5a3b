/*
 * Renders the current time onto the canvas as straight strokes joining points that
 * ComputeWatchPoints stored in the WatchPoints lists. PutWatch splits the time text into six
 * digits, and Draw09 chooses for each position which pairs of point indices to join; each pair
 * becomes one Path child of the canvas through DrawLine, styled from wp. Positions whose lists
 * hold no points are skipped, so one call serves all three layouts. PutWatch only adds children
 * and removes none, and it toggles MetSta.GoBlink when blinking is on.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media;

namespace DigitalSegmentWatch3
{
    internal class DrawWatch
    {
        // Рисование 
        public WatchParam wp { get; set; }

        /// <summary>
        /// Every stroke is added to this canvas's Children, so it must be set before PutWatch is
        /// called.
        /// </summary>
        public System.Windows.Controls.Canvas canvas { get; set; }

        public void PutWatch()
        {
            if (wp is null)
            {
                MessageBox.Show("Не найден экземпляр класса WatchParam" + Environment.NewLine +
                    "в методе PutWatch класса DrawWatch");
                return;
            }

            // H gives the hour without a leading zero, so 9:05:07 is seven characters and gets a 0
            // prefix; afterwards hours sit at indices 0 and 1, minutes at 3 and 4, and seconds at
            // 6 and 7.
            string sWatchTime = DateTime.Now.ToString("H:mm:ss");

            // Нужно для однозначных часов
            if (sWatchTime.Length == 7)
            {
                sWatchTime = "0" + sWatchTime;
            }

            string h0 = sWatchTime.Substring(0, 1);
            string h1 = sWatchTime.Substring(1, 1);
            string m0 = sWatchTime.Substring(3, 1);
            string m1 = sWatchTime.Substring(4, 1);
            string s0 = sWatchTime.Substring(6, 1);
            string s1 = sWatchTime.Substring(7, 1);

            Draw09(WatchPoints.H0Points, h0);
            Draw09(WatchPoints.H1Points, h1);            
            // Blinking applies only in the IsHHMM layout: with IsBlink set, the colon is drawn
            // when GoBlink is true and GoBlink flips on every call, so the colon shows on
            // alternate calls, starting with the first. The other layouts always draw Col0.
            if (wp.IsHHMM)
            {
                if (MetSta.IsBlink)
                {
                    if (MetSta.GoBlink)
                    {
                        Draw09(WatchPoints.Col0Points, ":");
                    }
                    else
                    {
                    }
                    MetSta.GoBlink = !MetSta.GoBlink;
                }
                else
                {
                    Draw09(WatchPoints.Col0Points, ":");
                }

            }
            else
            {
                Draw09(WatchPoints.Col0Points, ":");
            }


            Draw09(WatchPoints.M0Points, m0);
            Draw09(WatchPoints.M1Points, m1);            
            // Col1, S0 and S1 are passed in every layout; Draw09 skips them when their lists hold
            // no points.
            Draw09(WatchPoints.Col1Points, ":");
            Draw09(WatchPoints.S0Points, s0);
            Draw09(WatchPoints.S1Points, s1);
        }

        private void DrawLine(Point startPoint, Point endPoint)
        {
            LineGeometry l0 = new LineGeometry();
            l0.StartPoint = startPoint;
            l0.EndPoint = endPoint;

            System.Windows.Shapes.Path hPath = new System.Windows.Shapes.Path();
            // SegLineCapVal is cast straight to PenLineCap, whose values are Flat 0, Square 1,
            // Round 2 and Triangle 3; the caps also give the one-unit colon strokes their visible
            // shape.
            hPath.Stroke = wp.SegColorVal;
            hPath.StrokeThickness = wp.SegThicknessVal;
            hPath.StrokeStartLineCap = (PenLineCap)wp.SegLineCapVal;
            hPath.StrokeEndLineCap = (PenLineCap)wp.SegLineCapVal;
            hPath.Data = l0;

            canvas.Children.Add(hPath);
        }

        // Рисование цифр из списка точек
        private void Draw0(List<Point> listPoints)
        {
            // Indices 0, 2, 4 and 6 are the corners clockwise from top-left, 3 and 7 the right and
            // left mid-points, and 1 and 5 the top and bottom centres; each digit below is a set
            // of strokes between them.
            DrawLine(listPoints[0], listPoints[2]);
            DrawLine(listPoints[2], listPoints[4]);
            DrawLine(listPoints[4], listPoints[6]);
            DrawLine(listPoints[6], listPoints[0]);
        }

        private void Draw1(List<Point> listPoints)
        {
            // One is a single slanted stroke through the middle, from top centre to bottom centre.
            DrawLine(listPoints[1], listPoints[5]);
        }

        private void Draw2(List<Point> listPoints)
        {
            DrawLine(listPoints[0], listPoints[2]);
            DrawLine(listPoints[2], listPoints[3]);
            // 3 to 7 is the middle bar; the lower-left stroke 7 to 6 sets 2 apart from 3, which
            // uses 3 to 4 instead.
            DrawLine(listPoints[3], listPoints[7]);
            DrawLine(listPoints[7], listPoints[6]);
            DrawLine(listPoints[6], listPoints[4]);
        }

        private void Draw3(List<Point> listPoints)
        {
            DrawLine(listPoints[0], listPoints[2]);
            DrawLine(listPoints[2], listPoints[3]);
            DrawLine(listPoints[3], listPoints[7]);
            DrawLine(listPoints[3], listPoints[4]);
            DrawLine(listPoints[6], listPoints[4]);
        }

        private void Draw4(List<Point> listPoints)
        {
            // 0 to 7 and 2 to 3 are the upper left and right sides, joined by the middle bar, and
            // 3 to 4 finishes the right side.
            DrawLine(listPoints[0], listPoints[7]);
            DrawLine(listPoints[7], listPoints[3]);
            DrawLine(listPoints[2], listPoints[3]);
            DrawLine(listPoints[3], listPoints[4]);
        }

        private void Draw5(List<Point> listPoints)
        {
            DrawLine(listPoints[2], listPoints[0]);
            DrawLine(listPoints[0], listPoints[7]);
            DrawLine(listPoints[7], listPoints[3]);
            DrawLine(listPoints[3], listPoints[4]);
            DrawLine(listPoints[4], listPoints[6]);
        }

        private void Draw6(List<Point> listPoints)
        {
            DrawLine(listPoints[2], listPoints[0]);
            // Unlike 5, the left side runs the full height from 0 to 6.
            DrawLine(listPoints[0], listPoints[6]);
            DrawLine(listPoints[6], listPoints[4]);
            DrawLine(listPoints[4], listPoints[3]);
            DrawLine(listPoints[3], listPoints[7]);
        }

        private void Draw7(List<Point> listPoints)
        {
            DrawLine(listPoints[0], listPoints[2]);
            DrawLine(listPoints[2], listPoints[4]);
        }

        private void Draw8(List<Point> listPoints)
        {
            DrawLine(listPoints[0], listPoints[2]);
            DrawLine(listPoints[2], listPoints[4]);
            DrawLine(listPoints[4], listPoints[6]);
            DrawLine(listPoints[6], listPoints[0]);
            DrawLine(listPoints[7], listPoints[3]);
        }

        private void Draw9(List<Point> listPoints)
        {
            DrawLine(listPoints[3], listPoints[7]);
            DrawLine(listPoints[7], listPoints[0]);
            DrawLine(listPoints[0], listPoints[2]);
            DrawLine(listPoints[2], listPoints[4]);
            DrawLine(listPoints[4], listPoints[6]);
        }

        private void DrawColon(List<Point> listPoints)
        {
            DrawLine(listPoints[8], listPoints[9]);
            DrawLine(listPoints[10], listPoints[11]);
        }

        private void DrawMinus(List<Point> listPoints)
        {
            DrawLine(listPoints[7], listPoints[3]);
        }

        private void Draw09(List<Point> lp, string sdig)
        {
            // Only an empty list is skipped; a non-empty one must hold all twelve points, since
            // indices up to 11 are read.
            if (lp.Count < 1)
            { 
                return;
            }

            switch (sdig)
            {
                case "0":
                    Draw0(lp);
                    break;

                case "1":
                    Draw1(lp);
                    break;

                case "2":
                    Draw2(lp);
                    break;

                case "3":
                    Draw3(lp);
                    break;

                case "4":
                    Draw4(lp);
                    break;

                case "5":
                    Draw5(lp);
                    break;

                case "6":
                    Draw6(lp);
                    break;

                case "7":
                    Draw7(lp);
                    break;

                case "8":
                    Draw8(lp);
                    break;

                case "9":
                    Draw9(lp);
                    break;

                case ":":
                    DrawColon(lp);
                    break;

                // Any other text draws only the middle bar.
                default:
                    DrawMinus(lp);
                    break;
            }
        }
    }
}
