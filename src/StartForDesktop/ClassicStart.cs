/*
 * Implements a borderless toolbar window that replaces the classic start menu, shown and hidden by
 * a low-level keyboard hook and kept hidden by setting Opacity to 0. On Load it reads the shutdown
 * setting from the registry, sizes and places itself beside the rectangle that DesktopShell
 * reports, and fills the Favorites drop-down from the user and common Start Menu folders. Button
 * and menu clicks are routed by their Tag strings to DesktopShell launchers, shutdown calls or
 * small settings windows. A 900 ms timer and the StartButton helper keep handling the start button
 * in the background while the window stays hidden.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.IO;
using System.Runtime.InteropServices;
using System.Security.Principal;
using System.Diagnostics;
using System.Threading;
using System.Windows.Win32Api;
using System.Windows.Forms;
using Microsoft.Win32;
using ShutDown8;

namespace StartForDesktop
{
	/// <summary>
	/// The window exists for the whole session: Load installs the keyboard hook, and hiding only
	/// sets Opacity to 0, so the form is never closed except through ExitStart.
	/// </summary>
	public class ClassicStart : Form
	{
		/// <summary>
		/// Only OpenStartMenuOptions creates and uses this Form1; its ltrackbarText control is
		/// moved out of it into frmStartMySettings.
		/// </summary>
		Form1 frmStart;
		/// <summary>
		/// Each OpenStartMenuOptions call overwrites this field, so b_Click closes only the most
		/// recently opened options window.
		/// </summary>
		Form frmStartMySettings;
		private const int WH_KEYBOARD_LL = 13;
		private const int WM_KEYDOWN = 0x0100;
		private const int WM_KEYUP = 0x0101;
		private const int WM_SYSKEYDOWN = 0x0104;
		/// <summary>
		/// Keeps the hook delegate referenced by the form, so the garbage collector cannot reclaim
		/// it while native code still calls it.
		/// </summary>
		private User32.KeyboardHook _proc;
		/// <summary>
		/// One shared helper for registry access, launching files and processes, icon extraction
		/// and the work-area rectangle used for placement.
		/// </summary>
		DesktopShell sfd = new DesktopShell();
		/// <summary>
		/// Only row 2 is filled in the code here: column 0 holds "main" and column 1 holds the
		/// stored shutdown mode.
		/// </summary>
		string[,] frmsstr = new string[5, 2];

    StartButton sb = new StartButton();
		/// <summary>
		/// Hook handle returned by SetHook in Load; HotkeysHandlerCallback passes it to
		/// CallNextHookEx, and it stays zero until Load has run.
		/// </summary>
		IntPtr ptrMyHook = IntPtr.Zero;
		/// <summary>
		/// Main form components
		/// </summary>
		private System.Windows.Forms.ToolStrip MyToolStrip;
		private System.Windows.Forms.ToolStripButton shellStatus;
		private System.Windows.Forms.ToolStripButton ShowShutDownMenu;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripButton Run;
		private System.Windows.Forms.ToolStripButton AboutComputer;
		private System.Windows.Forms.ToolStripMenuItem Accessories;
		private System.Windows.Forms.ToolStripMenuItem ControlPanel;
		private System.Windows.Forms.ToolStripDropDownButton AdministrativeTools;
		private System.Windows.Forms.ToolStripMenuItem Exit;
		private System.Windows.Forms.ToolStripDropDownButton AllPrograms;
		private System.Windows.Forms.ToolStripDropDownButton Favorites;
		private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem2;
		private System.Windows.Forms.ToolStripSeparator ToolStripSeparator1;
		private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem3;
		private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem4;
		private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem5;
		private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem6;
		private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem7;
		private System.Windows.Forms.ImageList ImageList1;
		private System.Windows.Forms.ToolStripMenuItem SetProperties;
		private System.Windows.Forms.PictureBox pictureBox1;
		/// <summary>
		/// Enabled in InitializeComponent with a 900 ms interval, so it starts ticking as soon as
		/// the form is built.
		/// </summary>
		private System.Windows.Forms.Timer SetTimer;
		private System.Windows.Forms.ToolStripButton ShowShutDownScreen;


		private System.ComponentModel.IContainer components;

		// Constructor
		public ClassicStart()
		{			
			InitializeComponent();
		}

		
		/// <summary>
		/// Define array values
		/// </summary>
		private void FrmsArrayDefine()
		{
			frmsstr[2, 0] = "main";
			// Reads the "MyComp" registry value; ShowShutDownMenu_Click later compares it with
			// exactly "HYBRID_SHUTDOWN", "SHUTDOWN" or "DIALOGBOX".
			frmsstr[2, 1] = sfd.GetOrSetRegistryValue(null, "MyComp", "", RegistryValueKind.String);

		}

		/// <summary>
		/// Shut down button click event. Shuts down, hybrid shuts down or shows the shutdown dialog,
		/// depending on the stored setting.
		/// </summary>
		private void ShowShutDownMenu_Click(object sender, EventArgs e)
		{
			OSShutdown os = new OSShutdown();
			// The value is read once in Load and cached, so a registry change takes effect only
			// after restart; any other string, including an empty one, makes the click do nothing.
			string a = frmsstr[2, 1];
			if (a == "HYBRID_SHUTDOWN") { os.LogOff(OSShutdown.ExitWindowsFlags.EWX_HYBRID_SHUTDOWN, OSShutdown.ShutdownReasonFlags.MajorOther); }
			else if (a == "SHUTDOWN") { os.LogOff(OSShutdown.ExitWindowsFlags.EWX_SHUTDOWN, OSShutdown.ShutdownReasonFlags.MajorOther); }
			else if (a == "DIALOGBOX") { ShutDown8.ShutdownDlg.ShowShutDownDialog(); }
		}


		/// <summary>
		/// This event handles button clicks on main menu items.
		/// </summary>
		private void btnItem_Click(object sender, EventArgs e)
		{

			// It handles toolstrip items..
			if (sender is ToolStripButton)
			{
				// Only items whose Tag is set in InitializeComponent are wired to this handler;
				// the buttons use "1" and "4", and the menu items use "2", "3" and "5" to "9".
				string tag = ((ToolStripButton)sender).Tag.ToString();
				switch (tag)
				{
					// Run
					case "1":
						// Shows the shell's Run dialog owned by this window, with its title and
						// prompt taken from the resources run and runline.
						Shell32.RunFileDialog(this.Handle, IntPtr.Zero, null, Properties.Resources.run, Properties.Resources.runline, Shell32.RunFileDialogFlags.None);
						break;
					case "4":
						sfd.StartFileWithShell(fttools.EnumerateConvert("/HIMyNMfQMfVSjVP2D78U1YUB7D9TUH9VQTT/PJE="));
						break;
				}
			}
			// If it's a strip menu item
			if (sender is ToolStripMenuItem)
			{
				// Both type checks run independently, but a sender is never both a ToolStripButton
				// and a ToolStripMenuItem, so only one switch handles it.
				string tag = ((ToolStripMenuItem)sender).Tag.ToString();
				switch (tag)
				{
					case "2":
						sfd.StartFileWithShell(fttools.EnumerateConvert("/HIMyNMfQMfVSjVP2D78U1YUB7D9TUH9VQTT/PJE="));
						break;
					case "3":
						sfd.StartProcess(fttools.EnumerateConvert("/HMTT/fJbSaWye2LJ0"), "");
						break;
					case "5":
						sfd.StartFileWithShell(fttools.EnumerateConvert("/HIMyNMf82LJ0YE314IJNPQID7V/Dm"));
						break;
					case "6":
						sfd.StartFileWithShell(fttools.EnumerateConvert("/HIMyNMfZU2L9ZM1I0TYbETR7DST92ICL8I/RWTO6okk"));
						break;
					case "7":
						sfd.StartFileWithShell(fttools.EnumerateConvert("/HIMyNMfNOVFM9JEbKVJ7TFI8DFMMm"));
						break;
					case "8":
						sfd.StartFileWithShell(fttools.EnumerateConvert("/HIMyNMfhRVbqBIKD2CbMX/AtYsIOs47T8FrLX"));
						break;
					case "9":
						sfd.StartFileWithShell("");
						break;
				}

			}
		}

		/// <summary>
		/// It just closes the window..
		/// </summary>
		private void ExitStart(object sender, EventArgs e)
		{
			// Exit application
			this.Close();
		}

		/// <summary>
		/// This opens the settings window..
		/// </summary>
		private void OpenSettingsForm(object sender, EventArgs e)
		{
			// Open Setting form.
			SettingsForm frmSetForm = new SettingsForm();
			frmSetForm.Show();
		}

		private void OpenStartMenuOptions(object sender, EventArgs e)
		{
      // Each call builds a fresh Form1 and a plain host form; the Form1 instance itself is never
      // shown.
      frmStart = new Form1();
      frmStartMySettings = new Form();
      // Reparenting moves the control out of frmStart into the 327 by 550 host form, where it is
      // docked at the top above the OK button.
      frmStart.ltrackbarText.Parent = frmStartMySettings;
      frmStartMySettings.Width = 327;
      frmStartMySettings.Height = 550;
      frmStart.ltrackbarText.Dock = DockStyle.Top;
      var b = new Button { Text = "OK", Parent = frmStartMySettings};
      b.Click += new EventHandler(b_Click);
      b.Dock = DockStyle.Bottom;
      frmStartMySettings.Show();

    }

    /// <summary>
    /// OK button handler for the options window; it closes the host form referenced by
    /// frmStartMySettings.
    /// </summary>
    void b_Click(object sender, EventArgs e)
    {
      frmStartMySettings.Close();
    }

    private void StartForDesktop_Load(object sender, EventArgs e)
		{
			// Define array strings
			FrmsArrayDefine();
			
			// Makes the form exactly as tall as the vertical toolstrip plus 2 pixels, and the flag
			// picture the same height, before SetMyLocation uses Height.
			this.Height = MyToolStrip.Height + 2;
			pictureBox1.Height = this.Height;
			SetMyLocation();
			PaintImages();
			// The window starts invisible; the hook callback toggles Opacity between 0 and a
			// visible value instead of calling Show or Hide.
			Opacity = 0;
			// Files lying directly in the Start Menu roots go into Favorites as flat items, with
			// their extension kept in the text.
			DirectoryInfo di = new DirectoryInfo(Environment.GetFolderPath(Environment.SpecialFolder.StartMenu));
			AddFilesToFavorites(di);
			DirectoryInfo di2 = new DirectoryInfo(Environment.GetFolderPath(Environment.SpecialFolder.CommonStartMenu));
			AddFilesToFavorites(di2);
			// The Programs trees are merged into the same Favorites list: files become flat items
			// and subfolders become nested submenus.
			PaintMenu(Environment.GetFolderPath(Environment.SpecialFolder.StartMenu) + "\\Programs");
			PaintMenu(Environment.GetFolderPath(Environment.SpecialFolder.CommonStartMenu) + "\\Programs");
			// Sorts only the top level of Favorites, case-insensitively by Text; submenu contents
			// keep their directory order. Exceptions from GetFiles or GetDirectories are not
			// caught in these calls and propagate out of Load.
			SortItems(Favorites.DropDown.Items);
			// The hook goes in last, after the menu is built, so the Win key cannot show a
			// half-filled window.
			ptrMyHook = SetHook(HotkeysHandler);
			sb.StartHandling();
		}

		/// <summary>
		/// Creates the delegate on first read and then returns the same cached instance, the one
		/// held in _proc.
		/// </summary>
		private User32.KeyboardHook HotkeysHandler
		{
			get
			{
				if (_proc == null)
				{
					_proc = HotkeysHandlerCallback;
				}

				return _proc;
			}


			set
			{
				_proc = value;
			}
		}

		/// <summary>
		/// Installs the low level keyboard hook for this process.
		/// </summary>
		private IntPtr SetHook(User32.KeyboardHook proc)
		{
			// The module handle of this process's main module, with thread id 0, makes
			// WH_KEYBOARD_LL apply to keyboard input across the desktop, not just to this thread.
			using (Process curProcess = Process.GetCurrentProcess())
			{
				using (ProcessModule curModule = curProcess.MainModule)
				{
					return User32.SetWindowsHookEx(WH_KEYBOARD_LL, proc, Kernel32.GetModuleHandle(curModule.ModuleName), 0);
				}
			}
		}

		/// <summary>
		/// Key Handler of this window... This is hooking for win keys to show window.... If Key is win
		/// then show or hide the window.
		/// </summary>
		private IntPtr HotkeysHandlerCallback(int nCode, IntPtr wParam, IntPtr lParam)
		{
			// Negative nCode values must be passed straight on; only key-down and system-key-down
			// messages whose first field in lParam equals 91 are handled.
			if (nCode >= 0)
				if (wParam == (IntPtr)WM_KEYDOWN | wParam == (IntPtr)WM_SYSKEYDOWN)
					if (Marshal.ReadInt32(lParam) == 91)
					{
						// Opacity 0 is the only hidden state; any other value is treated as shown,
						// so each matching key press flips the state.
						if (Opacity == 0)
						{
							// Show Window
							Opacity = 100;
							// Setting TopMost on and then off brings the window in front of others
							// without leaving it pinned above them.
							TopMost = true;
							TopMost = false;
						}
						else
						{
							// Hide window
							Opacity = 0;
							// Location is recomputed on every hide, so the next show uses the
							// current position of the reported rectangle.
							SetMyLocation();
						}
						// Returning a non-zero value swallows the key press, so other programs do
						// not see it while this window handles it.
						return (IntPtr)1;
					}

			// Every other event is passed down the hook chain unchanged.
			return User32.CallNextHookEx(ptrMyHook, nCode, wParam, lParam);
		}

		/// <summary>
		///  Win logoff
		/// </summary>
		private void LogoffToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Logoff
			OSShutdown os = new OSShutdown();
			// Logs off with the MajorOther reason flag; the same OSShutdown wrapper serves the
			// shutdown button.
			os.LogOff(OSShutdown.ExitWindowsFlags.EWX_LOGOFF, OSShutdown.ShutdownReasonFlags.MajorOther);
		}

		/// <summary>
		/// This handles moving window to location..
		/// </summary>
		private void SetMyLocation()
		{
			// Set location of window
      sb.CheckStartButton();
			// Places the form against the rectangle from GetTaskbarWorkArea, chosen by its edges;
			// example: Left 0, Top 0, 1920 by 40 is wider than tall, so Top becomes 40 and the
			// form sits just below it.
			if (sfd.GetTaskbarWorkArea().Left == 0)
			{
				Left = sfd.GetTaskbarWorkArea().Left;
				if (sfd.GetTaskbarWorkArea().Top == 0)
				{
					// Example for the tall case: Left 0, Top 0, 40 by 1040 gives Top 0 and Left
					// 40, which puts the form at the right edge of the rectangle.
					if (sfd.GetTaskbarWorkArea().Width > sfd.GetTaskbarWorkArea().Height)
						Top = sfd.GetTaskbarWorkArea().Height;
					else
					{
						Top = 0;
						Left = sfd.GetTaskbarWorkArea().Width;
					}
				}
				else
					Top = Screen.PrimaryScreen.WorkingArea.Height - Height;

			}
			else
			{
				// A rectangle whose Top equals the primary working-area height puts the form at
				// the bottom, with Top equal to working-area height minus form height, aligned
				// with the rectangle's Left.
				if (sfd.GetTaskbarWorkArea().Top == Screen.PrimaryScreen.WorkingArea.Height)
				{
					Top = Screen.PrimaryScreen.WorkingArea.Height - Height;
					Left = sfd.GetTaskbarWorkArea().Left;

				}
				else
				{
					if (sfd.GetTaskbarWorkArea().Top == 0)
					{

						if (sfd.GetTaskbarWorkArea().Width > sfd.GetTaskbarWorkArea().Height)
						{
							Top = sfd.GetTaskbarWorkArea().Height;
							Left = sfd.GetTaskbarWorkArea().Left;
						}
						else
						{
							// A tall rectangle starting left of the working-area width puts the
							// form at its right edge; otherwise the form goes Width pixels left of
							// the rectangle's Left.
							if (sfd.GetTaskbarWorkArea().Width < sfd.GetTaskbarWorkArea().Height & sfd.GetTaskbarWorkArea().Left < Screen.PrimaryScreen.WorkingArea.Width)
							{
								Top = 0;
								Left = sfd.GetTaskbarWorkArea().Left + sfd.GetTaskbarWorkArea().Width;
							}
							else
							{
								Top = 0;
								Left = sfd.GetTaskbarWorkArea().Left - Width;
							}
						}

					}
					else
					{
						// Fallback for any rectangle not starting at Left 0 or Top 0 and not at
						// the bottom: top-right corner of the primary working area.
						Left = Screen.PrimaryScreen.WorkingArea.Width - Width;
						Top = 0;
					}
				}
			}
		}

		/// <summary>
		/// This method just opens files what clicked
		/// </summary>
		private void AllPrograms_Click(object sender, EventArgs e)
		{

			// Every file item stores its full path in Tag, and this handler hands that path to the
			// shell; folder items are not wired here.
			if (sender is ToolStripMenuItem)
			{
				ToolStripMenuItem item = (ToolStripMenuItem)sender;
				sfd.StartFileWithShell(item.Tag.ToString());
			}

		}

		/// <summary>
		/// This method calls AddFolderToFavorites
		/// </summary>
		private void PaintMenu(string path)
		{
			// Create frm start tabmenu
			DirectoryInfo di2 = new DirectoryInfo(path);
			// Builds the menu for the given folder through AddFolderToFavorites.
			AddFolderToFavorites(di2);

		}


		/// <summary>
		/// Directory for strip menu
		/// </summary>
		private void AddFilesToFavorites(DirectoryInfo directory)
		{
			// Reaqluire directorys and files
			foreach (FileInfo file in directory.GetFiles())
			{
				// If file name is not desktop.ini
				if (file.Name.ToLower() != "desktop.ini")
				{
					// The associated icon is turned into a bitmap and the Icon is disposed right
					// away, since the menu item keeps only the bitmap.
					var i = Icon.ExtractAssociatedIcon(file.FullName);
					ToolStripMenuItem item = new ToolStripMenuItem();
					item.Text = file.Name;
					item.Tag = file.FullName;
					item.Image = i.ToBitmap();
					i.Dispose();
					item.ToolTipText = item.Tag.ToString();
					item.Click += new EventHandler(AllPrograms_Click);
					Favorites.DropDownItems.Add(item);
				}
			}
		}

		/// <summary>
		/// Adds Directories and files on Programs context menu.
		/// </summary>
		private void AddFolderToFavorites(DirectoryInfo directory)
		{
			// This item never receives children in the code here, so the HasDropDownItems check
			// below never adds it.
			ToolStripMenuItem menuitemRecursion = new ToolStripMenuItem(directory.Name);
			foreach (FileInfo file in directory.GetFiles())
			{
				// SKIP
				if (file.Name.ToLower() != "desktop.ini")
				{
					var i = Icon.ExtractAssociatedIcon(file.FullName);
					ToolStripMenuItem item = new ToolStripMenuItem();
					// Unlike AddFilesToFavorites, the text drops the extension, so "Notes.lnk"
					// shows as "Notes".
					item.Text = Path.GetFileNameWithoutExtension(file.FullName);
					item.Tag = file.FullName;
					item.Image = i.ToBitmap();
					i.Dispose();
					item.ToolTipText = item.Tag.ToString();
					item.Click += new EventHandler(AllPrograms_Click);
					// Add files to menu items
					Favorites.DropDownItems.Add(item);

				}
			}
			// Create dirs
			foreach (DirectoryInfo dir in directory.GetDirectories())
			{
				// create directory with main directory name so we can get cool strip menu items... recursion methods help to use it
				Favorites.DropDownItems.Add(CreateDirectoryItem(dir));
			}
			// Leave out the folder's own item while it holds no entries
			if (menuitemRecursion.HasDropDownItems)
			{
				// This will create submenu folder
				Favorites.DropDownItems.Add(menuitemRecursion);
			}
		}
		/// <summary>
		/// Creates sub directories on programs context menus
		/// </summary>
		/// <param name="directory"></param>
		/// <returns></returns>
		private ToolStripMenuItem CreateDirectoryItem(DirectoryInfo directory)
		{
			ToolStripMenuItem item2 = new ToolStripMenuItem(directory.Name);
			// Every folder item gets the same icon, index 3 from the system shell32.dll.
			Icon ic = sfd.ExtractIconFromFile(Environment.SystemDirectory + "\\shell32.dll", 3);
			item2.Text = directory.Name;
			// An empty Tag marks a folder; the tooltip copies it, so folders show no path.
			item2.Tag = ("");
      item2.ToolTipText = item2.Tag.ToString();
			item2.Image = ic.ToBitmap();
			ic.Dispose();
			// File Count looper
			foreach (FileInfo file in directory.GetFiles())
			{
				if (file.Name.ToLower() != "desktop.ini")
				{
					var i = Icon.ExtractAssociatedIcon(file.FullName);
					ToolStripMenuItem item = new ToolStripMenuItem();
					item.Text = Path.GetFileNameWithoutExtension(file.FullName);
					item.Tag = file.FullName;
					item.ToolTipText = item.Tag.ToString();
					item.Image = i.ToBitmap();
					i.Dispose();
					item.Click += new EventHandler(AllPrograms_Click);
					item2.DropDownItems.Add(item);
				}
			}
			// Create dirs
			foreach (DirectoryInfo dir in directory.GetDirectories())
			{
				// Recursion follows the real directory depth; each level lists its files first and
				// then its subfolders, in the order GetFiles and GetDirectories return them.
				item2.DropDownItems.Add(CreateDirectoryItem(dir));
			}
			return item2;
		}

		/// <summary>
		/// Do ToolstripMenuItem Organizing with C#
		/// </summary>
		/// <param name="coll"></param>
		private void SortItems(ToolStripItemCollection coll)
		{
			// Organize toolstripitems because searched directories not in order A - And so on.. so we have to organize this.
			// To do this, write some codes from 
			// http://www.codeproject.com/Articles/20633/C-Sorted-Items-in-ToolStrip-Control - and retouch it

			ArrayList list = new ArrayList(coll);
			// The collection is copied, cleared and refilled, because ToolStripItemCollection has
			// no in-place sort; the loop casts each item to ToolStripMenuItem.
			list.Sort(new ToolStripItemComparer());
			coll.Clear();
			foreach (ToolStripMenuItem item in list)
			{
				coll.Add(item);
			}
		}

		/// <summary>
		/// Same copy, sort and refill as SortItems, but with ToolStripItemComparer2.
		/// </summary>
		private void SetToolStripItems(ToolStripItemCollection coll)
		{
			ArrayList list = new ArrayList(coll);
			list.Sort(new ToolStripItemComparer2());
			coll.Clear();
			foreach (ToolStripMenuItem item in list)
			{
				coll.Add(item);
			}
		}
		/// <summary>
		/// This class gives ordering method to SortItems..
		/// </summary>
		private class ToolStripItemComparer : IComparer
		{
			/// <summary>
			/// Sort exxported mned by alphabetically
			/// </summary>
			/// <param name="x"></param>
			/// <param name="y"></param>
			/// <returns></returns>
			public int Compare(object x, object y)
			{
				ToolStripMenuItem item1 = x as ToolStripMenuItem;
				ToolStripMenuItem item2 = y as ToolStripMenuItem;
				// The true argument makes the order ignore case, so "apps" and "Apps" compare as
				// equal.
				return string.Compare(item1.Text, item2.Text, true);
			}
		}

		/// <summary>
		/// Another class for sorting ordering
		/// </summary>
		private class ToolStripItemComparer2 : IComparer
		{

			/// <summary>
			/// Directory with sort. Directories should be placed top of the menu
			/// </summary>
			/// <param name="x"></param>
			/// <param name="y"></param>
			/// <returns></returns>
			public int Compare(object x, object y)
			{
				ToolStripMenuItem item1 = x as ToolStripMenuItem;
				ToolStripMenuItem item2 = y as ToolStripMenuItem;

        // An item tagged "Dir" always compares as greater than the other item; all other pairs
        // fall back to case-insensitive Text order.
        if (item1.Tag.ToString() == "Dir")
        {
          return 500;
        }                
        else
        {
          return string.Compare(item1.Text, item2.Text, true);
        }
			}
		}

		/// <summary>
		/// Paint menu items
		/// </summary>
		private void PaintImages()
		{
			// Paint images on menu items..
			ShowShutDownMenu.Image = sfd.ExtractLibraryIcon(Environment.SystemDirectory + "\\shell32.dll", 27, 24).ToBitmap();
			ShowShutDownScreen.Image = sfd.ExtractLibraryIcon(Environment.SystemDirectory + "\\shell32.dll", 44, 24).ToBitmap();
			ControlPanel.Image = sfd.ExtractLibraryIcon(Environment.SystemDirectory + "\\shell32.dll", 22, 24).ToBitmap();
			AdministrativeTools.Image = sfd.ExtractLibraryIcon(Environment.SystemDirectory + "\\shell32.dll", 22, 24).ToBitmap();
			Run.Image = sfd.ExtractLibraryIcon(Environment.SystemDirectory + "\\shell32.dll", 95, 24).ToBitmap();
			SetProperties.Image = sfd.ExtractLibraryIcon(Environment.SystemDirectory + "\\shell32.dll", 286, 24).ToBitmap();
			AboutComputer.Image = sfd.ExtractLibraryIcon(Environment.SystemDirectory + "\\shell32.dll", 175, 24).ToBitmap();
			AllPrograms.Image = sfd.ExtractLibraryIcon(Environment.SystemDirectory + "\\shell32.dll", 202, 24).ToBitmap();
			Exit.Image = sfd.ExtractLibraryIcon(Environment.SystemDirectory + "\\shell32.dll", 202, 24).ToBitmap();
			Favorites.Image = sfd.ExtractLibraryIcon(Environment.SystemDirectory + "\\shell32.dll", 19, 24).ToBitmap();
			Accessories.Image = sfd.ExtractLibraryIcon(Environment.SystemDirectory + "\\shell32.dll", 127, 24).ToBitmap();
			ToolStripMenuItem5.Image = sfd.ExtractLibraryIcon(Environment.SystemDirectory + "\\shell32.dll", 126, 24).ToBitmap();
			ToolStripMenuItem6.Image = sfd.ExtractLibraryIcon(Environment.SystemDirectory + "\\shell32.dll", 129, 24).ToBitmap();
			ToolStripMenuItem7.Image = sfd.ExtractLibraryIcon(Environment.SystemDirectory + "\\shell32.dll", 128, 24).ToBitmap();
			shellStatus.Image = sfd.ExtractLibraryIcon(Environment.SystemDirectory + "\\shell32.dll", 55, 24).ToBitmap();
		}

		private void SetTimer_Tick(object sender, EventArgs e)
		{
      // Each tick starts a new thread running sb.HookStartButton, so the UI thread is not blocked
      // by that work.
      Thread t = new Thread(sb.HookStartButton);
      t.Start();
		}

		private void ClassicStart_Deactivate(object sender, EventArgs e)
		{
			
      // Losing focus hides the window in the same way as the hook does, but does not recompute its
      // location.
      Opacity = 0;
			
		}

		private void shellStatus_Click(object sender, EventArgs e)
		{

      // Sends a chord: RWin down, F down and up, then RWin up, with keys released in reverse order
      // of pressing.
      sb.PressKey(Keys.RWin);

      sb.PressKey(Keys.F);
      sb.ReleaseKey(Keys.F);
      sb.ReleaseKey(Keys.RWin);

    }

		protected override void Dispose(bool disposing)
		{
			// Releases the timer and image list registered in components; the keyboard hook is not
			// removed here.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// Designer-built layout; the Tag strings assigned here are the keys that btnItem_Click
		/// switches on, and Favorites starts empty until Load fills it.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ClassicStart));
			this.MyToolStrip = new System.Windows.Forms.ToolStrip();
			this.ShowShutDownMenu = new System.Windows.Forms.ToolStripButton();
			this.ShowShutDownScreen = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.Run = new System.Windows.Forms.ToolStripButton();
			this.shellStatus = new System.Windows.Forms.ToolStripButton();
			this.AdministrativeTools = new System.Windows.Forms.ToolStripDropDownButton();
			this.ControlPanel = new System.Windows.Forms.ToolStripMenuItem();
			this.SetProperties = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
			this.AboutComputer = new System.Windows.Forms.ToolStripButton();
			this.AllPrograms = new System.Windows.Forms.ToolStripDropDownButton();
			this.ToolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItem6 = new System.Windows.Forms.ToolStripMenuItem();
			this.Accessories = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItem7 = new System.Windows.Forms.ToolStripMenuItem();
			this.Exit = new System.Windows.Forms.ToolStripMenuItem();
			this.Favorites = new System.Windows.Forms.ToolStripDropDownButton();
			this.ImageList1 = new System.Windows.Forms.ImageList(this.components);
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.SetTimer = new System.Windows.Forms.Timer(this.components);
			this.MyToolStrip.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// MyToolStrip
			// 
			resources.ApplyResources(this.MyToolStrip, "MyToolStrip");
			this.MyToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.MyToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ShowShutDownMenu,
            this.ShowShutDownScreen,
            this.toolStripSeparator1,
            this.Run,
            this.shellStatus,
            this.AdministrativeTools,
            this.AboutComputer,
            this.AllPrograms,
            this.Favorites});
			this.MyToolStrip.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.VerticalStackWithOverflow;
			this.MyToolStrip.Name = "MyToolStrip";
			this.MyToolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
			// 
			// ShowShutDownMenu
			// 
			this.ShowShutDownMenu.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			resources.ApplyResources(this.ShowShutDownMenu, "ShowShutDownMenu");
			this.ShowShutDownMenu.Name = "ShowShutDownMenu";
			this.ShowShutDownMenu.Tag = "Exit";
			this.ShowShutDownMenu.Click += new System.EventHandler(this.ShowShutDownMenu_Click);
			// 
			// ShowShutDownScreen
			// 
			this.ShowShutDownScreen.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			resources.ApplyResources(this.ShowShutDownScreen, "ShowShutDownScreen");
			this.ShowShutDownScreen.Name = "ShowShutDownScreen";
			this.ShowShutDownScreen.Click += new System.EventHandler(this.LogoffToolStripMenuItem_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			// 
			// Run
			// 
			this.Run.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			resources.ApplyResources(this.Run, "Run");
			this.Run.Name = "Run";
			this.Run.Tag = "1";
			this.Run.Click += new System.EventHandler(this.btnItem_Click);
			// 
			// shellStatus
			// 
			this.shellStatus.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			resources.ApplyResources(this.shellStatus, "shellStatus");
			this.shellStatus.Name = "shellStatus";
			this.shellStatus.Click += new System.EventHandler(this.shellStatus_Click);
			// 
			// AdministrativeTools
			// 
			this.AdministrativeTools.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			resources.ApplyResources(this.AdministrativeTools, "AdministrativeTools");
			this.AdministrativeTools.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ControlPanel,
            this.SetProperties,
            this.ToolStripSeparator1,
            this.ToolStripMenuItem1,
            this.ToolStripMenuItem2,
            this.ToolStripMenuItem3,
            this.ToolStripMenuItem4});
			this.AdministrativeTools.Name = "AdministrativeTools";
			// 
			// ControlPanel
			// 
			this.ControlPanel.Name = "ControlPanel";
			resources.ApplyResources(this.ControlPanel, "ControlPanel");
			this.ControlPanel.Tag = "2";
			this.ControlPanel.Click += new System.EventHandler(this.btnItem_Click);
			// 
			// SetProperties
			// 
			this.SetProperties.Name = "SetProperties";
			resources.ApplyResources(this.SetProperties, "SetProperties");
			this.SetProperties.Tag = "3";
			this.SetProperties.Click += new System.EventHandler(this.btnItem_Click);
			// 
			// ToolStripSeparator1
			// 
			this.ToolStripSeparator1.Name = "ToolStripSeparator1";
			resources.ApplyResources(this.ToolStripSeparator1, "ToolStripSeparator1");
			// 
			// ToolStripMenuItem1
			// 
			resources.ApplyResources(this.ToolStripMenuItem1, "ToolStripMenuItem1");
			this.ToolStripMenuItem1.Name = "ToolStripMenuItem1";
			// 
			// ToolStripMenuItem2
			// 
			this.ToolStripMenuItem2.Name = "ToolStripMenuItem2";
			resources.ApplyResources(this.ToolStripMenuItem2, "ToolStripMenuItem2");
			this.ToolStripMenuItem2.Click += new System.EventHandler(this.OpenSettingsForm);
			// 
			// ToolStripMenuItem3
			// 
			this.ToolStripMenuItem3.Name = "ToolStripMenuItem3";
			resources.ApplyResources(this.ToolStripMenuItem3, "ToolStripMenuItem3");
			this.ToolStripMenuItem3.Click += new System.EventHandler(this.OpenStartMenuOptions);
			// 
			// ToolStripMenuItem4
			// 
			this.ToolStripMenuItem4.Name = "ToolStripMenuItem4";
			resources.ApplyResources(this.ToolStripMenuItem4, "ToolStripMenuItem4");
			this.ToolStripMenuItem4.Click += new System.EventHandler(this.ExitStart);
			// 
			// AboutComputer
			// 
			this.AboutComputer.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			resources.ApplyResources(this.AboutComputer, "AboutComputer");
			this.AboutComputer.Name = "AboutComputer";
			this.AboutComputer.Tag = "4";
			this.AboutComputer.Click += new System.EventHandler(this.btnItem_Click);
			// 
			// AllPrograms
			// 
			this.AllPrograms.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			resources.ApplyResources(this.AllPrograms, "AllPrograms");
			this.AllPrograms.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItem5,
            this.ToolStripMenuItem6,
            this.Accessories,
            this.ToolStripMenuItem7,
            this.Exit});
			this.AllPrograms.Name = "AllPrograms";
			// 
			// ToolStripMenuItem5
			// 
			this.ToolStripMenuItem5.Name = "ToolStripMenuItem5";
			resources.ApplyResources(this.ToolStripMenuItem5, "ToolStripMenuItem5");
			this.ToolStripMenuItem5.Tag = "5";
			this.ToolStripMenuItem5.Click += new System.EventHandler(this.btnItem_Click);
			// 
			// ToolStripMenuItem6
			// 
			this.ToolStripMenuItem6.Name = "ToolStripMenuItem6";
			resources.ApplyResources(this.ToolStripMenuItem6, "ToolStripMenuItem6");
			this.ToolStripMenuItem6.Tag = "6";
			this.ToolStripMenuItem6.Click += new System.EventHandler(this.btnItem_Click);
			// 
			// Accessories
			// 
			this.Accessories.Name = "Accessories";
			resources.ApplyResources(this.Accessories, "Accessories");
			this.Accessories.Tag = "7";
			this.Accessories.Click += new System.EventHandler(this.btnItem_Click);
			// 
			// ToolStripMenuItem7
			// 
			this.ToolStripMenuItem7.Name = "ToolStripMenuItem7";
			resources.ApplyResources(this.ToolStripMenuItem7, "ToolStripMenuItem7");
			this.ToolStripMenuItem7.Tag = "9";
			this.ToolStripMenuItem7.Click += new System.EventHandler(this.btnItem_Click);
			// 
			// Exit
			// 
			this.Exit.Name = "Exit";
			resources.ApplyResources(this.Exit, "Exit");
			this.Exit.Tag = "8";
			this.Exit.Click += new System.EventHandler(this.btnItem_Click);
			// 
			// Favorites
			// 
			this.Favorites.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			resources.ApplyResources(this.Favorites, "Favorites");
			this.Favorites.MergeAction = System.Windows.Forms.MergeAction.Insert;
			this.Favorites.Name = "Favorites";
			// 
			// ImageList1
			// 
			this.ImageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			resources.ApplyResources(this.ImageList1, "ImageList1");
			this.ImageList1.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// pictureBox1
			// 
			resources.ApplyResources(this.pictureBox1, "pictureBox1");
			this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
			this.pictureBox1.BackgroundImage = global::StartForDesktop.Properties.Resources.Flag;
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.TabStop = false;
			// 
			// SetTimer
			// 
			this.SetTimer.Enabled = true;
			this.SetTimer.Interval = 900;
			this.SetTimer.Tick += new System.EventHandler(this.SetTimer_Tick);
			// 
			// ClassicStart
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Black;
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.MyToolStrip);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "ClassicStart";
			this.ShowInTaskbar = false;
			this.Deactivate += new System.EventHandler(this.ClassicStart_Deactivate);
			this.Load += new System.EventHandler(this.StartForDesktop_Load);
			this.MyToolStrip.ResumeLayout(false);
			this.MyToolStrip.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
