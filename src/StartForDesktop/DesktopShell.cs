/*
 * Wraps Windows shell and Win32 calls for a start-menu style desktop window. It resolves display
 * names of files and folders, launches files through ShellExecute with or without a verb, docks
 * and fades a top-level window, and reads the taskbar bounds. It also extracts icons, loads the
 * user picture, fills the taskbar jump list, reads assembly metadata and keeps per-user registry
 * settings. The methods are independent entry points; the only instance state is the icon handle
 * pair written by ExtractLibraryIcon and the topmost sentinel read by PositionDesktopWindow. The
 * three ProcessStartInfo launchers and the registry helper catch failures and write them to the
 * console; the other methods let exceptions reach the caller.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;
using Microsoft.WindowsAPICodePack.Taskbar;
using Microsoft.WindowsAPICodePack.Shell;

namespace StartForDesktop
{
        internal class DesktopShell
        {
                /// <summary>
                /// SWP_SHOWWINDOW for SetWindowPos; since neither SWP_NOMOVE nor SWP_NOSIZE is set,
                /// both the position and the size passed in are applied.
                /// </summary>
                private const uint SwpShowWindow = 64U;
                /// <summary>
                /// GWL_EXSTYLE index, WS_EX_LAYERED bit and LWA_ALPHA flag, used together to make
                /// the docked window semi-transparent.
                /// </summary>
                public const int GwlExStyleIndex = -20;
                public const int WsExLayeredStyle = 524288;
                public const int LayeredAlphaFlag = 2;
                /// <summary>
                /// Each icon extraction asks for exactly one icon, which is why the handle arrays
                /// below have a single slot.
                /// </summary>
                public const int SingleIconCount = 1;
                /// <summary>
                /// SW_SHOW, the show command handed to ShellExecuteEx.
                /// </summary>
                private const int SwShow = 5;
                /// <summary>
                /// SEE_MASK_INVOKEIDLIST, which lets ShellExecuteEx resolve the verb through the
                /// item's shell context menu handlers.
                /// </summary>
                private const uint InvokeIdListMask = 12U;
            /// <summary>
            /// Written by ExtractLibraryIcon through out parameters and overwritten on every call,
            /// so only the most recent extraction is held.
            /// </summary>
            private IntPtr iconHandle;
            private IntPtr iconId;
                /// <summary>
                /// SHLoadIndirectString returns an HRESULT; cchOutBuf is the buffer capacity in
                /// characters, not bytes.
                /// </summary>
                [DllImport("shlwapi.dll", EntryPoint = "SHLoadIndirectString", ExactSpelling = true, CharSet = CharSet.Unicode, BestFitMapping = false, ThrowOnUnmappableChar = true)]
                public static extern int LoadIndirectString(string pszSource, StringBuilder pszOutBuf, int cchOutBuf, IntPtr ppvReserved);
                /// <summary>
                /// With PreserveSig = false, a failing HRESULT is raised as a COMException instead
                /// of being returned, so callers see parse failures as exceptions.
                /// </summary>
                [DllImport("shell32.dll", EntryPoint = "SHCreateItemFromParsingName", CharSet = CharSet.Unicode, PreserveSig = false)]
                public static extern void CreateItemFromParsingName([In][MarshalAs(UnmanagedType.LPWStr)] string pszPath, [In]IntPtr pbc, [In][MarshalAs(UnmanagedType.LPStruct)]Guid riid, [Out][MarshalAs(UnmanagedType.Interface, IidParameterIndex = 2)]out IShellItem ppv);
                /// <summary>
                /// COM calls go through the vtable by position, so these methods must stay in the
                /// native IShellItem order; reordering or inserting members would invoke the wrong
                /// native function.
                /// </summary>
                [ComImport][InterfaceType(ComInterfaceType.InterfaceIsIUnknown)][Guid("43826d1e-e718-42ee-bc55-a1e261c37bfe")]public interface IShellItem
                {
                        void BindToHandler(IntPtr pbc, [MarshalAs(UnmanagedType.LPStruct)] Guid bhid, [MarshalAs(UnmanagedType.LPStruct)] Guid riid, out IntPtr ppv);
                        void GetParent(out IShellItem ppsi);
                        void GetDisplayName(SIGDN sigdnName, [MarshalAs(UnmanagedType.LPWStr)] out string ppszName);
                        void GetAttributes(uint sfgaoMask, out uint psfgaoAttribs);
                        void Compare(IShellItem psi, uint hint, out int piOrder);
                }

                /// <summary>
                /// Values are passed unchanged to native GetDisplayName and must match the shell's
                /// SIGDN constants.
                /// </summary>
                public enum SIGDN : uint
                {
                        NORMALDISPLAY = 0,
                        PARENTRELATIVEPARSING = 0x80018001,
                        PARENTRELATIVEFORADDRESSBAR = 0x8001c001,
                        DESKTOPABSOLUTEPARSING = 0x80028000,
                        PARENTRELATIVEEDITING = 0x80031001,
                        DESKTOPABSOLUTEEDITING = 0x8004c000,
                        FILESYSPATH = 0x80058000,
                        URL = 0x80068000
                }
                /// <summary>
                /// Parses the path into a shell item and asks it for its normal display name, the
                /// same text Explorer shows. An unparsable or missing path throws from
                /// CreateItemFromParsingName.
                /// </summary>
                public string GetDisplayNameFromPath(string original_name, string file_wo_ext)
                {
                        IShellItem ppv = null;
                        Guid riid = new Guid(Encoding.UTF8.GetString(Convert.FromBase64String("")));
                        // The interface id comes from the ComImport Guid attribute on IShellItem,
                        // so the returned pointer is typed to match the declaration above.
                        CreateItemFromParsingName(original_name, IntPtr.Zero, typeof(IShellItem).GUID, out ppv);
                        string ppszName;
                        ppv.GetDisplayName(SIGDN.NORMALDISPLAY, out ppszName);
                        return ppszName;
                }
                /// <summary>
                /// Resolves a name in three tiers: a localized name from a resource module, else
                /// the folder name for directories, else the last segment of file_wo_ext. If the
                /// resource lookup succeeds but the string can't be loaded, the initial value is
                /// returned.
                /// </summary>
                public string GetFileDisplayName(string original_name, string file_wo_ext)
                {
                        string displayName = Encoding.UTF8.GetString(Convert.FromBase64String(""));
                        // One 500-character buffer is reused for the module path, its expanded
                        // form and the loaded string; capacity goes in by ref as the size limit.
                        StringBuilder stringBuilder = new StringBuilder(500);
                        int capacity = stringBuilder.Capacity;
                        int resourceId;
                        // SHGetLocalizedName returns S_OK (0) when the item carries a localized
                        // name, filling the buffer with the resource module path and resourceId
                        // with the string id.
                        if (System.Windows.Win32Api.Shell32.SHGetLocalizedName(original_name, stringBuilder, ref capacity, out resourceId) == 0)
                        {
                                // Module paths can contain variables such as %SystemRoot%; the
                                // input is taken with ToString before the same buffer receives the
                                // expanded result.
                                System.Windows.Win32Api.Kernel32.ExpandEnvironmentStrings(stringBuilder.ToString(), stringBuilder, stringBuilder.Capacity);
                                // Flags 3 combine DONT_RESOLVE_DLL_REFERENCES and
                                // LOAD_LIBRARY_AS_DATAFILE, so the module is mapped only to read
                                // resources and none of its code runs.
                                IntPtr module = System.Windows.Win32Api.Kernel32.LoadLibraryEx(stringBuilder.ToString(), IntPtr.Zero, 3u);
                                if (module != IntPtr.Zero)
                                {
                                        // LoadString returns the number of characters copied; zero
                                        // means the id wasn't found and the previous value is
                                        // kept.
                                        if (System.Windows.Win32Api.User32.LoadString(module, resourceId, stringBuilder, stringBuilder.Capacity) != 0)
                                        {
                                                displayName = stringBuilder.ToString();
                                        }
                                        // Released only inside the non-zero branch, so each
                                        // successful LoadLibraryEx is paired with one FreeLibrary.
                                        System.Windows.Win32Api.Kernel32.FreeLibrary(module);
                                }
                        }
                        else if (IsDirectory(original_name))
                        {
                                // For folders the name is taken without extension, e.g.
                                // C:\Users\Public\Documents gives Documents, but a folder named
                                // My.Folder gives My.
                                displayName = Path.GetFileNameWithoutExtension(original_name);
                        }
                        else
                        {
                                // Returns the text after the last separator of file_wo_ext, e.g.
                                // C:\Apps\Notes gives Notes.
                                displayName = Path.GetFileName(file_wo_ext);
                        }
                        return displayName;
                }
                /// <summary>
                /// File.GetAttributes throws for a path that doesn't exist, so this fallback only
                /// works on existing items.
                /// </summary>
                private static bool IsDirectory(string path)
                {
                        return (File.GetAttributes(path) & FileAttributes.Directory) != 0;
                }
                /// <summary>
                /// Opens the file with its default shell association; ErrorDialog lets the shell
                /// show its own error box. Exceptions are written to the console, not rethrown.
                /// </summary>
                public void StartFileWithShell(string _filename)
                {
                        try
                        {
                                ProcessStartInfo processStartInfo = new ProcessStartInfo
                                {
                                        UseShellExecute = true,
                                        FileName = _filename,
                                        ErrorDialog = true
                                };
                                Process process = new Process
                                {
                                        StartInfo = processStartInfo
                                };
                                process.Start();
                                // Dispose frees only the Process object's handle; the launched
                                // program keeps running.
                                process.Dispose();
                        }
                        catch (Exception ex)
                        {
                                Console.WriteLine(ex.Message);
                        }
                }
                /// <summary>
                /// Same shell launch as StartFileWithShell but with a fixed verb string, so the
                /// shell runs that verb instead of the default action.
                /// </summary>
                public void StartProcessWithVerb(string _filename)
                {
                        try
                        {
                                ProcessStartInfo processStartInfo = new ProcessStartInfo
                                {
                                        UseShellExecute = true,
                                        FileName = _filename,
                                        Verb = Encoding.UTF8.GetString(Convert.FromBase64String("")),
                                        ErrorDialog = true
                                };
                                Process process = new Process
                                {
                                        StartInfo = processStartInfo
                                };
                                process.Start();
                                process.Dispose();
                        }
                        catch (Exception ex)
                        {
                                Console.WriteLine(ex.Message);
                        }
                }
                /// <summary>
                /// Identical in flow to StartProcessWithVerb, using its own verb constant; failures
                /// are logged to the console.
                /// </summary>
                public void StartProcessWithVerbDialog(string _filename)
                {
                        try
                        {
                                ProcessStartInfo processStartInfo = new ProcessStartInfo
                                {
                                        UseShellExecute = true,
                                        FileName = _filename,
                                        Verb = Encoding.UTF8.GetString(Convert.FromBase64String("")),
                                        ErrorDialog = true
                                };
                                Process process = new Process
                                {
                                        StartInfo = processStartInfo
                                };
                                process.Start();
                                process.Dispose();
                        }
                        catch (Exception ex)
                        {
                                Console.WriteLine(ex.Message);
                        }
                }
                /// <summary>
                /// Finds a top-level window by class name and docks it against the primary screen's
                /// working area according to mode: left or right strips 880 wide at full height,
                /// top or bottom strips 400 high at full width, or the whole area. With a 1920x1040
                /// area the right-side mode gives x = 1040, y = 0, 880x1040. Any other mode moves
                /// nothing but still applies the transparency.
                /// </summary>
                public void PositionDesktopWindow(string mode)
                {
                        // HWND_TOPMOST as insert-after keeps the window above non-topmost windows.
                        IntPtr hWndInsertAfter = hwndTopmost;
                        uint uFlags = SwpShowWindow;
                        // FindWindow matches by class name only (null title) and returns zero when
                        // no such window exists.
                        IntPtr windowHandle = System.Windows.Win32Api.User32.FindWindow(Encoding.UTF8.GetString(Convert.FromBase64String("")), null);
                        if (mode == Encoding.UTF8.GetString(Convert.FromBase64String("MQ==")))
                        {
                                System.Windows.Win32Api.User32.SetWindowPos(windowHandle, hWndInsertAfter, 0, 0, 880, System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Height, uFlags);
                        }
                        else if (mode == Encoding.UTF8.GetString(Convert.FromBase64String("Mg==")))
                        {
                                System.Windows.Win32Api.User32.SetWindowPos(windowHandle, hWndInsertAfter, 0, 0, System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width, 400, uFlags);
                        }
                        else if (mode == Encoding.UTF8.GetString(Convert.FromBase64String("Mw==")))
                        {
                                System.Windows.Win32Api.User32.SetWindowPos(windowHandle, hWndInsertAfter, System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width - 880, 0, 880, System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Height, uFlags);
                        }
                        else if (mode == Encoding.UTF8.GetString(Convert.FromBase64String("NA==")))
                        {
                                System.Windows.Win32Api.User32.SetWindowPos(windowHandle, hWndInsertAfter, 0, System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Height - 400, System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width, 400, uFlags);
                        }
                        else if (mode == Encoding.UTF8.GetString(Convert.FromBase64String("NQ==")))
                        {
                                System.Windows.Win32Api.User32.SetWindowPos(windowHandle, hWndInsertAfter, 0, 0, System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width, System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Height, uFlags);
                        }
                        // ORs WS_EX_LAYERED into the existing extended style so other bits are
                        // kept; SetLayeredWindowAttributes works only on a layered window, so this
                        // must come first.
                        System.Windows.Win32Api.User32.SetWindowLong(windowHandle, GwlExStyleIndex, System.Windows.Win32Api.User32.GetWindowLong(windowHandle, GwlExStyleIndex) | WsExLayeredStyle);
                        // Alpha 238 of 255 gives about 93 percent opacity; the colour key argument
                        // is ignored because only LWA_ALPHA is passed.
                        System.Windows.Win32Api.User32.SetLayeredWindowAttributes(windowHandle, 0u, 238, LayeredAlphaFlag);
                }
                /// <summary>
                /// Launches the file through ShellExecuteEx with a fixed verb and returns the
                /// native success flag instead of throwing.
                /// </summary>
                public bool ShellExecuteFile(string Filename)
                {
                        System.Windows.Win32Api.Shell32.SHELLEXECUTEINFO shellexecuteinfo = default(System.Windows.Win32Api.Shell32.SHELLEXECUTEINFO);
                        // ShellExecuteEx checks cbSize against the structure it expects, so it
                        // must be set before the call.
                        shellexecuteinfo.cbSize = Marshal.SizeOf(shellexecuteinfo);
                        shellexecuteinfo.lpVerb = Encoding.UTF8.GetString(Convert.FromBase64String(""));
                        shellexecuteinfo.lpFile = Filename;
                        shellexecuteinfo.nShow = SwShow;
                        shellexecuteinfo.fMask = InvokeIdListMask;
                        return System.Windows.Win32Api.Shell32.ShellExecuteEx(ref shellexecuteinfo);
                }
                /// <summary>
                /// Shell launch with a command-line argument string; unlike the other launchers it
                /// has no try/catch, so a missing file or cancelled prompt throws to the caller.
                /// </summary>
                public void StartProcess(string _filename, string _args)
                {
                        ProcessStartInfo processStartInfo = new ProcessStartInfo
                        {
                                UseShellExecute = true,
                                FileName = _filename,
                                Arguments = _args
                        };
                        Process process = new Process
                        {
                                StartInfo = processStartInfo
                        };
                        process.Start();
                        process.Dispose();
                }
                /// <summary>
                /// Message 5 (ABM_GETTASKBARPOS) fills the RECT with the taskbar's bounds, which
                /// are converted to a Rectangle.
                /// </summary>
                public Rectangle GetTaskbarWorkArea()
                {
                        System.Windows.Win32Api.Shell32.APPBARDATA appbardata = default(System.Windows.Win32Api.Shell32.APPBARDATA);
                        appbardata.cbSize = Marshal.SizeOf(appbardata);
                        // A zero result means the query failed, reported as a Win32Exception.
                        if (System.Windows.Win32Api.Shell32.SHAppBarMessage(5, ref appbardata) == IntPtr.Zero)
                        {
                                throw new Win32Exception(Encoding.UTF8.GetString(Convert.FromBase64String("")));
                        }
                        // RECT stores edges, Rectangle wants size: left 0, top 1040, right 1920,
                        // bottom 1080 becomes (0, 1040, 1920, 40).
                        return new Rectangle(appbardata.rc.left, appbardata.rc.top, appbardata.rc.right - appbardata.rc.left, appbardata.rc.bottom - appbardata.rc.top);
                }
                /// <summary>
                /// Returns the small icon at index in filepath, falling back to the first small
                /// icon of a file in the system directory when the requested one can't be
                /// extracted.
                /// </summary>
                public Icon ExtractIconFromFile(string filepath, int index)
                {
                        IntPtr[] largeIcons = new IntPtr[]
                        {
                                IntPtr.Zero
                        };
                        IntPtr[] smallIcons = new IntPtr[]
                        {
                                IntPtr.Zero
                        };
                        // The fallback is loaded first so there is an icon to return even if the
                        // second extraction fails.
                        System.Windows.Win32Api.Shell32.ExtractIconEx(System.Environment.SystemDirectory + Encoding.UTF8.GetString(Convert.FromBase64String("")), 0, largeIcons, smallIcons, SingleIconCount);
                        // Cloning gives the returned Icon its own copy instead of one that only
                        // wraps the native handle.
                        Icon icon = (Icon)Icon.FromHandle(smallIcons[0]).Clone();
                        // ExtractIconEx returns how many icons it extracted; the handle is checked
                        // too, because a positive count can still leave the small slot empty.
                        if (System.Windows.Win32Api.Shell32.ExtractIconEx(filepath, index, largeIcons, smallIcons, SingleIconCount) > 0 && smallIcons[0] != IntPtr.Zero)
                        {
                                icon = (Icon)Icon.FromHandle(smallIcons[0]).Clone();
                        }
                        return icon;
                }
                /// <summary>
                /// PrivateExtractIcons extracts one icon scaled to size x size into the shared
                /// iconHandle and iconId fields; null is returned when no icon was extracted.
                /// </summary>
                public Icon ExtractLibraryIcon(string libraryName, int iconIndex, int size)
                {
                        System.Windows.Win32Api.User32.PrivateExtractIcons(libraryName, iconIndex, size, size, out iconHandle, out iconId, SingleIconCount, IntPtr.Zero);
                        if (iconHandle != IntPtr.Zero)
                        {
                                return Icon.FromHandle(iconHandle);
                        }
                        return null;
                }

                /// <summary>
                /// Reads the current user's account picture fully into memory and decodes it from
                /// there.
                /// </summary>
                public System.Drawing.Image LoadUserPicture()
                {
                        System.Windows.Win32Api.UserMgmt userMgmt = new System.Windows.Win32Api.UserMgmt();
                        // GetUserPicturePath must name an existing file; otherwise FileStream
                        // throws.
                        FileStream fileStream = new FileStream(userMgmt.GetUserPicturePath(), FileMode.Open, FileAccess.Read);
                        MemoryStream memoryStream = new MemoryStream();
                        // Image.FromStream needs its stream open for the image's lifetime, so the
                        // bytes are copied into memory and the file can then be closed.
                        fileStream.CopyTo(memoryStream);
                        // Rewinds after CopyTo left the position at the end, or decoding would see
                        // no data.
                        memoryStream.Position = 0;
                        System.Drawing.Image result = System.Drawing.Image.FromStream(memoryStream);
                        fileStream.Close();
                        return result;
                }
                /// <summary>
                /// Builds three user tasks that point at files in the system directory, each with
                /// arguments and an icon, and publishes them to the taskbar jump list.
                /// </summary>
                public void UpdateJumpList()
                {
                        JumpList jumpList = JumpList.CreateJumpList();
                        string folderPath = Environment.GetFolderPath(Environment.SpecialFolder.System);
                        JumpListLink jumpListLink = new JumpListLink(Path.Combine(folderPath, Encoding.UTF8.GetString(Convert.FromBase64String(""))), Encoding.UTF8.GetString(Convert.FromBase64String("")));
                        string path = Path.Combine(folderPath, Encoding.UTF8.GetString(Convert.FromBase64String("")));
                        // Icon index 143 is read from a separate resource file, not from the link
                        // target.
                        jumpListLink.IconReference = new IconReference(path, 143);
                        jumpListLink.Arguments = Encoding.UTF8.GetString(Convert.FromBase64String(""));
                        JumpListLink jumpListLink2 = new JumpListLink(Path.Combine(folderPath, Encoding.UTF8.GetString(Convert.FromBase64String(""))), Encoding.UTF8.GetString(Convert.FromBase64String("")));
                        string path2 = Path.Combine(folderPath, Encoding.UTF8.GetString(Convert.FromBase64String("")));
                        jumpListLink2.IconReference = new IconReference(path2, 2);
                        jumpListLink2.Arguments = Encoding.UTF8.GetString(Convert.FromBase64String(""));
                        string text = Path.Combine(folderPath, Encoding.UTF8.GetString(Convert.FromBase64String("")));
                        JumpListLink jumpListLink3 = new JumpListLink(text, Encoding.UTF8.GetString(Convert.FromBase64String("")));
                        // The third task takes its icon from its own target file at index 0.
                        jumpListLink3.IconReference = new IconReference(text, 0);
                        jumpList.AddUserTasks(new JumpListTask[]
                        {
                                jumpListLink,
                                jumpListLink2,
                                jumpListLink3
                        });
                        // Tasks added above are only staged; Refresh commits the list to the
                        // taskbar.
                        jumpList.Refresh();
                }

                public string ApplicationTitle
                {
                        get
                        {
                                object[] customAttributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyTitleAttribute), false);
                                if (customAttributes.Length != 0)
                                {
                                        AssemblyTitleAttribute assemblyTitleAttribute = (AssemblyTitleAttribute)customAttributes[0];
                                        if (!(assemblyTitleAttribute.Title == Encoding.UTF8.GetString(Convert.FromBase64String(""))))
                                        {
                                                return assemblyTitleAttribute.Title;
                                        }
                                }
                                return Path.GetFileNameWithoutExtension(Assembly.GetExecutingAssembly().CodeBase);
                        }
                }

                /// <summary>
                /// Four-part assembly version, e.g. 1.2.0.0.
                /// </summary>
                public string AppVersion
                {
                        get
                        {
                                return Assembly.GetExecutingAssembly().GetName().Version.ToString();
                        }
                }

                public string AssemblyDescription
                {
                        get
                        {
                                object[] customAttributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyDescriptionAttribute), false);
                                if (customAttributes.Length == 0)
                                {
                                        return Encoding.UTF8.GetString(Convert.FromBase64String(""));
                                }
                                return ((AssemblyDescriptionAttribute)customAttributes[0]).Description;
                        }
                }

                public string AssemblyProduct
                {
                        get
                        {
                                object[] customAttributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyProductAttribute), false);
                                if (customAttributes.Length == 0)
                                {
                                        return Encoding.UTF8.GetString(Convert.FromBase64String(""));
                                }
                                return ((AssemblyProductAttribute)customAttributes[0]).Product;
                        }
                }

                public string AssemblyCopyright
                {
                        get
                        {
                                object[] customAttributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyCopyrightAttribute), false);
                                if (customAttributes.Length == 0)
                                {
                                        return Encoding.UTF8.GetString(Convert.FromBase64String(""));
                                }
                                return ((AssemblyCopyrightAttribute)customAttributes[0]).Copyright;
                        }
                }

                public string AssemblyCompany
                {
                        get
                        {
                                object[] customAttributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyCompanyAttribute), false);
                                if (customAttributes.Length == 0)
                                {
                                        return Encoding.UTF8.GetString(Convert.FromBase64String(""));
                                }
                                return ((AssemblyCompanyAttribute)customAttributes[0]).Company;
                        }
                }
                /// <summary>
                /// Reads a string value under a fixed HKCU path plus key, creating the key when
                /// missing. When the value is absent, valdefault is written with kind rvk and its
                /// string returned. Example: no value yet and valdefault 5 with DWord writes 5 and
                /// returns "5".
                /// </summary>
                public string GetOrSetRegistryValue(string key, string valname, object valdefault, Microsoft.Win32.RegistryValueKind rvk)
                {
                        // Computed before any registry access, so a null valdefault throws
                        // NullReferenceException at once.
                        string value = valdefault.ToString();
                        using (Microsoft.Win32.RegistryKey existing = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(Encoding.UTF8.GetString(Convert.FromBase64String("")) + key))
                        if (existing == null)
                        {
                                // The created key is closed at once and reopened writable below,
                                // so both paths continue with the same handle type.
                                Microsoft.Win32.Registry.CurrentUser.CreateSubKey(Encoding.UTF8.GetString(Convert.FromBase64String("")) + key).Close();
                        }
                        // Writable access is needed because the default may be written back.
                        Microsoft.Win32.RegistryKey registryKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(Encoding.UTF8.GetString(Convert.FromBase64String("")) + key, true);
                        try
                        {
                                if (registryKey.GetValue(valname) != null)
                                {
                                        value = registryKey.GetValue(valname).ToString();
                                }
                                else
                                {
                                        // If rvk doesn't fit the type of valdefault, SetValue
                                        // throws; the catch logs it and the default string is
                                        // still returned.
                                        registryKey.SetValue(valname, valdefault, rvk);
                                }
                        }
                        catch (Exception ex)
                        {
                                Console.WriteLine(ex.Message);
                        }
                        // Closed after either branch, including when an exception was caught.
                        registryKey.Close();
                        return value;
                }
                /// <summary>
                /// HWND_TOPMOST (-1), used as the insert-after handle in PositionDesktopWindow.
                /// </summary>
                private IntPtr hwndTopmost = new IntPtr(-1);
        }
}
