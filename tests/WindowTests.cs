/*
 * Drives a ClassicStart bar inside the test process. Console output is redirected into a
 * StringWriter, so each line printed by the key, dialog, shutdown and shell helpers can be
 * compared. Private methods and fields are reached by reflection, and options are set through the
 * current user's registry.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using StartForDesktop;
using Xunit;

// The bar's jobs, through its own tool strip where that reaches a handler, else through the method that
// Load would call (Load stops here at the Start Menu lookup).
public class WindowTests : IDisposable
{
    readonly ClassicStart window = new ClassicStart();
    /// <summary>
    /// The writer is installed in the constructor and the real console is restored in Dispose, so
    /// the captured lines belong to this test alone.
    /// </summary>
    readonly StringWriter output = new StringWriter();
    readonly TextWriter console = Console.Out;

    public WindowTests()
    {
        Console.SetOut(output);
    }

    public void Dispose()
    {
        Console.SetOut(console);
        window.Dispose();
    }

    /// <summary>
    /// Empty entries are dropped, so a run that prints nothing yields an empty array rather than
    /// one empty string.
    /// </summary>
    string[] Lines => output.ToString().Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);

    /// <summary>
    /// Single throws unless the bar holds exactly one tool strip.
    /// </summary>
    ToolStrip Strip => window.Controls.OfType<ToolStrip>().Single();

    ToolStripDropDownButton DropDown(string name) => (ToolStripDropDownButton)Strip.Items[name];

    /// <summary>
    /// Looks up a non-public instance method by name and invokes it on the bar.
    /// </summary>
    object Call(string method, params object[] arguments) =>
        typeof(ClassicStart).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(window, arguments);

    [Fact]
    public void RunOpensTheRunDialogWithItsTitleAndPrompt()
    {
        Strip.Items["Run"].PerformClick();

        Assert.Equal(new[] { "RunFileDialog: " + StartForDesktop.Properties.Resources.run + ": " + StartForDesktop.Properties.Resources.runline }, Lines);
    }

    [Fact]
    public void LogOffAsksWindowsToLogOff()
    {
        Strip.Items["ShowShutDownScreen"].PerformClick();

        Assert.Equal(new[] { "OSShutdown.LogOff: EWX_LOGOFF, MajorOther" }, Lines);
    }

    [Fact]
    public void ShutDownDoesWhatMyCompSays()
    {
        // Each row pairs a MyComp value with the one line its shutdown click should print. A null
        // expects no output at all.
        var cases = new[]
        {
            new[] { "HYBRID_SHUTDOWN", "OSShutdown.LogOff: EWX_HYBRID_SHUTDOWN, MajorOther" },
            new[] { "SHUTDOWN", "OSShutdown.LogOff: EWX_SHUTDOWN, MajorOther" },
            new[] { "DIALOGBOX", "ShutdownDlg.ShowShutDownDialog" },
            new[] { "REBOOT", null },
        };
        foreach (string[] c in cases)
        {
            // The captured output is cleared so each case sees only its own lines.
            output.GetStringBuilder().Clear();
            Registry.CurrentUser.SetValue("MyComp", c[0]);
            // The bar is rebuilt after MyComp is written, so the click below acts on the new
            // value.
            Call("FrmsArrayDefine");

            Strip.Items["ShowShutDownMenu"].PerformClick();

            Assert.Equal(c[1] == null ? new string[0] : new[] { c[1] }, Lines);
        }
    }

    [Fact]
    public void SearchPressesRightWinAndF()
    {
        Strip.Items["shellStatus"].PerformClick();

        Assert.Equal(new[] { "keybd_event: RWin down", "keybd_event: F down", "keybd_event: F up", "keybd_event: RWin up" }, Lines);
    }

    [Fact]
    public void ProgramListsAreBuiltFromFoldersSortedAndStartedThroughTheShell()
    {
        string menu = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName(), "Menu");
        Directory.CreateDirectory(Path.Combine(menu, "Sub"));
        string marker = Path.Combine(menu, "started");
        // The script touches the marker file when it runs, which proves the click really started
        // it. chmod makes it executable.
        string script = Path.Combine(menu, "Alpha.sh");
        File.WriteAllText(script, "#!/bin/sh\ntouch '" + marker + "'\n");
        System.Diagnostics.Process.Start("chmod", "+x " + script).WaitForExit();
        // The desktop.ini files must not appear in any list.
        foreach (string file in new[] { "beta.txt", "desktop.ini", "Sub/c.txt", "Sub/desktop.ini" })
        {
            File.WriteAllText(Path.Combine(menu, file), "");
        }

        Call("AddFilesToFavorites", new DirectoryInfo(menu));
        Call("PaintMenu", menu);
        ToolStripItemCollection items = DropDown("Favorites").DropDownItems;
        Call("SortItems", items);

        // Top-level files appear both without and with their extension. An ordinal sort would put
        // "Sub" before "beta", so this order shows the sort ignores case.
        Assert.Equal(new[] { "Alpha", "Alpha.sh", "beta", "beta.txt", "Sub" }, items.Cast<ToolStripItem>().Select(i => i.Text));
        ToolStripItem alpha = items[0];
        // The tag and tooltip carry the full path of the file.
        Assert.Equal(script, alpha.Tag);
        Assert.Equal(script, alpha.ToolTipText);
        Assert.NotNull(alpha.Image);
        var sub = (ToolStripMenuItem)items[4];
        Assert.NotNull(sub.Image);
        // The sub folder lists only "c": its desktop.ini is skipped and there is no "c.txt" entry.
        Assert.Equal(new[] { "c" }, sub.DropDownItems.Cast<ToolStripItem>().Select(i => i.Text));

        alpha.PerformClick();
        // Waits up to 100 × 100 ms, that is 10 seconds, for the started script to create the
        // marker.
        for (int i = 0; i < 100 && !File.Exists(marker); i++)
        {
            Thread.Sleep(100);
        }
        Assert.True(File.Exists(marker));
    }

    [Fact]
    public void AShellPlaceThatCannotOpenWritesTheErrorAndTheBarGoesOn()
    {
        // The control panel cannot be opened on this host.
        DropDown("AdministrativeTools").DropDownItems["ControlPanel"].PerformClick();

        // Exactly one line must be printed, and the bar must remain open.
        Assert.Single(Lines);
        Assert.False(window.IsDisposed);
    }

    SettingsForm OpenSettings()
    {
        // Windows always has this key; the settings window reads it at Load.
        Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Explorer\ImmersiveShell").Close();
        // Single fails if an earlier test left another SettingsForm open.
        DropDown("AdministrativeTools").DropDownItems["ToolStripMenuItem2"].PerformClick();
        return Application.OpenForms.OfType<SettingsForm>().Single();
    }

    /// <summary>
    /// Searches nested controls too, and requires exactly one control with that name.
    /// </summary>
    static T Find<T>(Form form, string name) where T : Control => (T)form.Controls.Find(name, true).Single();

    [Fact]
    public void SettingsOkWritesTheChosenOptionsAndCloses()
    {
        SettingsForm settings = OpenSettings();
        const string Explorer = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Explorer";
        using (RegistryKey explorer = Registry.CurrentUser.OpenSubKey(Explorer, true))
        {
            // The Explorer values are cleared first, so only what OK writes remains.
            foreach (string name in explorer.GetValueNames())
            {
                explorer.DeleteValue(name);
            }
        }
        Find<CheckBox>(settings, "chshowStart").Checked = true;
        Find<CheckBox>(settings, "chShowMetroStart").Checked = false;
        Find<ComboBox>(settings, "cmbOpenStore").SelectedIndex = 1;
        Find<CheckBox>(settings, "boxOpenStoreOnCollection").Checked = false;
        Find<ComboBox>(settings, "checkHideRecyclebin").SelectedIndex = 2;
        Find<ComboBox>(settings, "checkRemoveril").SelectedIndex = 3;
        Find<ComboBox>(settings, "checkHideRecycleBinOnDesktop").SelectedIndex = 4;

        Find<Button>(settings, "btnOk").PerformClick();

        using (RegistryKey explorer = Registry.CurrentUser.OpenSubKey(Explorer))
        {
            // Each value is rendered as its type and value and then sorted. This checks only the
            // set of values written, not their names or the order of writing.
            Assert.Equal(new[] { "Int32 0", "Int32 1", "Int32 3", "Int32 4", "String 0" },
                explorer.GetValueNames().Select(n => explorer.GetValue(n)).Select(v => v.GetType().Name + " " + v).OrderBy(v => v));
        }
        Assert.True(settings.IsDisposed);
    }

    [Fact]
    public void MetroSettingsOpenOnlyWhileTheFirstChoiceIsSelectedAndBackReturns()
    {
        SettingsForm settings = OpenSettings();
        var tabs = Find<TabControl>(settings, "tcSettings");
        var store = Find<ComboBox>(settings, "cmbOpenStore");
        var metro = Find<Button>(settings, "btnMetroSettings");

        // With any choice other than the first, the Metro button is disabled. Clicking it then
        // does nothing, so the first tab stays selected.
        store.SelectedIndex = 1;
        Assert.False(metro.Enabled);
        metro.PerformClick();
        Assert.Equal("t1", tabs.SelectedTab.Name);

        store.SelectedIndex = 0;
        Assert.True(metro.Enabled);
        metro.PerformClick();
        Assert.Equal("t2", tabs.SelectedTab.Name);

        Find<Button>(settings, "btnBack").PerformClick();
        Assert.Equal("t1", tabs.SelectedTab.Name);
        // The form is closed so that OpenSettings in a later test finds only one SettingsForm.
        settings.Close();
    }

    [Fact]
    public void StartMenuOptionsShowTheTrackBarAboveAnOkButtonThatCloses()
    {
        DropDown("AdministrativeTools").DropDownItems["ToolStripMenuItem3"].PerformClick();
        // The options window is read from a private field, because the menu click does not return
        // it.
        var options = (Form)typeof(ClassicStart).GetField("frmStartMySettings", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(window);

        Assert.True(options.Visible);
        Assert.Equal(DockStyle.Top, options.Controls.OfType<TrackBar>().Single().Dock);
        Button ok = options.Controls.OfType<Button>().Single();
        Assert.Equal(DockStyle.Bottom, ok.Dock);
        ok.PerformClick();
        Assert.True(options.IsDisposed);
    }

    [Fact]
    public void ExitClosesTheBarAndDeactivateHidesIt()
    {
        window.Opacity = 1;
        // OnDeactivate is protected, so it is called by reflection to stand in for the bar losing
        // focus.
        typeof(Form).GetMethod("OnDeactivate", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(window, new object[] { EventArgs.Empty });
        Assert.Equal(0, window.Opacity);

        DropDown("AdministrativeTools").DropDownItems["ToolStripMenuItem4"].PerformClick();
        Assert.True(window.IsDisposed);
    }

    [Fact]
    public void LeftWinDownShowsOrHidesAndPlacesTheBarOtherKeysPassOn()
    {
        // Four bytes of unmanaged memory hold the key code, which the callback reads through its
        // lParam pointer.
        IntPtr key = Marshal.AllocHGlobal(4);
        try
        {
            // The message is WM_KEYDOWN (0x100), WM_KEYUP (0x101) or WM_SYSKEYDOWN (0x104). The
            // code is 91 for Keys.LWin or 65 for Keys.A.
            Func<int, int, IntPtr> press = (message, code) =>
            {
                Marshal.WriteInt32(key, code);
                return (IntPtr)Call("HotkeysHandlerCallback", 0, (IntPtr)message, key);
            };
            window.Opacity = 0;
            // Top starts at 5 so that the repositioning below can be seen.
            window.Top = 5;

            // A left Win key-down is consumed (the callback returns 1) and shows the bar.
            Assert.Equal((IntPtr)1, press(0x100, 91));
            Assert.Equal(1, window.Opacity);
            Assert.Equal(IntPtr.Zero, press(0x100, 65));
            // Any other key, and the key-up of left Win, returns zero and leaves the bar
            // unchanged.
            Assert.Equal(IntPtr.Zero, press(0x101, 91));
            Assert.Equal(1, window.Opacity);

            Assert.Equal((IntPtr)1, press(0x104, 91));
            Assert.Equal(0, window.Opacity);
            // Hiding places the bar so its bottom edge meets the working area's height. For
            // example, a working area 1040 high and a bar 40 high give a Top of 1000.
            Assert.Equal(Screen.PrimaryScreen.WorkingArea.Height - window.Height, window.Top);
        }
        finally
        {
            // The block is freed even when an assertion fails.
            Marshal.FreeHGlobal(key);
        }
    }
}
