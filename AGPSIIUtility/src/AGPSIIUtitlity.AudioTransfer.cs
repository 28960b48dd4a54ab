/*
 * Uploads and downloads a station's audio messages and profile from the utility form. Each audio
 * slot button's Tag pairs a station file name with a combo box. The click handlers gather those
 * pairs on the UI thread, then pass the list to a BackgroundWorker whose DoWork talks to the
 * station through agps_ (ls, GetFile, PutFile, Parsexml). Meanwhile audio.xml, kept locally at
 * FILE_AUDIO_XML, records which source file fills each slot. Progress callbacks reach the status
 * bar through ReportProgress, and RunWorkerCompleted restores the controls. The last three
 * handlers choose between these paths and the POAS ones by agps_.is_POAS.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.IO;
using System.Security;
using AGPSII;
using System.Threading;
using AGPSIIProgram;
using System.ComponentModel;
using System.Reflection;
using System.Drawing;
using System.Net.WebSockets;
using System.Runtime.CompilerServices;

namespace AGPSIIUtility
{
    public partial class AGPSIIUtitlity : Form
    {
        /// <summary>
        /// Starts an upload of every audio slot that has a real file chosen. Slot pairs are
        /// collected here on the UI thread and audio.xml is fetched synchronously so its entries
        /// can be updated. The transfers then run on bgw_g, and on completion a first failure
        /// reruns this handler once.
        /// </summary>
        void Uploadallaudio_Click(object sender, EventArgs e)
        {
            // Both upload buttons and the utility controls stay disabled until RunWorkerCompleted
            // re-enables the utility controls; only the two cancel buttons are enabled during the
            // run.
            buttonUploadAll.Enabled = false;
            buttonUploadAll2.Enabled = false;
            DisableUtilityControls();
            EnableControls(buttonCancelUpload);
            EnableControls(buttonCancelUpload2);
            toolStripProgressBar1.Value = toolStripProgressBar1.Minimum;
            int filesnum = all_audio_buttons_put.Count;
            int filenum = 1;
            List<Tuple<string, FileInfo>> toupload = new List<Tuple<string, FileInfo>>();
            toupload.Clear();
            MethodInvoker mi = new MethodInvoker(delegate ()
           {
               toolStripStatusLabelStatus.Text = "";
           });
            // Each slot button's Tag holds the station file name and the combo box that selects
            // its source file. Slots left empty or showing the NullFile or AddFile placeholder are
            // skipped; any other selection is cast to FileInfo_FileName to get the local file.
            foreach (Button b in all_audio_buttons_put)
            {

                Tuple<string, ComboBox> t = (Tuple<string, ComboBox>)b.Tag;

                toolStripStatusLabelStatus.Text = t.Item1;

                if (t.Item2.SelectedItem != null && !(t.Item2.SelectedItem is NullFile) && !(t.Item2.SelectedItem is AddFile))
                {
                    System.IO.FileInfo fileinfo_ = ((FileInfo_FileName)t.Item2.SelectedItem).file_info;
                    Tuple<string, FileInfo> tt = new Tuple<string, FileInfo>(t.Item1, fileinfo_);
                    toupload.Add(tt);
                }

                
            }

            mi = delegate ()
            {
                toolStripStatusLabelStatus.Text = "Downloading audio.xml ";
            };

            try
            {
                // The station's current audio.xml is copied to FILE_AUDIO_XML before any upload so
                // per-slot names can be read and rewritten. If the fetch throws,
                // InitAudiofullnamexml rebuilds the local file instead and the upload continues.
                using (FileStream ms = new FileStream(FILE_AUDIO_XML, FileMode.OpenOrCreate))
                {
                    agps_.GetFile("audio.xml", ms, null, 100);

                }

            }
            catch (Exception)
            {
                InitAudiofullnamexml();
               
            }

            bgw_g = null;

            // A new worker is built on every call, including the retry, so the handlers attached
            // below belong to this run only.
            bgw_g = new BackgroundWorker();
            bgw_g.WorkerReportsProgress = true;
            bgw_g.WorkerSupportsCancellation = true;

            bgw_g.DoWork += delegate (object a, DoWorkEventArgs args)
            {
                // Both start at -2; only a return of 0 from convert_to_mono_wave lets a WAV file
                // be sent, and any other value counts as a failed conversion.
                int convertErrcode = -2;
                var tmpwavfile = "tmp.wav";
                var leave_err = -2;

                // One ls listing is taken per run and reused for every slot. Newlines become '*'
                // before splitting, giving one entry per line; the first '|'-separated field of an
                // entry is its file name.
                string[] lsreultStrArray = agps_.SendCmd("ls").Replace("\n", "*").Split('*');
                foreach (Tuple<string, FileInfo> t in (List<Tuple<string, FileInfo>>)args.Argument)
                {
                    
                    bool normalize = false;
                    // The locator and countdown slots are never normalized; every other slot
                    // follows the normalize check box.
                    if (!t.Item1.Contains("locator.wav")&& !t.Item1.Contains("cntdwn.wav"))
                    {
                        normalize = checkBoxNormalizeAudio.Checked;
                    }
                    //We can decide the sample size by checkbox all messages to be 8bit.
                    int sampleSize = checkBoxAudioFileSize.Checked ? 8 : 16;

                    // Cancellation is checked at the start of each slot, so a file already in
                    // progress finishes first. After the break the loop ends, but audio.xml is
                    // still uploaded and parsed.
                    if (bgw_g.CancellationPending)
                    {
                        break;
                    }

                    string fileToOpen = t.Item2.FullName;
                    // Spaces become underscores in the name used on the station, for the ls match
                    // and the upload alike; for example 'my walk.wav' is stored as 'my_walk.wav'.
                    string audname = t.Item2.Name.Replace(' ', '_');
                    bool isWAV = t.Item2.Name.EndsWith(".wav", StringComparison.CurrentCultureIgnoreCase);

                    bool not_already_uploaded = true;

                    // The audio.xml entry is written before the "already uploaded" check. A slot
                    // whose file is already on the station still gets its name recorded; one whose
                    // file fails to convert or send gets its previous name back.
                    string previous = Getaudiofullnamebyxml(t.Item1);
                    UpdatesingleAudiofullnamexml(t.Item1, audname); 




                    // The first five lines of the ls output are skipped. A listed name equal to
                    // audname, ignoring case, counts as already uploaded, and the file is not sent
                    // again.
                    for (int j = 5; j < lsreultStrArray.Length; j++)
                    {
                        if (lsreultStrArray[j].Split('|')[0].ToLower() == audname.ToLower())
                        {
                            not_already_uploaded = false;
                            break;

                        }

                    }

                    if (not_already_uploaded)
                    {

                        mi = delegate ()
                        {
                            toolStripStatusLabelStatus.Text = "Uploading " + audname;
                        };
                        // DoWork runs on a pool thread, so the status text is set through Invoke
                        // rather than directly.
                        if (this.InvokeRequired)
                        {
                            this.Invoke(mi);
                        }

                        // The countdown slot skips conversion and is sent as-is, and only when
                        // cntdwnBox is checked; all other slots go through the WAV or non-WAV path
                        // below.
                        if (t.Item1 != "cntdwn.wav")
                        {
                            if (isWAV)
                            {
                                // Reset for each file, so a 0 left by an earlier successful
                                // conversion cannot cause a stale tmp.wav to be sent when this
                                // conversion throws.
                                convertErrcode = leave_err;

                                try
                                {
                                    // The source is converted into tmp.wav in the working
                                    // directory with the chosen 8 or 16 bit sample size and the
                                    // normalize flag. An InvalidOperationException is shown to the
                                    // user and leaves convertErrcode at -2; other exception types
                                    // are not caught here and end the run with an error.
                                    convertErrcode = convert_to_mono_wave(fileToOpen, tmpwavfile, sampleSize, 16000, normalize, 100);

                                }
                                catch (InvalidOperationException ex)
                                {
                                    MessageBox.Show("Error converting audio file:\n\n" + ex.Message);
                                }


                                //Convert to Mono Wav
                                if (convertErrcode == 0 && fileToOpen != string.Empty)
                                {
                                    using (FileStream fs = new FileStream(tmpwavfile, FileMode.Open))
                                    {
                                        // PutFile's progress callback goes through ReportProgress,
                                        // so the bar is updated by the ProgressChanged handler on
                                        // the UI thread.
                                        agps_.PutFile(audname, fs, progress => bgw_g.ReportProgress(progress));
                                    }  
                                }
                                else
                                {
                                    UpdatesingleAudiofullnamexml(t.Item1, previous);
                                }
                            }
                            else
                            {
                                // Files that are not WAV are sent unchanged.
                                if (fileToOpen != string.Empty)
                                {
                                    try
                                    {
                                        using (FileStream fs = new FileStream(fileToOpen, FileMode.Open))
                                        {

                                            agps_.PutFile(audname, fs, progress => bgw_g.ReportProgress(progress));

                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        // A failure whose message starts with 'failed' is treated
                                        // as a codec error: after the dialog, the partly written
                                        // file and its .wav counterpart are deleted from the
                                        // station, with a 500 ms pause between the two deletes.
                                        // Any failure in this path is reported per file, does not
                                        // stop the loop, and restores the slot's previous name in
                                        // audio.xml.
                                        if (ex.Message.StartsWith("failed"))
                                        {
                                            if (MessageBox.Show("opus file maybe corrupted:\n\n" + ex.Message,
                                            "Codec Error", MessageBoxButtons.OK, MessageBoxIcon.Error) == DialogResult.OK)
                                            {
                                                agps_.DeleteFile(audname);
                                                Thread.Sleep(500);
                                                agps_.DeleteFile(Path.ChangeExtension(audname, ".wav"));

                                            }
                                        }
                                        else MessageBox.Show(ex.Message);
                                        UpdatesingleAudiofullnamexml(t.Item1, previous);
                                    }
                                }
                            }
                            //END Convert to Mono Wav

                            //REMOVE TEMP FILE
                            if (File.Exists(tmpwavfile))
                            {
                                File.Delete(tmpwavfile);
                            }
                        }
                        else
                        {

                            // If cntdwnBox is unchecked nothing is sent, yet the audio.xml entry
                            // written earlier keeps the new name. An exception here is not caught
                            // and ends the run through RunWorkerCompleted's error path.
                            if (fileToOpen != string.Empty && cntdwnBox.Checked)
                            {
                                using (FileStream fs = new FileStream(fileToOpen, FileMode.Open))
                                {

                                    agps_.PutFile(audname, fs, progress => bgw_g.ReportProgress(progress));

                                }
                            }
                        }


                       
                    }

                    filenum++;
                }

                mi = delegate ()
                {
                    toolStripStatusLabelStatus.Text = "Uploading audio.xml";
                };
                if (this.InvokeRequired)
                {
                    this.Invoke(mi);
                }

                // The updated local audio.xml is uploaded once after the loop, then the station is
                // told to parse it, so the new slot names take effect together.
                using (FileStream ms = new FileStream(FILE_AUDIO_XML, FileMode.Open))
                {
                    agps_.PutFile("audio.xml", ms, progress => bgw_g.ReportProgress(progress));
                }


                //Finally, tell stations to parse the audio.xml.
                mi = delegate ()
                {
                    toolStripStatusLabelStatus.Text = "Parsing audio.xml";
                };
                if (this.InvokeRequired)
                {
                    this.Invoke(mi);
                }

                agps_.Parsexml("audio.xml");
            };

            // Runs on the UI thread. The value from PutFile is written straight into the progress
            // bar, so it must fall within the bar's range or setting Value throws.
            bgw_g.ProgressChanged += delegate (object _, ProgressChangedEventArgs args)
            {
                toolStripProgressBar1.Value = args.ProgressPercentage;
                Progress.Text = "Progress:" + args.ProgressPercentage.ToString() + "%";
            };

            // The first error reruns the whole upload once, with resend at 1, and leaves the rest to
            // that run. A second consecutive error shows the message and resets the counter.
            // Success also resets it.
            bgw_g.RunWorkerCompleted += delegate (object _, RunWorkerCompletedEventArgs args)
            {
                if (args.Error != null)
                {
                    resend++;

                    // With resend starting at 0, a first failure makes it 1 and falls through to
                    // the rerun below. A failure in that rerun makes it 2, which is reset to 0 and
                    // shown, so the rerun check no longer matches and the handler finishes
                    // normally.
                    if (resend > 1)
                    {
                        resend = 0;
                        MessageBox.Show("Error putting all files:\n\n" + args.Error.ToString());
                    }


                    if (resend == 1)
                    {
                        // The rerun repeats the whole handler with the same sender and arguments:
                        // it re-reads the combo boxes, fetches audio.xml again and starts a new
                        // worker. Returning here leaves the controls disabled for that run.
                        Uploadallaudio_Click(sender, e);
                        return;
                    }
                }
                else
                {
                    resend = 0;
                }

                // Reached both on success and after the second failure has been shown; the
                // controls are re-enabled and the cancel buttons disabled either way.
                toolStripStatusLabelStatus.Text = "Uploading Audio DONE";
                toolStripProgressBar1.Value = toolStripProgressBar1.Minimum;
                Progress.Text = "Progress:";
                EnableUtilityControls();

                DisableControls(buttonCancelUpload);
                DisableControls(buttonCancelUpload2);
            };

            // toupload becomes args.Argument in DoWork, which is how the slot list reaches the
            // worker.
            bgw_g.RunWorkerAsync(toupload);
        }


        /// <summary>
        /// Downloads the station's config.dat and each known audio slot into local message
        /// directories, then applies the decoded configuration to the form. The whole form is
        /// disabled while the worker runs and re-enabled in RunWorkerCompleted; missing files are
        /// collected in Searchresults and listed at the end.
        /// </summary>
        void Downloadallaudio_Click(object sender, EventArgs e)
        {

            // Both sizes default to 100 and are passed to GetFile as the expected length; each is
            // replaced by the size field of a matching ls entry when there is one.
            int filesize = 100;
            int cfgfilesize = 100;
            Dictionary<string, string> Searchresults = new Dictionary<string, string>();

            toolStripProgressBar1.Value = toolStripProgressBar1.Minimum;
            Enabled = false;  //modal

            MethodInvoker mi = delegate ()
            {
                toolStripStatusLabelStatus.Text = "";
            };

            List<Tuple<string, string>> tosave = new List<Tuple<string, string>>();
            tosave.Clear(); //Clear the destination

            // Only the six slot names below get a local directory; any other slot button is left
            // out of the download.
            foreach (Button b in all_audio_buttons_put)
            {

                Tuple<string, ComboBox> t = (Tuple<string, ComboBox>)b.Tag;
                

                toolStripStatusLabelStatus.Text = t.Item1;

                if (t.Item1.Equals("locator.wav"))
                {
                    tosave.Add(new Tuple<string, string>(t.Item1, DIRECTORY_MESSAGE_LOCATOR));
                }
                if (t.Item1.Equals("ack.wav"))
                {
                    tosave.Add(new Tuple<string, string>(t.Item1, DIRECTORY_MESSAGE_ACK));
                }
                if (t.Item1.Equals("location.wav"))
                {
                    tosave.Add(new Tuple<string, string>(t.Item1, DIRECTORY_MESSAGE_LOCATION));
                }
                if (t.Item1.Equals("walk.wav"))
                {
                    tosave.Add(new Tuple<string, string>(t.Item1, DIRECTORY_MESSAGE_WALK));
                }
                if (t.Item1.Equals("fdw.wav"))
                {
                    tosave.Add(new Tuple<string, string>(t.Item1, DIRECTORY_MESSAGE_CLEARANCE));
                }
                if (t.Item1.Equals("cntdwn.wav"))
                {
                    tosave.Add(new Tuple<string, string>(t.Item1, DIRECTORY_MESSAGE_COUNTDOWN));
                }


            }


            // Unlike the upload worker, this one does not support cancellation.
            var bgw1 = new BackgroundWorker();
            bgw1.WorkerReportsProgress = true;

            bgw1.DoWork += delegate (object _, DoWorkEventArgs arg)
            {
                mi = delegate ()
                {
                    toolStripStatusLabelStatus.Text = "Downloading config.dat";
                };

                if (this.InvokeRequired)
                {
                    this.Invoke(mi);
                }

                string[] lsreultStrArray = agps_.SendCmd("ls").Replace("\n", "*").Split('*');

                // As in the upload path, the first five ls lines are skipped, and the second '|'
                // field is parsed as the size. If config.dat is listed more than once the last
                // entry wins, and a size that int.Parse rejects throws and ends the run with an
                // error.
                for (int i = 5; i < lsreultStrArray.Length; i++)
                {
                    if (lsreultStrArray[i].Split('|')[0].ToLower() == "config.dat")
                    {

                        string[] configinfo = lsreultStrArray[i].Split('|');
                        cfgfilesize = int.Parse(configinfo[1]);
                    }
                }

                // config.dat is read into memory rather than to disk, and the resulting
                // Configuration becomes arg.Result for RunWorkerCompleted. A failed fetch still
                // yields a default Configuration and is listed as Not Found.
                var ms = new MemoryStream();
                try
                {
                    agps_.GetFile("config.dat", ms, progress => bgw1.ReportProgress(progress), cfgfilesize);
                    ms.Seek(0, SeekOrigin.Begin);
                    // Only streams longer than 5 bytes are decoded; a shorter one gives the defaults.
                    if (ms.Length > 5)
                    {
                        arg.Result = Configuration.Decode(ms);
                    }
                    else
                    {
                        arg.Result = new Configuration();
                    }
                }
                catch (Exception ex)
                {
                    arg.Result = new Configuration();
                    Searchresults.Add("config.dat", "Not Found");
                }

                mi = delegate ()
                {
                    toolStripStatusLabelStatus.Text = "Downloading audio.xml ";
                };

                //audio.xml will always overwrite
                try
                {
                    using (FileStream ns = new FileStream(FILE_AUDIO_XML, FileMode.OpenOrCreate))
                    {
                        agps_.GetFile("audio.xml", ns, null, 100);

                    }

                }
                catch (Exception ex)
                {
                    // The slot loop below then looks up station names in this rebuilt file.
                    InitAudiofullnamexml();

                    Searchresults.Add("audio.xml", "Not Found");
                }





                // For each slot, the station file name comes from audio.xml through
                // Getaudiofullnamebyxml, so a slot is fetched under the source name it was
                // uploaded with, not under its slot name.
                foreach (Tuple<string, string> ss in (List<Tuple<string, string>>)arg.Argument)
                {
                    mi = delegate ()
                    {
                        toolStripStatusLabelStatus.Text = "Downloading " + Getaudiofullnamebyxml(ss.Item1);
                    };

                    if (this.InvokeRequired)
                    {
                        this.Invoke(mi);
                    }

                    for (int i = 5; i < lsreultStrArray.Length; i++)
                    {
                        if (lsreultStrArray[i].Split('|')[0].ToLower() == Getaudiofullnamebyxml(ss.Item1).ToLower())
                        {

                            string[] audioinfo = lsreultStrArray[i].Split('|');
                            filesize = int.Parse(audioinfo[1]);
                        }
                    }

                    // The local path is the slot's directory plus the file-name part of that
                    // station name, with spaces replaced by underscores; for example, a walk slot
                    // recorded as 'crossing 1.wav' is saved as crossing_1.wav under
                    // DIRECTORY_MESSAGE_WALK.
                    string Localaudiofilename = Path.Combine(ss.Item2, Path.GetFileName(Getaudiofullnamebyxml(ss.Item1).Replace(' ', '_')));

                    // audiofiless_ maps each display label to the absolute path of that local
                    // file. It is set before the download, so the entry is set even when the fetch
                    // fails.
                    if (ss.Item1.Equals("locator.wav"))
                    {

                        audiofiless_["Locator"] = Path.GetFullPath(Localaudiofilename);
                    }
                    if (ss.Item1.Equals("ack.wav"))
                    {

                        audiofiless_["Acknowledgement"] = Path.GetFullPath(Localaudiofilename);
                    }
                    if (ss.Item1.Equals("location.wav"))
                    {
                        audiofiless_["Location"] = Path.GetFullPath(Localaudiofilename);
                    }
                    if (ss.Item1.Equals("walk.wav"))
                    {

                        audiofiless_["Walk"] = Path.GetFullPath(Localaudiofilename);
                    }
                    if (ss.Item1.Equals("fdw.wav"))
                    {

                        audiofiless_["Clearance"] = Path.GetFullPath(Localaudiofilename);
                    }
                    if (ss.Item1.Equals("cntdwn.wav"))
                    {
                        audiofiless_["Countdown"] = Path.GetFullPath(Localaudiofilename);
                    }



                    // OpenOrCreate creates the local file before GetFile runs, so a failed
                    // download can leave an empty file behind. Each failure adds one Not Found
                    // entry under a readable label, and the loop moves on to the next slot.
                    using (FileStream fs = new FileStream(Localaudiofilename, FileMode.OpenOrCreate))
                    {
                        try
                        {
                            agps_.GetFile(Getaudiofullnamebyxml(ss.Item1), fs, progress => bgw1.ReportProgress(progress), filesize);
                        }
                        catch (Exception ex)
                        {
                            if (ss.Item1.Equals("ack.wav"))
                            {
                                Searchresults.Add("acknowledgement audio", "Not Found");
                            }
                            if (ss.Item1.Equals("locator.wav"))
                            {
                                Searchresults.Add("locator audio", "Not Found");
                            }
                            if (ss.Item1.Equals("fdw.wav"))
                            {
                                Searchresults.Add("clearance audio", "Not Found");
                            }
                            if (ss.Item1.Equals("walk.wav"))
                            {
                                Searchresults.Add("walk audio", "Not Found");
                            }
                            if (ss.Item1.Equals("cntdwn.wav"))
                            {
                                Searchresults.Add("countdown audio", "Not Found");
                            }
                            if (ss.Item1.Equals("location.wav"))
                            {
                                Searchresults.Add("location audio", "Not Found");
                            }

                        }

                    }

                }






            };

            bgw1.ProgressChanged += delegate (object _, ProgressChangedEventArgs arg)
            {
                toolStripProgressBar1.Value = arg.ProgressPercentage;

                Progress.Text = "Progress:" + arg.ProgressPercentage.ToString() + "%";
            };

            //If config.dat file is lost, then keep you dummied options
            bgw1.RunWorkerCompleted += delegate (object _, RunWorkerCompletedEventArgs arg)
            {
                // Runs on the UI thread after DoWork. A DoWork exception skips the whole
                // configuration step and goes to the error branch.
                if (arg.Error == null)
                {

                    toolStripStatusLabelStatus.Text = "Downloading Profile DONE";
                    Progress.Text = "Progress:";

                    // Both flags are held true only while the form is rebuilt from the downloaded
                    // Configuration and are cleared after the switch. Every mode-dependent control
                    // is first shown and set to black; the matching case then hides or greys the
                    // ones for the station's mode.
                    isfromloadprofile = true;
                    isfromloadconfig = true;
                    hidden_in_mode_test_.ForEach(s => s.Visible = true);
                    hidden_in_mode_off_.ForEach(w => w.Visible = true);
                    grey_in_mode_off_.ForEach(s => s.ForeColor = System.Drawing.Color.Black);

                    hidden_in_mode_beacon_.ForEach(s => s.Visible = true);
                    grey_in_mode_beacon_.ForEach(s => s.ForeColor = System.Drawing.Color.Black);

                    hidden_in_mode_mutcd_.ForEach(s => s.Visible = true);
                    grey_in_mode_mutcd_.ForEach(s => s.ForeColor = System.Drawing.Color.Black);

                    hidden_in_mode_rrfb_.ForEach(s => s.Visible = true);
                    grey_in_mode_rrfb_.ForEach(s => s.ForeColor = System.Drawing.Color.Black);

                    hidden_in_mode_tac_.ForEach(s => s.Visible = true);

                    // FindStringExact returns the position of the mode's name in comboBoxMode, and
                    // that position is compared with APSMODE_TYPE values. The combo items must therefore
                    // stay in the same order as APSMODE_TYPE. If the name is not found, -1 matches no
                    // case and no configuration is applied.
                    switch (comboBoxMode.FindStringExact(((Configuration)arg.Result).Mode.ToString()))
                    {
                        case (int)APSMODE_TYPE.APS_TAC:
                            hidden_in_mode_tac_.ForEach(s => s.Visible = false);
                            // TAC and BEACON bind the clearance-mode combo to
                            // FDWMode_noDestBecaon, and the other modes bind it to FDWMode, each
                            // as Key/Value pairs of the enum's integer and name. The list is bound
                            // before ApplyConfiguration_ so the mode's choices are in place when
                            // the configuration is applied.
                            comboBoxClearanceMode.DataSource = Enum.GetValues(typeof(Configuration.FDWMode_noDestBecaon)).Cast<Configuration.FDWMode_noDestBecaon>().Select(p => new { Key = (int)p, Value = p.ToString() }).ToList();

                            ApplyConfiguration_((Configuration)arg.Result);
                            prevapsmode = (int)APSMODE_TYPE.APS_TAC;
                            break;

                        case (int)APSMODE_TYPE.APS_MUTCD:

                            hidden_in_mode_mutcd_.ForEach(s => s.Visible = false);
                            grey_in_mode_mutcd_.ForEach(s => s.ForeColor = System.Drawing.Color.Silver);
                            comboBoxClearanceMode.DataSource = Enum.GetValues(typeof(Configuration.FDWMode)).Cast<Configuration.FDWMode>().Select(p => new { Key = (int)p, Value = p.ToString() }).ToList();

                            ApplyConfiguration_((Configuration)arg.Result);

                            // These checks come after ApplyConfiguration_ so they read the
                            // downloaded check box and clearance-mode values; the walk volume
                            // control also appears when the clearance mode is at its third entry.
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

                            prevapsmode = (int)APSMODE_TYPE.APS_MUTCD;

                            break;
                        case (int)APSMODE_TYPE.APS_RRFB:
                            hidden_in_mode_rrfb_.ForEach(s => s.Visible = false);

                            grey_in_mode_rrfb_.ForEach(s => s.ForeColor = System.Drawing.Color.Silver);

                            comboBoxClearanceMode.DataSource = Enum.GetValues(typeof(Configuration.FDWMode)).Cast<Configuration.FDWMode>().Select(p => new { Key = (int)p, Value = p.ToString() }).ToList();
                            ApplyConfiguration_((Configuration)arg.Result);
                            prevapsmode = (int)APSMODE_TYPE.APS_RRFB;

                            break;
                        case (int)APSMODE_TYPE.APS_TEST:

                            hidden_in_mode_test_.ForEach(s => s.Visible = false);

                            comboBoxClearanceMode.DataSource = Enum.GetValues(typeof(Configuration.FDWMode)).Cast<Configuration.FDWMode>().Select(p => new { Key = (int)p, Value = p.ToString() }).ToList();
                            ApplyConfiguration_((Configuration)arg.Result);
                            prevapsmode = (int)APSMODE_TYPE.APS_TEST;
                            break;
                        // APS_OFF leaves the clearance-mode list and prevapsmode as they were.
                        case (int)APSMODE_TYPE.APS_OFF:
                            
                            hidden_in_mode_off_.ForEach(s => s.Visible = false);
                            grey_in_mode_off_.ForEach(s => s.ForeColor = System.Drawing.Color.Silver);
                            
                            ApplyConfiguration_((Configuration)arg.Result);

                            break;
                        
                        case (int)APSMODE_TYPE.APS_BEACON:

                            hidden_in_mode_beacon_.ForEach(s => s.Visible = false);
                            grey_in_mode_beacon_.ForEach(s => s.ForeColor = System.Drawing.Color.Silver);
                            comboBoxClearanceMode.DataSource = Enum.GetValues(typeof(Configuration.FDWMode_noDestBecaon)).Cast<Configuration.FDWMode_noDestBecaon>().Select(p => new { Key = (int)p, Value = p.ToString() }).ToList();

                            ApplyConfiguration_((Configuration)arg.Result);
                            prevapsmode = (int)APSMODE_TYPE.APS_BEACON;
                            break;
                    }
                    isfromloadprofile = false;
                    isfromloadconfig = false;

                    // Missing files are listed in one message box, each label padded to 20
                    // characters and ordered by status text.
                    if (Searchresults.Count > 0)
                    {
                        List<KeyValuePair<string, string>> sortresult = Searchresults.ToList();
                        sortresult.Sort((p1, p2) => p1.Value.CompareTo(p2.Value));
                        String caption = "audios download status:";
                        string str2 = "";

                        foreach (var kvp in sortresult)
                        {
                            str2 = str2 + kvp.Key.PadRight(20) + "\t" + kvp.Value + Environment.NewLine;

                        }


                        MessageBox.Show(str2, caption);

                    }
                }
                else
                {
                    // Shown instead of applying any configuration, for example when an ls size
                    // does not parse.
                    MessageBox.Show("Error getting file:\n\n" + arg.Error.ToString());
                }
                // The form is re-enabled on both paths, and the progress bar is reset.
                Enabled = true;

                toolStripProgressBar1.Value = toolStripProgressBar1.Minimum;
                DisableControls(buttonCancelUpload);
            };
            bgw1.RunWorkerAsync(tosave);
        }

        /// <summary>
        /// Sends the profile by the POAS or the non-POAS handler depending on agps_.is_POAS.
        /// </summary>
        private void uploadprofiletostn_Click(object sender, EventArgs e)
        {
            if (agps_.is_POAS)
            {
                sendprofiletostn_Click(sender, e);
            }
            else
            {
                SendProfiletoStn_Click(sender, e);
            }
        }

        /// <summary>
        /// Downloads by the POAS handler or by Downloadallaudio_Click above, depending on
        /// agps_.is_POAS.
        /// </summary>
        private void downloadprofilefromstn_Click(object sender, EventArgs e)
        {
            if (agps_.is_POAS)
            {
                buttonDownloadAll_Click_1(sender, e);
            }
            else
            {
                Downloadallaudio_Click(sender, e);
            }
        }

        /// <summary>
        /// Uploads audio by the POAS handler or by Uploadallaudio_Click above, depending on
        /// agps_.is_POAS.
        /// </summary>
        private void uploadallaudio_Click(object sender, EventArgs e)
        {
            if (agps_.is_POAS)
            {
                buttonUploadAll_Click(sender, e);
            }
            else
            {
                Uploadallaudio_Click(sender, e);
            }
        }
    }
}
