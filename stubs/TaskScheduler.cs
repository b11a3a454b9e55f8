// Stand-in for the Windows Task Scheduler (Microsoft.Win32.TaskScheduler), which these machines lack.
// It keeps each registered task as one text file (description, triggers and actions, in order) in a
// folder under LocalApplicationData, so that a later run finds it. It runs nothing at logon.
using System;
using System.Collections.Generic;
using System.IO;

namespace Microsoft.Win32.TaskScheduler
{
    public sealed class TaskService : IDisposable
    {
        internal static string Folder
        {
            get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "TaskScheduler"); }
        }

        public TaskFolder RootFolder { get; } = new TaskFolder();

        public TaskDefinition NewTask()
        {
            return new TaskDefinition();
        }

        public Task GetTask(string taskPath)
        {
            return File.Exists(TaskFolder.FileOf(taskPath)) ? new Task() : null;
        }

        // Tasks are kept in the root folder only, so every search finds them there.
        public Task FindTask(string name, bool searchAllFolders)
        {
            return GetTask(name);
        }

        public void Dispose()
        {
        }
    }

    public sealed class TaskFolder
    {
        internal static string FileOf(string taskPath)
        {
            return Path.Combine(TaskService.Folder, taskPath.TrimStart('\\') + ".task");
        }

        // Registering under a path that exists replaces that task.
        public Task RegisterTaskDefinition(string path, TaskDefinition definition)
        {
            var lines = new List<string> { "Description\t" + definition.RegistrationInfo.Description };
            foreach (Trigger trigger in definition.Triggers)
            {
                lines.Add(trigger.GetType().Name);
            }
            foreach (Action action in definition.Actions)
            {
                lines.Add(action.ToString());
            }
            Directory.CreateDirectory(TaskService.Folder);
            File.WriteAllLines(FileOf(path), lines);
            return new Task();
        }

        public void DeleteTask(string path)
        {
            File.Delete(FileOf(path));
        }
    }

    public sealed class Task
    {
        internal Task()
        {
        }
    }

    public sealed class TaskDefinition
    {
        public RegistrationInfo RegistrationInfo { get; } = new RegistrationInfo();
        public List<Trigger> Triggers { get; } = new List<Trigger>();
        public List<Action> Actions { get; } = new List<Action>();
    }

    public sealed class RegistrationInfo
    {
        public string Description { get; set; }
    }

    public abstract class Trigger
    {
    }

    public sealed class LogonTrigger : Trigger
    {
    }

    public abstract class Action
    {
    }

    public sealed class ExecAction : Action
    {
        private readonly string path, arguments, workingDirectory;

        public ExecAction(string path, string arguments, string workingDirectory)
        {
            this.path = path;
            this.arguments = arguments;
            this.workingDirectory = workingDirectory;
        }

        // One line of the task's file: the action's kind, program, arguments and working folder.
        public override string ToString()
        {
            return "ExecAction\t" + path + "\t" + arguments + "\t" + workingDirectory;
        }
    }
}
