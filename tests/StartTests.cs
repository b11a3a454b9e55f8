/*
 * Runs StartForDesktop.exe with the show-desktop switch and checks the key events it prints.
 */
using System.IO;
using Xunit;

public class StartTests
{
    [Fact]
    public void ShowDesktopPressesAndReleasesWinDThenEnds()
    {
        // The switch is given in upper case to show that the match ignores case.
        string output = Programs.Run("StartForDesktop.exe", "-SHOWDESKTOP", Path.GetTempPath());

        Assert.Equal(new[] { "keybd_event: LWin down", "keybd_event: D down", "keybd_event: D up", "keybd_event: LWin up" },
            output.Trim().Split('\n'));
    }
}
