/*
 * Runs logtodesk.exe in a child process with XDG_DATA_HOME pointed at a fresh temporary folder,
 * then reads the task files that the task scheduler writes under that folder's TaskScheduler
 * directory. A missing file means no task was registered under that name.
 */
using System.IO;
using Xunit;

public class LogtodeskTests
{
    /// <summary>
    /// xUnit builds a new instance for each test, so each test gets its own random folder. The
    /// folder is not created here; the program creates it when it registers a task.
    /// </summary>
    readonly string data = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

    string[] Task(string name)
    {
        // Each task file holds a description line, then one line per trigger, then one line per
        // action.
        string file = Path.Combine(data, "TaskScheduler", name + ".task");
        return File.Exists(file) ? File.ReadAllLines(file) : null;
    }

    [Fact]
    public void CreateAllRegistersBothLogonTasks()
    {
        Programs.Run("logtodesk.exe", "-createall", data);

        string[] show = Task("ShowDesktop @ StartForDesktop");
        Assert.Equal(4, show.Length);
        Assert.Equal("LogonTrigger", show[1]);
        // Both empty fields show an ExecAction with no arguments and no working folder.
        Assert.Equal("ExecAction\texplorer.exe\t\t", show[2]);
        string[] second = show[3].Split('\t');
        Assert.EndsWith("StartForDesktop.exe", second[1]);
        Assert.Equal("-showdesktop", second[2]);

        string[] autostart = Task("Autostart @ StartForDesktop");
        Assert.Equal(3, autostart.Length);
        Assert.Equal("LogonTrigger", autostart[1]);
        // The autostart task runs the same program as the show-desktop task, with no arguments.
        Assert.Equal(new[] { "ExecAction", second[1], "", "" }, autostart[2].Split('\t'));
    }

    [Fact]
    public void RemoveAllRemovesBothAndRemovingAgainEndsCleanly()
    {
        Programs.Run("logtodesk.exe", "-createall", data);
        Programs.Run("logtodesk.exe", "-removeall", data);
        Assert.Empty(Directory.GetFiles(Path.Combine(data, "TaskScheduler")));

        // No tasks remain at this point, so this checks only that the run still exits with code 0,
        // which Run asserts.
        Programs.Run("logtodesk.exe", "-removetask", data);
    }

    [Fact]
    public void OnlyTheFirstArgumentCountsWhateverItsCase()
    {
        // Mono receives these as two arguments. The upper-case first one still registers the
        // show-desktop task, and the second is ignored.
        Programs.Run("logtodesk.exe", "-CREATETASK -sfdautostart", data);
        Assert.NotNull(Task("ShowDesktop @ StartForDesktop"));
        Assert.Null(Task("Autostart @ StartForDesktop"));

        Directory.Delete(data, true);
        // With the folder deleted, an unknown argument must create nothing.
        Programs.Run("logtodesk.exe", "-unknown", data);
        Assert.False(Directory.Exists(data));
    }
}
