/*
 * Holds eight static point lists, created once when the type is first used and shared across the
 * program. ClearWatchPoints empties all eight in place rather than replacing them, so references
 * already taken still see the same lists.
 */
using System.Collections.Generic;
using System.Windows;

namespace DigitalSegmentWatch3;

internal static class WatchPoints
{
	public static List<Point> H0Points = new List<Point>();

	public static List<Point> H1Points = new List<Point>();

	public static List<Point> Col0Points = new List<Point>();

	public static List<Point> M0Points = new List<Point>();

	public static List<Point> M1Points = new List<Point>();

	public static List<Point> Col1Points = new List<Point>();

	public static List<Point> S0Points = new List<Point>();

	public static List<Point> S1Points = new List<Point>();

	public static void ClearWatchPoints()
	{
		H0Points.Clear();
		H1Points.Clear();
		Col0Points.Clear();
		M0Points.Clear();
		M1Points.Clear();
		Col1Points.Clear();
		S0Points.Clear();
		S1Points.Clear();
	}
}
