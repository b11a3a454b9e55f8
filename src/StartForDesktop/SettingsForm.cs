/*
 * Backs a settings dialog that mirrors several registry values and scheduled tasks into combo
 * boxes and check boxes, and writes the user's choices back. ReadSetting fills the setting table.
 * ActivateSetting turns that table, plus task and registry lookups, into control states.
 * SaveSetting writes the control states through ChangeKey, direct registry calls and external
 * processes, then calls ActivateSetting so the controls show the stored state again.
 * ActivateSetting runs on form load, when the panel's visibility or parent changes, and after
 * every save; OK saves and then closes. Many names and values are kept as Base64 text and decoded
 * as UTF-8 where they are used.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;
using ShutDown8;
using Microsoft.Win32.TaskScheduler;
using System.Resources;

namespace StartForDesktop
{
    public partial class SettingsForm : Form
    {
        /// <summary>
        /// Shared by ReadSetting and SaveSetting for the GetOrSetRegistryValue and
        /// PositionDesktopWindow calls; one instance lives as long as the form.
        /// </summary>
        DesktopShell sf = new DesktopShell();
        /// <summary>
        /// Five rows, one for each setting read in ReadSetting; column 0 holds a decoded name and
        /// column 1 holds the value read, as text.
        /// </summary>
        string[,] setting = new string[5, 3];

        public SettingsForm()
        {
            // InitializeComponent wires Load and the panel's visibility and parent changes to
            // handlers that call ActivateSetting, so the controls are filled from storage as the
            // form appears.
            InitializeComponent();

        }

        /// <summary>
        /// Fills rows 0 to 4 of setting, each from one sf.GetOrSetRegistryValue call that passes
        /// null, two decoded strings and a value kind. The row order is fixed and ActivateSetting
        /// relies on it: row 0 drives cmbOpenStore, row 1 boxOpenStoreOnCollection, row 2
        /// checkHideRecyclebin, row 3 checkRemoveril and row 4 checkHideRecycleBinOnDesktop.
        /// </summary>
        void ReadSetting()
        {


            setting[0, 0] = Encoding.UTF8.GetString(Convert.FromBase64String("R3Jvd01vdmV2aWV3QWN0aXZhdGU="));
            setting[0, 1] = sf.GetOrSetRegistryValue(null, Encoding.UTF8.GetString(Convert.FromBase64String("U09GVFdBUkVcVGhlU2tpbm5lZEh1YlxTMVVJXEV4cGxvcmVyUm9vdA==")), Encoding.UTF8.GetString(Convert.FromBase64String("MA==")), RegistryValueKind.DWord);

            setting[1, 0] = Encoding.UTF8.GetString(Convert.FromBase64String("U3RhcnRTaG93T25DbGllbnRJbnN0YWxs"));
            setting[1, 1] = sf.GetOrSetRegistryValue(null, Encoding.UTF8.GetString(Convert.FromBase64String("U09GVFdBUkVcTWljcm9zb2Z0XFdpbmRvd3NcQ3VycmVudFZlcnNpb25cRXhwbG9yZXJcRnVsbFVwZGF0ZVVJ")), Encoding.UTF8.GetString(Convert.FromBase64String("MQ==")), RegistryValueKind.DWord);


            setting[2, 0] = Encoding.UTF8.GetString(Convert.FromBase64String("Tm9SZWN2eWNsZUJpbkNoZWNrYm94"));
            setting[2, 1] = sf.GetOrSetRegistryValue(null, Encoding.UTF8.GetString(Convert.FromBase64String("U09GVFdBUkVcVGhlU2tpbm5lZEh1YlxTMVVJXEV4cGxvcmVyRm9sZGVyc1xTaGVsbEVuZG9yc2VtZW50c1xTMVVJX1JlY3ljbGVCaW5fTm9SZWN5Y2xlQmluQ2hlY2tib3g=")), Encoding.UTF8.GetString(Convert.FromBase64String("Tm9SZWN5Y2xlQmluQ2hlY2tib3g=")), RegistryValueKind.String);

            setting[3, 0] = Encoding.UTF8.GetString(Convert.FromBase64String("UmVjeWNsZUJpbkRlbGV0ZSBzaG93bg=="));
            setting[3, 1] = sf.GetOrSetRegistryValue(null, Encoding.UTF8.GetString(Convert.FromBase64String("U09GVFdBUkVcVGhlU2tpbm5lZEh1YlxTMVVJXEV4cGxvcmVyUm9vdE5hbWVzcGFjZURlbGV0ZUV4Y2x1c2lvbkxpc3Q=")), Encoding.UTF8.GetString(Convert.FromBase64String("Mw==")), RegistryValueKind.DWord);

            setting[4, 0] = Encoding.UTF8.GetString(Convert.FromBase64String("UmVjeWNsZUJpbkdyYXkgc2hvd24="));
            setting[4, 1] = sf.GetOrSetRegistryValue(null, Encoding.UTF8.GetString(Convert.FromBase64String("U09GVFdBUkVcTWljcm9zb2Z0XFdpbmRvd3NcQ3VycmVudFZlcnNpb25cUG9saWNpZXNcRXhwbG9yZXI=")), Encoding.UTF8.GetString(Convert.FromBase64String("NQ==")), RegistryValueKind.DWord);

        }


        /// <summary>
        /// Rereads the table and sets each control from it. A stored value outside the listed cases
        /// falls to default and leaves that control's current selection untouched, so on first load
        /// such a combo stays at SelectedIndex -1. Changing cmbOpenStore.SelectedIndex here raises
        /// cmbOpenStore_SelectedIndexChanged, which keeps btnMetroSettings in step with the loaded
        /// value.
        /// </summary>
        void ActivateSetting()
        {
            ReadSetting();


            // OpenStoreOnDekstop

            string rvalueVal = setting[0, 1];

            switch (rvalueVal)
            {
                case "0":

                    cmbOpenStore.SelectedIndex = 0;
                    break;

                case "1":
                    cmbOpenStore.SelectedIndex = 1;

                    break;
                default:

                    break;
            }

            //OpentoStore Access collection over Network
            if (setting[1, 1] == "1")
                boxOpenStoreOnCollection.Checked = true;
            else
                boxOpenStoreOnCollection.Checked = false; ;

            //Hide Recyclebin
            rvalueVal = setting[2, 1];

            // This mapping is not in list order: a read of "1" selects index 0 and "0" selects
            // index 2, while the first case selects index 1, unlike the other combos, where value
            // and index match.
            switch (rvalueVal)
            {
                case "":
                    checkHideRecyclebin.SelectedIndex = 1;
                    break;

                case "1":
                    checkHideRecyclebin.SelectedIndex = 0;
                    break;
                case "0":
                    checkHideRecyclebin.SelectedIndex = 2;
                    break;
                default:

                    break;
            }

            //Remove  Trash in Context Menu
            rvalueVal = setting[3, 1];

            // Stored values "0" to "3" select the index with the same number, which matches
            // SaveSetting, where index n is written as DWord n under the name also held in
            // setting[3,0].
            switch (rvalueVal)
            {
                case "0":
                    checkRemoveril.SelectedIndex = 0;
                    break;

                case "1":
                    checkRemoveril.SelectedIndex = 1;
                    break;
                case "2":
                    checkRemoveril.SelectedIndex = 2;
                    break;
                case "3":
                    checkRemoveril.SelectedIndex = 3;
                    break;
                default:

                    break;
            }

            //OpentoStore Access collection over Network
            if (setting[1, 1] == "1")
                boxOpenStoreOnCollection.Checked = true;
            else
                boxOpenStoreOnCollection.Checked = false;


            //Remove Icon from Recyclebin on Desktop
            rvalueVal = setting[4, 1];

            // Same one-to-one mapping for "0" to "5"; SaveSetting writes index n as DWord n under
            // the name also held in setting[4,0].
            switch (rvalueVal)
            {
                case "0":
                    checkHideRecycleBinOnDesktop.SelectedIndex = 0;
                    break;

                case "1":
                    checkHideRecycleBinOnDesktop.SelectedIndex = 1;
                    break;
                case "2":
                    checkHideRecycleBinOnDesktop.SelectedIndex = 2;
                    break;
                case "3":
                    checkHideRecycleBinOnDesktop.SelectedIndex = 3;
                    break;
                case "4":
                    checkHideRecycleBinOnDesktop.SelectedIndex = 4;
                    break;

                case "5":
                    checkHideRecycleBinOnDesktop.SelectedIndex = 5;
                    break;
                default:
                    break;
            }


            //GetStart Keys of all Plattforms

            if (Environment.OSVersion.Version.Major == 6 && Environment.OSVersion.Version.Minor == 2)
            {
                // On OS version 6.2, chshowStart reflects whether a task with this decoded name
                // exists; on every other version it comes from a value in the ImmersiveShell key
                // below.
                using (TaskService taskService = new TaskService())
                {
                    if (taskService.FindTask(Encoding.UTF8.GetString(Convert.FromBase64String("U3RhcnQgRm9yIERlc2t0b3AgQWNjZXNz")), true) != null)
                        chshowStart.Checked = true;
                    else
                        chshowStart.Checked = false;
                }
            }

            else
            {

                // If the subkey is absent, key is null and the GetValue call inside the try
                // throws, so the catch shows an error box and chshowStart keeps its previous
                // state.
                using (RegistryKey key = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Explorer\ImmersiveShell"))
                {
                    try
                    {
                        if (key.GetValue(Encoding.UTF8.GetString(Convert.FromBase64String("VXNlRG1lbVRhc2tJc29sYXRpb24="))) != null)
                        {
                            // The value is unboxed to int, so a value stored with any other type
                            // throws InvalidCastException and also ends in the message box; only 0
                            // checks the box.
                            if ((int)key.GetValue(Encoding.UTF8.GetString(Convert.FromBase64String("VXNlRG1lbVRhc2tJc29sYXRpb24="))) == 0)
                                chshowStart.Checked = true;
                            else
                                chshowStart.Checked = false;
                        }
                        else
                            chshowStart.Checked = false;
                    }
                    catch (Exception x)
                    {

                        // The decoded text is the message body and the exception's message is used
                        // as the caption.
                        MessageBox.Show(Encoding.UTF8.GetString(Convert.FromBase64String("QSB2ZXJ5IHN0cmFuZ2UgRXJyb3IgaGFzIG9jY3VyZWQgaW4gdGhlIFJlZ2lzdHJ5IEtleSwKUGxlYXNlIGRvbsK0dCBMb2cgb3V0IGFuZCBpbiBhZ2Fpbi4=")), x.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }

            //GetStart Key for Taskschedulder

            using (TaskService taskService = new TaskService())
            {
                // chShowMetroStart reflects whether a task with this decoded name exists;
                // SaveSetting looks up the same encoded name before it starts any process for that
                // task.
                if (taskService.FindTask(Encoding.UTF8.GetString(Convert.FromBase64String("U3RhcnQgRm9yIERlc2t0b3A=")), true) != null)
                    chShowMetroStart.Checked = true;

                else
                    chShowMetroStart.Checked = false;

            }
        }

        /// <summary>
        /// Writes every control back in a fixed order: the paired check boxes, then the scheduled
        /// tasks, then the version 6.3 registry value, and finally the combo and box values through
        /// ChangeKey, ending with ActivateSetting to reload the controls. Each external step uses
        /// Process.Start, which returns without waiting for the process to end, so the reload can
        /// run before those processes finish and still show the earlier state.
        /// </summary>
        void SaveSetting()
        {
            //Save the Setting in the TaskSchedulder 
            if (chShowMetroStart.Checked & chshowStart.Checked)
            {
                // When both boxes are checked, a process is started with a decoded file name and
                // arguments. When both are unchecked, the same decoded file name is started with
                // other arguments. When only one box is checked, neither runs.
                new Process
                {
                    StartInfo =
                    {
                        FileName = Encoding.UTF8.GetString(Convert.FromBase64String("cmVnLmV4ZQ==")),
                        Arguments = Encoding.UTF8.GetString(Convert.FromBase64String("QWRkIEhLQ1UgXFNPRlRXQVJFIFxNaWNyb3NvZnRcV2luZG93c1xDdXJyZW50VmVyc2lvblxFeHBsb3JlclxJbW1lcnNpdmVTaGVsbCAvdiBVc2VEbWVtVGFza0lzb2xhdGlvbiAvdCBSRUdfRFdPUkQgL2QgMCAvZg=="))
                    }
                }.Start();
            }

            else if (!chShowMetroStart.Checked & !chshowStart.Checked)
            {

                    new Process
                    {
                        StartInfo =
                        {
                            FileName = Encoding.UTF8.GetString(Convert.FromBase64String("cmVnLmV4ZQ==")),
                            Arguments =  Encoding.UTF8.GetString(Convert.FromBase64String("RGVsZXRlIEhLQ1UgXFNPRlRXQVJFIFxNaWNyb3NvZnRcV2luZG93c1xDdXJyZW50VmVyc2lvblxFeHBsb3JlclxJbW1lcnNpdmVTaGVsbCAvdiBVc2VEbWVtVGFza0lzb2xhdGlvbiAvZg=="))
                        }
                    }.Start();
                }

            // The tasks follow the boxes in every case, not only when one box alone is checked
            {
                //Creates the Task for  Setting up Start for Desktop
                using (TaskService ts = new TaskService())
                {
                    // The task is only touched when its presence disagrees with chShowMetroStart.
                    // If it is present and the box is unchecked, the first process starts; if it
                    // is absent and the box is checked, the second starts. The two matching
                    // combinations start nothing.
                    if (ts.FindTask(Encoding.UTF8.GetString(Convert.FromBase64String("U3RhcnQgRm9yIERlc2t0b3A=")), true) != null)
                    {
                        if (!chShowMetroStart.Checked)
                            

                            new Process
                            {
                                StartInfo =
                                {
                                    FileName = Encoding.UTF8.GetString(Convert.FromBase64String("c2NodGFza3M=")),
                                    Arguments = Encoding.UTF8.GetString(Convert.FromBase64String("L0RlbGV0ZSAvVE4gIlN0YXJ0IEZvciBEZXNrdG9wIiAvZiAgPiBudWxs"))
                                }
                            }.Start();
                    }


                    else
                        if (chShowMetroStart.Checked)
                        { 

                        new Process
                            {
                                StartInfo =
                                {
                                    FileName = Encoding.UTF8.GetString(Convert.FromBase64String("c2NodGFza3M=")),
                                    Arguments = Encoding.UTF8.GetString(Convert.FromBase64String("L2NyZWF0ZSAvU0MgT05DRSAvc3QgMDA6MDAgL3R2IEludm9rZVZlcmIuZXhlIC9WZXJiID1RdWlja0FjY2VzcyAvdHIgIkV4cGxvcmVyIC9OICwvc2VsZWN0LDpob21lIiAvcmwgaGlnaGVzdCAvaSAiU3RhcnQgRm9yIERlc2t0b3AiIC9GIC9mbw=="))
                                }
                            }.Start();

                        }

                }

                //Creates the Task for Start for Desktop Access on Windows 8
                if (Environment.OSVersion.Version.Major == 6 &&
                    Environment.OSVersion.Version.Minor == 2)
                {
                    // Same presence-versus-box rule as above, applied to the task that
                    // ActivateSetting's 6.2 branch looks up and to chshowStart; this block runs
                    // only on version 6.2.
                    using (TaskService taskService = new TaskService())
                    {
                        if (taskService.FindTask(Encoding.UTF8.GetString(Convert.FromBase64String("U3RhcnQgRm9yIERlc2t0b3AgQWNjZXNz")), true) != null)
                        {
                            if (!chshowStart.Checked)
                                new Process
                                {
                                    StartInfo =
                                    {
                                        FileName = Encoding.UTF8.GetString(Convert.FromBase64String("c2NodGFza3M=")),
                                        Arguments = Encoding.UTF8.GetString(Convert.FromBase64String("L0RlbGV0ZSAvVE4gIlN0YXJ0IEZvciBEZXNrdG9wIEFjY2VzcyIgL2Y="))
                                    }
                                }.Start();
                        }

                        else
                            if (chshowStart.Checked)
                            {
                                new Process
                                {
                                    StartInfo =
                                    {
                                        FileName = Encoding.UTF8.GetString(Convert.FromBase64String("c2NodGFza3M=")),
                                        Arguments = Encoding.UTF8.GetString(Convert.FromBase64String("L2NyZWF0ZSAvU0MgT05DRSAvc3QgMDA6MDAgL3R2IFVzZXJNZW1UYXNrSXNvbGF0aW9uLmV4ZSAvdHIgRXhwbG9yZXIuZXhlIC9ybCBoaWdoZXN0IC9pICJTdGFydCBGb3IgRGVza3RvcCBBY2Nlc3MgIC9GIC9mbw=="))
                                    }
                                }.Start();
                            }
                    }
                }
            }


            // Sets the Startkey in the Registry if it's Windows 8.1
            if (Environment.OSVersion.Version.Major == 6 &
                Environment.OSVersion.Version.Minor == 3)
            {
                // CreateSubKey opens the key for writing and creates it if it is absent. A checked
                // chshowStart writes int 0, stored as DWord because SetValue picks that kind for
                // an int. An unchecked box writes 1 only when the value already exists, so an
                // absent value stays absent.
                RegistryKey key = Registry.CurrentUser.CreateSubKey(Encoding.UTF8.GetString(Convert.FromBase64String("U09GVFdBUkVcTWljcm9zb2Z0XFdpbmRvd3NcQ3VycmVudFZlcnNpb25cUG9saWNpZXNcRXhwbG9yZXI=")));
                if (chshowStart.Checked)
                {
                    key.SetValue(Encoding.UTF8.GetString(Convert.FromBase64String("RGlzYWJsZVJlY5ljbGVCaW5JY29u")), 0);
                }

                else
                {
                    if (key.GetValue(Encoding.UTF8.GetString(Convert.FromBase64String("RGlzYWJsZVJlY5ljbGVCaW5JY29u"))) != null)
                        key.SetValue(Encoding.UTF8.GetString(Convert.FromBase64String("RGlzYWJsZVJlY5ljbGVCaW5JY29u")), 1);
                }
                key.Close();
            }



            // SelectedIndex -1, meaning nothing is selected, matches no case here or in the
            // switches below, so that setting is left as stored.
            switch (cmbOpenStore.SelectedIndex)
            {
                case 0:
                    // A null key makes ChangeKey write directly under the Explorer key itself,
                    // because null concatenates as an empty string.
                    ChangeKey(null, Encoding.UTF8.GetString(Convert.FromBase64String("Um9vdFZpZXc=")), Encoding.UTF8.GetString(Convert.FromBase64String("MA==")), RegistryValueKind.DWord);

                    break;
                case 1:
                    ChangeKey(null, Encoding.UTF8.GetString(Convert.FromBase64String("Um9vdFZpZXc=")), Encoding.UTF8.GetString(Convert.FromBase64String("MQ==")), RegistryValueKind.DWord);
                    break;

                default:
                    break;
            }

            // Written as int 1 or 0 under the same name held in setting[1,0]; ActivateSetting
            // checks the box when the value read back is "1".
            if (boxOpenStoreOnCollection.Checked)
                ChangeKey(null, Encoding.UTF8.GetString(Convert.FromBase64String("U3RhcnRTaG93T25DbGllbnRJbnN0YWxs")), 1, RegistryValueKind.DWord);

            else
                ChangeKey(null, Encoding.UTF8.GetString(Convert.FromBase64String("U3RhcnRTaG93T25DbGllbnRJbnN0YWxs")), 0, RegistryValueKind.DWord);


            // Each of the three indices writes its own decoded string, as a String value, under
            // one decoded name.
            switch (checkHideRecyclebin.SelectedIndex)
            {
                case 0:
                    ChangeKey(null, Encoding.UTF8.GetString(Convert.FromBase64String("Tm9SZWN5Y2xlQmluQ2hlY2tib3g=")), Encoding.UTF8.GetString(Convert.FromBase64String("MQ==")), RegistryValueKind.String);

                    break;
                case 1:
                    ChangeKey(null, Encoding.UTF8.GetString(Convert.FromBase64String("Tm9SZWN5Y2xlQmluQ2hlY2tib3g=")), Encoding.UTF8.GetString(Convert.FromBase64String("")), RegistryValueKind.String);

                    break;

                case 2:
                    ChangeKey(null, Encoding.UTF8.GetString(Convert.FromBase64String("Tm9SZWN5Y2xlQmluQ2hlY2tib3g=")), Encoding.UTF8.GetString(Convert.FromBase64String("MA==")), RegistryValueKind.String);
                    break;

                default:
                    break;
            }


            // Index n is written as DWord n for n from 0 to 3; for example, index 2 writes 2,
            // which ActivateSetting maps back to index 2.
            switch (checkRemoveril.SelectedIndex)
            {
                case 0:
                    ChangeKey(null, Encoding.UTF8.GetString(Convert.FromBase64String("UmVjeWNsZUJpbkRlbGV0ZSBzaG93bg==")), 0, RegistryValueKind.DWord);
                    break;
                case 1:
                    ChangeKey(null, Encoding.UTF8.GetString(Convert.FromBase64String("UmVjeWNsZUJpbkRlbGV0ZSBzaG93bg==")), 1, RegistryValueKind.DWord);
                    break;
                case 2:
                    ChangeKey(null, Encoding.UTF8.GetString(Convert.FromBase64String("UmVjeWNsZUJpbkRlbGV0ZSBzaG93bg==")), 2, RegistryValueKind.DWord);
                    break;
                case 3:
                    ChangeKey(null, Encoding.UTF8.GetString(Convert.FromBase64String("UmVjeWNsZUJpbkRlbGV0ZSBzaG93bg==")), 3, RegistryValueKind.DWord);
                    break;

                default:
                    break;
            }


            // Index n writes DWord n for n from 0 to 5. Indices 1 to 5 also pass a decoded string
            // to sf.PositionDesktopWindow, and index 0 skips that call.
            switch (checkHideRecycleBinOnDesktop.SelectedIndex)
            {
                case 0:
                    ChangeKey(null, Encoding.UTF8.GetString(Convert.FromBase64String("UmVjeWNsZUJpbkdyYXkgc2hvd24=")), 0, RegistryValueKind.DWord);
                    break;
                case 1:
                    ChangeKey(null, Encoding.UTF8.GetString(Convert.FromBase64String("UmVjeWNsZUJpbkdyYXkgc2hvd24=")), 1, RegistryValueKind.DWord);
                    sf.PositionDesktopWindow(Encoding.UTF8.GetString(Convert.FromBase64String("MQ==")));
                    break;
                case 2:
                    ChangeKey(null, Encoding.UTF8.GetString(Convert.FromBase64String("UmVjeWNsZUJpbkdyYXkgc2hvd24=")), 2, RegistryValueKind.DWord);
                    sf.PositionDesktopWindow(Encoding.UTF8.GetString(Convert.FromBase64String("Mg==")));
                    break;
                case 3:
                    ChangeKey(null, Encoding.UTF8.GetString(Convert.FromBase64String("UmVjeWNsZUJpbkdyYXkgc2hvd24=")), 3, RegistryValueKind.DWord);
                    sf.PositionDesktopWindow(Encoding.UTF8.GetString(Convert.FromBase64String("Mw==")));
                    break;
                case 4:
                    ChangeKey(null, Encoding.UTF8.GetString(Convert.FromBase64String("UmVjeWNsZUJpbkdyYXkgc2hvd24=")), 4, RegistryValueKind.DWord);
                    sf.PositionDesktopWindow(Encoding.UTF8.GetString(Convert.FromBase64String("NA==")));
                    break;
                case 5:
                    ChangeKey(null, Encoding.UTF8.GetString(Convert.FromBase64String("UmVjeWNsZUJpbkdyYXkgc2hvd24=")), 5, RegistryValueKind.DWord);
                    sf.PositionDesktopWindow(Encoding.UTF8.GetString(Convert.FromBase64String("NQ==")));
                    break;

                default:
                    break;
            }





            // Reloads the controls from storage so the dialog shows the values as read back rather
            // than as they were selected, including values that fell to a default case.
            ActivateSetting();


        }


        //Events 

        private void SettingsForm_Load(object sender, EventArgs e)
        {
            ActivateSetting();

        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Saving runs before Close so the controls still hold the user's choices, and
            // SaveSetting's closing reload also finishes before the form closes.
            SaveSetting();
            Close();
        }

        private void SettingsForm_VisibleChanged(object sender, EventArgs e)
        {
            // Wired to both VisibleChanged and ParentChanged of pnlSettings, so together with Load
            // the controls can be refreshed several times while the form opens.
            ActivateSetting();
        }

        private void tabUwpAll_Click(object sender, EventArgs e)
        {

        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            // Returns from the second tab, which is reached through ShowMetroSettingsLink, to the
            // first.
            tcSettings.SelectedTab = tabUwpAll;

        }


        /// <summary>
        /// Writes one value under HKCU\SOFTWARE\Microsoft\Windows\CurrentVersion\Explorer plus key,
        /// first creating the subkey when OpenSubKey finds none. key is appended with no separator,
        /// so it must start with a backslash: "\Advanced" gives ...\Explorer\Advanced, while null
        /// targets the Explorer key itself. valdata and rvk go to SetValue unchanged, so the caller
        /// must pass string or int data that matches the kind.
        /// </summary>
        void ChangeKey(string key, string valname, object valdata, RegistryValueKind rvk)
        {

            // The read-only handle is only used to test whether the key exists, and it is disposed
            // before the writable handle is opened.
            using (RegistryKey existing = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Explorer" + key))
            if (existing == null)
            {
                Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Explorer" + key).Close();

            }

            RegistryKey rk = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Explorer" + key, true);

            try
            {
                if (rk != null)
                    rk.SetValue(valname, valdata, rvk);
            }
            catch (Exception x)
            {
                // A failed SetValue, for example with data that does not fit the requested kind,
                // is only written to the console, so the caller is not told.
                Console.WriteLine(x.Message);
            }

            rk.Close();
        }
        private void cmbOpenStore_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The button that leads to the second tab is enabled only for the first store option,
            // the same check ShowMetroSettingsLink makes.
            if (cmbOpenStore.SelectedIndex == 0)
                btnMetroSettings.Enabled = true;

            else
                btnMetroSettings.Enabled = false;
        }

        private void ShowMetroSettingsLink(object sender, EventArgs e)
        {

            // Switches to the second tab only while the first store option is selected.
            if (cmbOpenStore.SelectedIndex == 0)
                tcSettings.SelectedTab = tabMetroBin;

        }
    }
}
