/*
 * Registers or removes two Windows Task Scheduler tasks that run at user logon, chosen by the
 * first command-line argument in Main. Each create method builds a task definition with a logon
 * trigger and registers it under a fixed name in the root folder. Each remove method looks up that
 * same name and deletes the task only if it is found. The executable path the tasks launch is
 * built from the folder this program runs from.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32.TaskScheduler;


namespace logtodesk
{
    static class Program
    {
        [STAThread]
        static void SetAutoLoadDesktop()
        {
            using (TaskService ts = new TaskService())
            {
                // Create a new task definition and assign properties
                TaskDefinition td = ts.NewTask();
                td.RegistrationInfo.Description = "AutoLoad Desktop";
                td.Triggers.Add(new LogonTrigger());
                td.Actions.Add(new ExecAction("explorer.exe", null, null));
                // Actions run in the order they are added, so explorer.exe starts before
                // StartForDesktop.exe, which gets -showdesktop. Its path is this program's own
                // directory plus the file name.
                td.Actions.Add(new ExecAction(Path.GetDirectoryName(Application.ExecutablePath) + "\\" + "StartForDesktop.exe", "-showdesktop", null));

                // Register the task in the root folder
                ts.RootFolder.RegisterTaskDefinition(@"ShowDesktop @ StartForDesktop", td);
            }
        }
        static void SetAutoStartSFD()
        {
            using (TaskService ts = new TaskService())
            {
                // Create a new task definition and assign properties
                TaskDefinition td = ts.NewTask();
                td.RegistrationInfo.Description = "StartForDesktop AutoStart";
                td.Triggers.Add(new LogonTrigger());
                // Uses the same logon trigger and executable as the desktop task, but starts it
                // without arguments.
                td.Actions.Add(new ExecAction(Path.GetDirectoryName(Application.ExecutablePath) + "\\" + "StartForDesktop.exe", null, null));

                // Register the task in the root folder
                ts.RootFolder.RegisterTaskDefinition(@"Autostart @ StartForDesktop", td);
            }
        }
        static void RemoveAutoLoadDesktop()
        {
            using (TaskService ts = new TaskService())
            {
                // The name must match the one used at registration exactly. If no task by that
                // name exists, the delete is skipped.
                if (ts.GetTask(@"ShowDesktop @ StartForDesktop") != null)
                { 
                    ts.RootFolder.DeleteTask(@"ShowDesktop @ StartForDesktop");
                }
            }
        }
        static void RemoveAutoStartSFD()
        {
            using (TaskService ts = new TaskService())
            {
                if (ts.GetTask(@"Autostart @ StartForDesktop") != null)
                {
                    ts.RootFolder.DeleteTask(@"Autostart @ StartForDesktop");
                }
            }
        }
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // Only the first argument is read, lower-cased so the switches match in any case. With
            // no argument, or one that matches none of the six switches, the program exits without
            // doing anything.
            if (args.Length > 0)
            {
                if (args[0].ToLower() == "-createtask")
                {
                    SetAutoLoadDesktop();
                }
                if (args[0].ToLower() == "-sfdautostart")
                {
                    SetAutoStartSFD();
                }
                if (args[0].ToLower() == "-createall")
                {
                    // -createall registers both tasks, the autostart task first.
                    SetAutoStartSFD();
                    SetAutoLoadDesktop();
                }
                if (args[0].ToLower() == "-removeall")
                {
                    RemoveAutoStartSFD();
                    RemoveAutoLoadDesktop();
                }
                if (args[0].ToLower() == "-removeautostart")
                {
                    RemoveAutoStartSFD();
                }
                if (args[0].ToLower() == "-removetask")
                {
                    RemoveAutoLoadDesktop();
                }
            } 
        }
    }
}
