using System.Collections.Generic;
using System.Windows;
using Xunit;

namespace DigitalSegmentWatch3.Tests;

public class ComputeWatchPointsTests
{
    // The block runs from the first hour digit's left edge to the last digit's right edge, and
    // its middle is the screen's.
    [Theory]
    [InlineData("HHMM")]
    [InlineData("HHMMSS")]
    [InlineData("Army")]
    public void EachLayoutIsCentredOnTheScreen(string layout)
    {
        UiThread.Run(() =>
        {
            WatchParam wp = new WatchParam
            {
                SegXSizeVal = 100,
                SegYSizeVal = 200,
                SegStretchVal = 20,
                IsHHMM = layout == "HHMM",
                IsHHMMSS = layout == "HHMMSS",
                IsArmyWatch = layout == "Army"
            };

            new ComputeWatchPoints { wp = wp }.GetWatchPoints();

            List<Point> last = layout == "HHMMSS" ? WatchPoints.S1Points : WatchPoints.M1Points;
            Assert.Equal(MetSta.XScreenSize / 2, (WatchPoints.H0Points[0].X + last[2].X) / 2, 6);
        });
    }
}
