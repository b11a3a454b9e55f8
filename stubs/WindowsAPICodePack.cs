// Stand-in for Microsoft.WindowsAPICodePack's jump list, which lives in the Windows taskbar that these
// machines lack: nothing is shown.
using Microsoft.WindowsAPICodePack.Shell;

namespace Microsoft.WindowsAPICodePack.Shell
{
    public struct IconReference
    {
        public IconReference(string moduleName, int resourceId)
        {
        }
    }
}

namespace Microsoft.WindowsAPICodePack.Taskbar
{
    public abstract class JumpListTask
    {
    }

    public class JumpListLink : JumpListTask
    {
        public JumpListLink(string pathValue, string titleValue)
        {
        }

        public IconReference IconReference { get; set; }
        public string Arguments { get; set; }
    }

    public class JumpList
    {
        public static JumpList CreateJumpList()
        {
            return new JumpList();
        }

        public void AddUserTasks(params JumpListTask[] tasks)
        {
        }

        public void Refresh()
        {
        }
    }
}
