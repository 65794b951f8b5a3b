/*
 * Round-trips watch settings through the current user's registry under a test-only key. Save
 * writes a fixed WatchParam with WriteRegData, and Load reads that key into a fresh WatchParam
 * with ReadRegData. Both tests run on the shared UI thread. The second test removes one stored
 * value and reads the main window's diagnostic box after clearing it.
 */
using Microsoft.Win32;
using Xunit;

namespace DigitalSegmentWatch3.Tests;

public class DigitalSegmentRegistryTests
{
    private const string TestKey = "DigitalSegmentWatch3Tests";

    private static WatchParam Save()
    {
        WatchParam saved = new WatchParam
        {
            SegXSizeVal = 120,
            SegYSizeVal = 250,
            SegThicknessVal = 12,
            SegAngleVal = 8,
            SegStretchVal = 15,
            SegLineCapVal = 3,
            ColorIndex = 10,
            BackgroundIndex = 5,
            IsHHMMSS = true
        };
        new DigitalSegmentRegistry { wp = saved, IsDiagOut = true }.WriteRegData(TestKey);
        return saved;
    }

    private static WatchParam Load()
    {
        WatchParam loaded = new WatchParam();
        new DigitalSegmentRegistry { wp = loaded, IsDiagOut = true }.ReadRegData(TestKey);
        return loaded;
    }

    [Fact]
    public void SavedSettingsLoadBack()
    {
        UiThread.Run(() =>
        {
            WatchParam saved = Save();

            WatchParam loaded = Load();

            Assert.Equal(saved.SegXSizeVal, loaded.SegXSizeVal);
            Assert.Equal(saved.SegYSizeVal, loaded.SegYSizeVal);
            Assert.Equal(saved.SegThicknessVal, loaded.SegThicknessVal);
            Assert.Equal(saved.SegAngleVal, loaded.SegAngleVal);
            Assert.Equal(saved.SegStretchVal, loaded.SegStretchVal);
            Assert.Equal(saved.SegLineCapVal, loaded.SegLineCapVal);
            Assert.Equal(saved.ColorIndex, loaded.ColorIndex);
            Assert.Equal(saved.BackgroundIndex, loaded.BackgroundIndex);
            // Comparing the three layout flags as one tuple checks that loading sets HHMMSS alone,
            // not merely that it is true.
            Assert.Equal((false, true, false), (loaded.IsHHMM, loaded.IsHHMMSS, loaded.IsArmyWatch));
        });
    }

    [Fact]
    public void AMissingValueIsReportedAndTheOthersStillLoad()
    {
        UiThread.Run(() =>
        {
            Save();
            // The subkey is opened writable because DeleteValue fails on a read-only handle.
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(TestKey, true))
            {
                key.DeleteValue("ColorIndex");
            }
            // Clearing first means the error text asserted below can only come from this load.
            UiThread.Window.TB_Diag.Clear();

            WatchParam loaded = Load();

            Assert.Contains("Ошибка при чтении ColorIndex", UiThread.Window.TB_Diag.Text);
            Assert.Equal(5, loaded.BackgroundIndex);
            Assert.True(loaded.IsHHMMSS);
        });
    }
}
