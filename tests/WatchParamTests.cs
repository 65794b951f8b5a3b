/*
 * Checks that a fresh WatchParam builds its colour and background lists to equal length, one
 * shorter than its colour-name list.
 */
using Xunit;

namespace DigitalSegmentWatch3.Tests;

public class WatchParamTests
{
    [Fact]
    public void ColourAndBackgroundListsHoldEachColourOnce()
    {
        UiThread.Run(() =>
        {
            WatchParam wp = new WatchParam();

            Assert.Equal(wp.SegAllColors.Count, wp.SegAllBackgrounds.Count);
            Assert.Equal(wp.colorsNames.Count - 1, wp.SegAllBackgrounds.Count);
        });
    }
}
