/*
 * Loads a zipped profile chosen by the user. A background worker unpacks the archive, decodes its
 * .agps configuration entry and extracts the other entries as audio files under the current
 * directory. The completion handler then applies the decoded settings to the form on the UI
 * thread. Audio entries are matched to slots of audiofiless_ by substrings of their path, and each
 * slot that no entry filled has its combo box set to the "No file" item. The flags and cfgok are
 * locals captured by both handlers, written during the work and read afterwards.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.IO.Compression;

namespace AGPSIIUtility
{
    public partial class AGPSIIUtitlity : System.Windows.Forms.Form
    {
        /// <summary>
        /// Shows the open dialog and, on OK, disables the whole form and starts the worker. The
        /// form is enabled again and the progress display reset only in the completion handler,
        /// whether loading succeeded or failed. Cancelling the dialog changes nothing.
        /// </summary>
        void loadbuttonprofile_Click(object sender, EventArgs e)
        {
            // One flag per audio slot, set when some archive entry supplied a file for it; slots
            // still false after the loop are reset to "No file" on the UI thread.
            Boolean ack = false;
            Boolean cls = false;
            Boolean loc = false;
            Boolean cnt = false;
            Boolean wlk = false;
            Boolean loct = false;

            // Set only after an .agps entry was decoded without throwing; if the archive has none,
            // the completion handler applies no settings and leaves the mode controls as they
            // were.
            Boolean cfgok = false;

            OpenFileDialog fd = new OpenFileDialog();
            // The dialog starts in the profile folder under the application's base directory,
            // while the extraction below writes relative to the current directory.
            fd.InitialDirectory = AppDomain.CurrentDomain.BaseDirectory + DIRECTORY_PROFILE_ROOT;
            fd.Multiselect = false;
            fd.RestoreDirectory = true;
            fd.CheckPathExists = true;
            fd.Filter = FILTER_STRING_ZIP;
            if (fd.ShowDialog() == DialogResult.OK)
            {
                this.Enabled = false;
                toolStripProgressBar1.Value = toolStripProgressBar1.Minimum;
                BackgroundWorker bk = new BackgroundWorker()
                { WorkerReportsProgress = true };
                // Runs on a thread-pool thread, so it must not touch controls directly, and each
                // combo box change below goes through Invoke. Any exception here ends the work and
                // arrives as args.Error in the completion handler.
                bk.DoWork += (_, args) =>
                {
                    using (ZipArchive archive = ZipFile.OpenRead(fd.FileName))
                    {
                        foreach (ZipArchiveEntry entry in archive.Entries)
                        {
                            if (entry.FullName.EndsWith(".agps", StringComparison.OrdinalIgnoreCase))
                            {
                                // The configuration is written to a fixed file name relative to
                                // the current directory, overwriting any earlier copy, and decoded
                                // from there; the stream is closed before the next entry. If the
                                // archive holds several .agps entries, each is decoded in turn and
                                // the last one becomes the result.
                                entry.ExtractToFile("config_temp.agps", true);
                                using (FileStream stream = new FileStream("config_temp.agps", FileMode.Open))
                                {
                                    args.Result = AGPSII.Configuration.Decode(stream);
                                    cfgok = true;
                                }
                            }
                            else
                            {
                                // Returns null when an entry name such as "..\x.wav" would resolve
                                // outside the current directory. Such entries are skipped, and so
                                // are folder entries, which have no file name.
                                string target = ResolveInsideFolder(Directory.GetCurrentDirectory(), entry.FullName);
                                if (target == null || entry.Name.Length == 0)
                                {
                                    continue;
                                }
                                // ExtractToFile does not create folders, so the entry's subfolder
                                // is created first, for example a sounds folder under the current
                                // directory for "sounds/Walk.wav".
                                Directory.CreateDirectory(Path.GetDirectoryName(target));
                                entry.ExtractToFile(target, true);
                                // The checks are independent, case-sensitive substring tests on
                                // the full entry path, so one file can fill several slots, and a
                                // later match replaces an earlier file for the same slot.
                                // "Locator" and "Location" do not contain each other, so those two
                                // never collide; the "Location" slot is the one whose absence
                                // resets comboBoxExtendedPress.
                                if (entry.FullName.Contains("Acknowledgement"))
                                {
                                    audiofiless_["Acknowledgement"] = target;
                                    ack = true;
                                }
                                if (entry.FullName.Contains("Clearance"))
                                {
                                    audiofiless_["Clearance"] = target;
                                    cls = true;
                                }
                                if (entry.FullName.Contains("Countdown"))
                                {
                                    audiofiless_["Countdown"] = target;
                                    cnt = true;
                                }
                                if (entry.FullName.Contains("Location"))
                                {
                                    audiofiless_["Location"] = target;
                                    loct = true;
                                }
                                if (entry.FullName.Contains("Locator"))
                                {
                                    audiofiless_["Locator"] = target;
                                    loc = true;
                                }
                                if (entry.FullName.Contains("Walk"))
                                {
                                    audiofiless_["Walk"] = target;
                                    wlk = true;
                                }
                            }
                        }
                        // Invoke blocks the worker until the UI thread has made the change.
                        // FindString returns -1 when no item starts with "No file", and setting
                        // SelectedIndex to -1 clears the selection.
                        if (!ack) {
                            this.Invoke(new MethodInvoker(() => {
                                int findex = comboBoxAck.FindString("No file");
                                comboBoxAck.SelectedIndex = findex;
                                Console.WriteLine(findex);
                            }));
                        }
                        if (!loc) {
                            this.Invoke(new MethodInvoker(() => {
                                comboBoxLocator.SelectedIndex = comboBoxLocator.FindString("No file");
                            }));
                        }
                        if (!cls) {
                            this.Invoke(new MethodInvoker(() => {
                                comboBoxClearance.SelectedIndex = comboBoxClearance.FindString("No file");
                            }));
                        }
                        if (!wlk) {
                            this.Invoke(new MethodInvoker(() => {
                                comboBoxWalk.SelectedIndex = comboBoxWalk.FindString("No file");
                            }));
                        }
                        if (!cnt) {
                            this.Invoke(new MethodInvoker(() => {
                                comboBoxCountdown.SelectedIndex = comboBoxCountdown.FindString("No file");
                            }));
                        }
                        if (!loct) {
                            this.Invoke(new MethodInvoker(() => {
                                comboBoxExtendedPress.SelectedIndex = comboBoxExtendedPress.FindString("No file");
                            }));
                        }
                    }
                };
                // Shows the percentage passed to ReportProgress in the bar, the status label and
                // the progress text.
                bk.ProgressChanged += (_, args) =>
                {
                    toolStripProgressBar1.Value = args.ProgressPercentage;
                    toolStripStatusLabelStatus.Text = "Loading Profile. . . ,";
                    Progress.Text = "Progress:" + args.ProgressPercentage.ToString() + "%";
                };
                // Runs on the UI thread after the work ends. args.Result is read only when Error
                // is null, since reading it after a failure would throw.
                bk.RunWorkerCompleted += (_, args) =>
                {
                    if (args.Error == null)
                    {
                        if (cfgok)
                        {
                            // Stays true only while the mode-specific updates and
                            // ApplyConfiguration_ run, and is cleared again at the end of this
                            // branch.
                            isfromloadprofile = true;
                            AGPSII.Configuration settings = (AGPSII.Configuration)args.Result;
                            // The decoded location, intersection and order info are replaced by
                            // what the form's text boxes hold now, so loading a profile keeps the
                            // site details already entered.
                            settings.Location = textBoxLocation.Text;
                            settings.Intersection = textBoxIntersection.Text;
                            settings.OrderInfo = textBoxCCNum.Text;

                            // Every mode's hidden controls are first made visible and its greyed
                            // controls black. The case below therefore starts from a neutral form
                            // and only hides or greys the set for the loaded mode.
                            hidden_in_mode_test_.ForEach(m => m.Visible = true);
                            hidden_in_mode_off_.ForEach(o => o.Visible = true);
                            grey_in_mode_off_.ForEach(r => r.ForeColor = Color.Black);

                            hidden_in_mode_beacon_.ForEach(s => s.Visible = true);
                            grey_in_mode_beacon_.ForEach(w => w.ForeColor = Color.Black);

                            hidden_in_mode_mutcd_.ForEach(a => a.Visible = true);
                            grey_in_mode_mutcd_.ForEach(b => b.ForeColor = Color.Black);

                            hidden_in_mode_rrfb_.ForEach(c => c.Visible = true);
                            grey_in_mode_rrfb_.ForEach(d => d.ForeColor = Color.Black);

                            hidden_in_mode_tac_.ForEach(f => f.Visible = true);

                            // The mode is matched to the position of its exact name in
                            // comboBoxMode, so the case numbers follow that list's item order. If
                            // the name is not in the list, FindStringExact returns -1 and no case
                            // runs. ApplyConfiguration_ is then not called, though the reset above
                            // has already shown every control.
                            switch (comboBoxMode.FindStringExact(settings.Mode.ToString()))
                            {
                                case 4:
                                    hidden_in_mode_tac_.ForEach(n => n.Visible = false);
                                    // Modes 4 and 3 bind the clearance mode list to
                                    // FDWMode_noDestBecaon, and modes 1, 2 and 5 bind it to
                                    // FDWMode. Mode 0 keeps whatever list is bound. In each case
                                    // the binding is done before ApplyConfiguration_ runs.
                                    comboBoxClearanceMode.DataSource = Enum.GetValues(typeof(AGPSII.Configuration.FDWMode_noDestBecaon)).Cast<AGPSII.Configuration.FDWMode_noDestBecaon>().Select(p => new { Key = (int)p, Value = p.ToString() }).ToList();
                                    ApplyConfiguration_(settings);
                                    // Records the case number that was applied.
                                    prevapsmode = 4;
                                    break;
                                case 0:
                                    hidden_in_mode_off_.ForEach(q => q.Visible = false);
                                    grey_in_mode_off_.ForEach(z => z.ForeColor = Color.Silver);
                                    ApplyConfiguration_(settings);
                                    prevapsmode = 0;
                                    break;
                                case 3:
                                    hidden_in_mode_beacon_.ForEach(ar => ar.Visible = false);
                                    grey_in_mode_beacon_.ForEach(x => x.ForeColor = Color.Silver);
                                    comboBoxClearanceMode.DataSource = Enum.GetValues(typeof(AGPSII.Configuration.FDWMode_noDestBecaon)).Cast<AGPSII.Configuration.FDWMode_noDestBecaon>().Select(p => new { Key = (int)p, Value = p.ToString() }).ToList();
                                    ApplyConfiguration_(settings);
                                    prevapsmode = 3;
                                    break;
                                case 1:
                                    hidden_in_mode_mutcd_.ForEach(au => au.Visible = false);
                                    grey_in_mode_mutcd_.ForEach(ap => ap.ForeColor = Color.Silver);
                                    comboBoxClearanceMode.DataSource = Enum.GetValues(typeof(AGPSII.Configuration.FDWMode)).Cast<AGPSII.Configuration.FDWMode>().Select(p => new { Key = (int)p, Value = p.ToString() }).ToList();
                                    ApplyConfiguration_(settings);
                                    // The volume controls are shown after ApplyConfiguration_, so
                                    // they follow the check boxes and the clearance mode as they
                                    // stand once it has run. For example, with checkBoxEpcf
                                    // checked and clearance index 2, both the FDW and walk volume
                                    // controls appear.
                                    if (checkBoxepaps.Checked)
                                    {
                                        WalkVolumeControl.Visible = true;
                                    }
                                    if (checkBoxEpcf.Checked)
                                    {
                                        FDWVolumeControl.Visible = true;
                                        if (comboBoxClearanceMode.SelectedIndex == 2)
                                        {
                                            WalkVolumeControl.Visible = true;
                                        }
                                    }
                                    prevapsmode = 1;
                                    break;
                                case 2:
                                    hidden_in_mode_rrfb_.ForEach(ki => ki.Visible = false);
                                    grey_in_mode_rrfb_.ForEach(js => js.ForeColor = Color.Silver);
                                    comboBoxClearanceMode.DataSource = Enum.GetValues(typeof(AGPSII.Configuration.FDWMode)).Cast<AGPSII.Configuration.FDWMode>().Select(p => new { Key = (int)p, Value = p.ToString() }).ToList();
                                    ApplyConfiguration_(settings);
                                    prevapsmode = 2;
                                    break;
                                case 5:
                                    hidden_in_mode_test_.ForEach(t => t.Visible = false);
                                    comboBoxClearanceMode.DataSource = Enum.GetValues(typeof(AGPSII.Configuration.FDWMode)).Cast<AGPSII.Configuration.FDWMode>().Select(p => new { Key = (int)p, Value = p.ToString() }).ToList();
                                    ApplyConfiguration_(settings);
                                    prevapsmode = 5;
                                    break;
                            }
                            isfromloadprofile = false;
                        }
                    }
                    else
                    {
                        // Shows the full exception text, including the stack trace. No settings
                        // are applied, but audio files extracted before the failure stay on disk
                        // and in audiofiless_.
                        MessageBox.Show("Error loading profile:\n\n" + args.Error.ToString());
                    }
                    // Reached on success, on a worker error and when no configuration was found,
                    // so the form is re-enabled in each of these cases.
                    this.Enabled = true;
                    toolStripProgressBar1.Value = toolStripProgressBar1.Minimum;
                    toolStripStatusLabelStatus.Text = "DONE";
                    Progress.Text = "Progress:";
                };
                bk.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Returns the full path of name under baseFolder, or null when it would land elsewhere. A
        /// separator is appended to root so that a sibling folder such as "C:\data2" does not pass
        /// for base "C:\data". Example: base "C:\data" and name "..\x.wav" give "C:\x.wav", which
        /// lacks the prefix "C:\data\" and yields null, while "sounds\Walk.wav" gives
        /// "C:\data\sounds\Walk.wav". The prefix test ignores case.
        /// </summary>
        private static string ResolveInsideFolder(string baseFolder, string name)
        {
            string root = Path.GetFullPath(baseFolder);
            if (!root.EndsWith(Path.DirectorySeparatorChar.ToString(), StringComparison.Ordinal))
            {
                root += Path.DirectorySeparatorChar;
            }
            // Path.Combine returns name itself when name is rooted, so an absolute entry path is
            // judged by the same prefix test.
            string full = Path.GetFullPath(Path.Combine(root, name));
            return full.StartsWith(root, StringComparison.OrdinalIgnoreCase) ? full : null;
        }
    }
}
