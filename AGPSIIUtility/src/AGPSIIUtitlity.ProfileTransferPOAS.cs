/*
 * Moves a station profile between the PC and the connected unit through agps_. The download
 * handler reads the unit's file listing, config.dat, audio.xml and up to six known audio files
 * into local message folders. It then applies the decoded configuration to the mode-dependent
 * controls. The upload handler sends a configuration built from the controls, converts and puts
 * each selected audio file, optionally sets the unit's clock, and puts audio.xml last. Both
 * handlers run device I/O on a BackgroundWorker, pass status text to the UI thread through
 * MethodInvoker and Invoke, and drive toolStripProgressBar1 from the transfer progress callbacks,
 * while a third handler picks a bootloader firmware file.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AGPSII;
using AGPS;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace AGPSIIUtility
{
    public partial class AGPSIIUtitlity : Form
    {
        /// <summary>
        /// Downloads the profile: it collects the device audio names to fetch, then a worker thread
        /// reads the listing, config.dat, audio.xml and each audio file. The completion handler
        /// applies the decoded configuration and lists any file marked Not Found.
        /// </summary>
        private void buttonDownloadAll_Click_1(object sender, EventArgs e)
        {
            // Fallback expected lengths passed to GetFile when a file is absent from the listing.
            // filesize is not reset per item, so an unlisted audio file reuses the size found for
            // the previous one.
            int filesize = 100;
            int cfgfilesize = 100;
            // Filled on the worker thread with a display name mapped to "Not Found" for each
            // download that threw, and read in RunWorkerCompleted only after the worker has ended.
            Dictionary<string, string> Searchresults = new Dictionary<string, string>();
            toolStripProgressBar1.Value = toolStripProgressBar1.Minimum;
            // Disabling the whole form blocks a second run or any edits while the worker uses
            // agps_. RunWorkerCompleted re-enables it on both the success and the error path.
            this.Enabled = false;

            MethodInvoker mi = new MethodInvoker(delegate
            {
                toolStripStatusLabelStatus.Text = "";
            });


            #region Audio List
            // Pairs each device file name with the local message folder it is saved into. Only the
            // six names tested below are added, so a button tagged with any other name is left out
            // of the download.
            List<Tuple<string, string>> audio_put_list = new List<Tuple<string, string>>();
            audio_put_list.Clear();

            foreach (var button in all_audio_buttons_put)
            {
                // put corresponds audio file name and directory in message folder
                // get original pedconnex audio names as they are in the unit i.e. running audio
                Tuple<string, ComboBox> iTag = (Tuple<string, ComboBox>)button.Tag;
                // Runs on the UI thread, so after the loop the label shows the last button's name
                // until the worker replaces it.
                toolStripStatusLabelStatus.Text = iTag.Item1;

                if (iTag.Item1.Equals("locator.wav"))
                {
                    Tuple<string, string> fileToPut = new Tuple<string, string>(iTag.Item1, DIRECTORY_MESSAGE_LOCATOR);//locator
                    audio_put_list.Add(fileToPut);
                }
                if (iTag.Item1.Equals("ack.wav"))
                {
                    Tuple<string, string> fileToPut = new Tuple<string, string>(iTag.Item1, DIRECTORY_MESSAGE_ACK);//ack
                    audio_put_list.Add(fileToPut);
                }
                if (iTag.Item1.Equals("location.wav"))
                {
                    Tuple<string, string> fileToPut = new Tuple<string, string>(iTag.Item1, DIRECTORY_MESSAGE_LOCATION);//location
                    audio_put_list.Add(fileToPut);
                }
                if (iTag.Item1.Equals("walk.wav"))
                {
                    Tuple<string, string> fileToPut = new Tuple<string, string>(iTag.Item1, DIRECTORY_MESSAGE_WALK);//walk
                    audio_put_list.Add(fileToPut);
                }
                if (iTag.Item1.Equals("fdw.wav"))
                {
                    Tuple<string, string> fileToPut = new Tuple<string, string>(iTag.Item1, DIRECTORY_MESSAGE_CLEARANCE);//clearance
                    audio_put_list.Add(fileToPut);
                }

                if (iTag.Item1.Equals("cntdwn.wav"))
                {
                    Tuple<string, string> fileToPut = new Tuple<string, string>(iTag.Item1, DIRECTORY_MESSAGE_COUNTDOWN);//countdown
                    audio_put_list.Add(fileToPut);
                }
            }
            #endregion

            // Created on the UI thread, so ProgressChanged and RunWorkerCompleted are raised back
            // on that thread and can touch controls directly.
            BackgroundWorker bgw = new BackgroundWorker();
            bgw.WorkerReportsProgress = true;
            bgw.DoWork += (_, arg) =>
            {

                mi = new MethodInvoker(delegate
                {
                    toolStripStatusLabelStatus.Text = "Downloading config.dat";
                });
                // DoWork runs on a pool thread where InvokeRequired is true, so the label change
                // is marshalled to the UI thread with a blocking Invoke.
                if (this.InvokeRequired) this.Invoke(mi);

                // Newlines are turned into '*' so one Split yields one entry per listing line. The
                // same array is reused for every size lookup below.
                var listString = agps_.SendCmd("ls").Replace("\n", "*").Split('*');
                // The first five entries of the listing are never examined. Each later entry is
                // split on '|' with the name in the first field and the size in the second, and a
                // non-numeric size throws.
                for (int i = 5; i < listString.Length; i++)
                {
                    var x = listString[i];
                    // The listed name is lowercased before comparing, so "CONFIG.DAT" also
                    // matches. If a name is listed twice, the later entry's size wins.
                    if (x.Split('|')[0].ToLower() == "config.dat")
                    {
                        var n = x.Split('|');
                        cfgfilesize = Int32.Parse(n[1]);

                    }
                }
                //config.dat part
                var cfgStream = new MemoryStream();
                // This first config.dat read is guarded: on any failure the result is a default
                // Configuration and config.dat is marked Not Found.
                try
                {
                    agps_.GetFile("config.dat", cfgStream, progress =>
                    {
                        bgw.ReportProgress(progress);
                    }, cfgfilesize);
                    // The stream is rewound so Decode reads from the first byte that GetFile
                    // wrote.
                    cfgStream.Seek(0, SeekOrigin.Begin);
                    // A stream of five bytes or fewer is not decoded and leaves Result as it was.
                    // The second config.dat read further down sets Result again unless it throws.
                    if (cfgStream.Length > 5)
                    {
                        arg.Result = AGPSII.Configuration.Decode(cfgStream);
                    }
                }
                catch (Exception)
                {
                    arg.Result = new AGPSII.Configuration();
                    Searchresults.Add("config.dat", "Not Found");
                }

                // download audio.xml
                mi = new MethodInvoker(delegate
                {
                    toolStripStatusLabelStatus.Text = "Downloading audio.xml ";
                });
                if (this.InvokeRequired) this.Invoke(mi);
                try
                {
                    using (var output = new FileStream(FILE_AUDIO_XML, FileMode.OpenOrCreate))
                    {
                        // An expected size of 100 and no progress callback, so this transfer does
                        // not move the progress bar.
                        agps_.GetFile("audio.xml", output, null, 100);
                    }
                }
                catch (System.Exception)
                {
                    // If audio.xml cannot be fetched, InitAudiofullnamexml is called in its place
                    // and the failure is recorded. The audio loop below runs either way.
                    InitAudiofullnamexml();
                    Searchresults.Add("audio.xml", "Not Found");
                }

                // arg.Argument is the audio_put_list handed to RunWorkerAsync.
                foreach (Tuple<string, string> item in (List<Tuple<string, string>>)arg.Argument)
                {
                    mi = new MethodInvoker(delegate
                    {
                        toolStripStatusLabelStatus.Text = "Downloading " + item.Item1;
                    });
                    if (this.InvokeRequired) this.Invoke(mi);


                    // The lowercased listing name is compared with item.Item1 as it stands, so
                    // only lower-case item names can match, as all six here are.
                    for (int i = 5; i < listString.Length; i++)
                    {
                        var x = listString[i];
                        if (x.Split('|')[0].ToLower() == item.Item1)
                        {
                            var n = x.Split('|');
                            filesize = Int32.Parse(n[1]);
                        }
                    }

                    // The local path is the name Getaudiofullnamebyxml returns with spaces turned
                    // to underscores, cut to its file name and placed in the item's folder. For
                    // example "C:\clips\My Walk.wav" becomes "My_Walk.wav" inside
                    // DIRECTORY_MESSAGE_WALK.
                    string desname = Path.Combine(item.Item2, Path.GetFileName(Getaudiofullnamebyxml(item.Item1).Replace(' ', '_')));

                    // Each role's absolute local path is stored in audiofiless_ before the
                    // download starts, so the entry is set even when GetFile below fails.
                    if (item.Item1.Equals("locator.wav"))
                    {
                        audiofiless_["Locator"] = Path.GetFullPath(desname);
                    }
                    if (item.Item1.Equals("ack.wav"))
                    {
                        audiofiless_["Acknowledgement"] = Path.GetFullPath(desname);
                    }
                    if (item.Item1.Equals("location.wav"))
                    {
                        audiofiless_["Location"] = Path.GetFullPath(desname);
                    }
                    if (item.Item1.Equals("walk.wav"))
                    {
                        audiofiless_["Walk"] = Path.GetFullPath(desname);
                    }
                    if (item.Item1.Equals("fdw.wav"))
                    {
                        audiofiless_["Clearance"] = Path.GetFullPath(desname);
                    }
                    if (item.Item1.Equals("cntdwn.wav"))
                    {
                        audiofiless_["Countdown"] = Path.GetFullPath(desname);
                    }

                    using (var output = new FileStream(desname, FileMode.OpenOrCreate))
                    {
                        // Each audio download is guarded on its own, so one missing file is
                        // recorded and the remaining files are still fetched.
                        try
                        {
                            agps_.GetFile(item.Item1, output, progress =>
                            {
                                bgw.ReportProgress(progress);
                            }, filesize);
                        }
                        catch (System.Exception)
                        {
                            // The device name is mapped to a readable label for the failure list
                            // shown after the worker ends.
                            if (item.Item1.Equals("ack.wav"))
                            {
                                Searchresults.Add("acknowledgement audio", "Not Found");

                            }
                            if (item.Item1.Equals("locator.wav"))
                            {
                                Searchresults.Add("locator audio", "Not Found");

                            }
                            if (item.Item1.Equals("fdw.wav"))
                            {
                                Searchresults.Add("clearance audio", "Not Found");

                            }
                            if (item.Item1.Equals("walk.wav"))
                            {
                                Searchresults.Add("walk audio", "Not Found");

                            }
                            if (item.Item1.Equals("cntdwn.wav"))
                            {
                                Searchresults.Add("countdown audio", "Not Found");

                            }
                            if (item.Item1.Equals("location.wav"))
                            {
                                Searchresults.Add("location audio", "Not Found");

                            }
                        }
                    }
                }

                // download configuration
                //config.dat part
                mi = new MethodInvoker(delegate
                {
                    toolStripStatusLabelStatus.Text = "Downloading config.dat";
                });
                if (this.InvokeRequired) this.Invoke(mi);

                // config.dat is read a second time, after the audio, and outside any try. A
                // failure here ends the worker with arg.Error set, so the completion handler shows
                // the error instead of applying a configuration.
                for (int i = 5; i < listString.Length; i++)
                {
                    var x = listString[i];
                    if (x.Split('|')[0].ToLower() == "config.dat")
                    {
                        var n = x.Split('|');
                        cfgfilesize = Int32.Parse(n[1]);

                    }
                }
                var cfStream = new MemoryStream();
                agps_.GetFile("config.dat", cfStream, progress =>
                {
                    bgw.ReportProgress(progress);
                }, cfgfilesize);
                cfStream.Seek(0, SeekOrigin.Begin);
                // This result replaces the one from the first read. A stream of five bytes or
                // fewer gives a default Configuration rather than leaving Result unset.
                if (cfStream.Length > 5)
                {
                    arg.Result = AGPSII.Configuration.Decode(cfStream);
                }
                else
                {
                    arg.Result = new AGPSII.Configuration();
                }

            };
            bgw.ProgressChanged += (_, arg) =>
            {
                // The percentage from the GetFile callbacks is assigned straight to Value, so it
                // must lie between the bar's Minimum and Maximum or the setter throws.
                toolStripProgressBar1.Value = arg.ProgressPercentage;
                Progress.Text = "Progress:" + arg.ProgressPercentage.ToString() + "%";
            };

            bgw.RunWorkerCompleted += (_, arg) =>
            {
                if (arg.Error == null)
                {
                    toolStripStatusLabelStatus.Text = "Downloading Profile DONE";
                    Progress.Text = "Progress:";
                    // Both flags are true only while the mode switch and ApplyConfiguration_ run
                    // below, and are cleared right after the switch.
                    isfromloadprofile = true;
                    isfromloadconfig = true;
                    // Every mode's hidden and greyed controls are first restored to visible and
                    // black, so each case below only has to hide and grey the controls of the
                    // loaded mode.
                    hidden_in_mode_test_.ForEach(s => s.Visible = true);
                    hidden_in_mode_off_.ForEach(w => w.Visible = true);
                    grey_in_mode_off_.ForEach(s => s.ForeColor = Color.Black);
                    hidden_in_mode_beacon_.ForEach(b => b.Visible = true);
                    grey_in_mode_beacon_.ForEach(b => b.ForeColor = Color.Black);
                    hidden_in_mode_mutcd_.ForEach(m => m.Visible = true);
                    grey_in_mode_mutcd_.ForEach(m => m.ForeColor = Color.Black);
                    hidden_in_mode_rrfb_.ForEach(r => r.Visible = true);
                    grey_in_mode_rrfb_.ForEach(r => r.ForeColor = Color.Black);
                    hidden_in_mode_tac_.ForEach(t => t.Visible = true);   // Added for TAC
                    // The case is the position of the configuration's Mode name among
                    // comboBoxMode's items: a name found as the fifth item gives 4 and takes the
                    // TAC branch. A name that is not found gives -1, which matches no case, so no
                    // configuration is applied.
                    switch (comboBoxMode.FindStringExact(((AGPSII.Configuration)arg.Result).Mode.ToString()))
                    {
                        case 4://tac
                            hidden_in_mode_tac_.ForEach(ap => ap.Visible = false);
                            // In each case that rebinds comboBoxClearanceMode, the new list is in
                            // place before ApplyConfiguration_ runs. TAC and beacon get
                            // FDWMode_noDestBecaon values; MUTCD, RRFB and test get FDWMode, as
                            // Key/Value pairs of each enum value's integer and name.
                            comboBoxClearanceMode.DataSource = Enum.GetValues(typeof(AGPSII.Configuration.FDWMode_noDestBecaon)).Cast<AGPSII.Configuration.FDWMode_noDestBecaon>().Select(p => new { Key = (int)p, Value = p.ToString() }).ToList();
                            ApplyConfiguration_((AGPSII.Configuration)arg.Result);
                            prevapsmode = 4;
                            break;

                        case 1://mutcd
                            hidden_in_mode_mutcd_.ForEach(a => a.Visible = false);
                            grey_in_mode_mutcd_.ForEach(a => a.ForeColor = Color.Silver);
                            comboBoxClearanceMode.DataSource = Enum.GetValues(typeof(AGPSII.Configuration.FDWMode)).Cast<AGPSII.Configuration.FDWMode>().Select(p => new { Key = (int)p, Value = p.ToString() }).ToList();
                            ApplyConfiguration_((AGPSII.Configuration)arg.Result);
                            // These checks read the checkboxes after ApplyConfiguration_ has set
                            // them. The walk volume shows for checkBoxepaps, and also for
                            // checkBoxEpcf when clearance index 2 is selected.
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
                            prevapsmode = 1;//mutcd
                            break;
                        case 2://rrfb
                            hidden_in_mode_rrfb_.ForEach(r => r.Visible = false);
                            grey_in_mode_rrfb_.ForEach(r => r.ForeColor = Color.Silver);
                            comboBoxClearanceMode.DataSource = Enum.GetValues(typeof(AGPSII.Configuration.FDWMode)).Cast<AGPSII.Configuration.FDWMode>().Select(p => new { Key = (int)p, Value = p.ToString() }).ToList();
                            ApplyConfiguration_((AGPSII.Configuration)arg.Result);
                            prevapsmode = 2;//rrfb
                            break;
                        case 5://test
                            hidden_in_mode_test_.ForEach(a => a.Visible = false);
                            comboBoxClearanceMode.DataSource = Enum.GetValues(typeof(AGPSII.Configuration.FDWMode)).Cast<AGPSII.Configuration.FDWMode>().Select(p => new { Key = (int)p, Value = p.ToString() }).ToList();
                            ApplyConfiguration_((AGPSII.Configuration)arg.Result);
                            prevapsmode = 5;//test
                            break;
                        // Off keeps the current clearance list and does not change prevapsmode.
                        case 0://off
                            hidden_in_mode_off_.ForEach(a => a.Visible = false);
                            grey_in_mode_off_.ForEach(a => a.ForeColor = Color.Silver);
                            ApplyConfiguration_((AGPSII.Configuration)arg.Result);
                            break;

                        case 3://beacon
                            hidden_in_mode_beacon_.ForEach(a => a.Visible = false);
                            grey_in_mode_beacon_.ForEach(a => a.ForeColor = Color.Silver);
                            comboBoxClearanceMode.DataSource = Enum.GetValues(typeof(AGPSII.Configuration.FDWMode_noDestBecaon)).Cast<AGPSII.Configuration.FDWMode_noDestBecaon>().Select(p => new { Key = (int)p, Value = p.ToString() }).ToList();
                            ApplyConfiguration_((AGPSII.Configuration)arg.Result);
                            prevapsmode = 3;
                            break;

                    }


                    isfromloadprofile = false;
                    isfromloadconfig = false;
                    // A box appears only when at least one download failed. It lists each failed
                    // item, padded to 20 characters and ordered by its status text.
                    if (Searchresults.Count > 0)
                    {
                        var sortedDict = Searchresults.ToList();
                        sortedDict.Sort((p1, p2) => p1.Value.CompareTo(p2.Value));
                        string audiostatus = "audios download status:";
                        string audiostatusdetail = "";
                        foreach (KeyValuePair<string, string> kvp in sortedDict)
                        {
                            audiostatusdetail += kvp.Key.PadRight(20) + "\t" + kvp.Value + System.Environment.NewLine;
                        }
                        MessageBox.Show(audiostatusdetail, audiostatus);
                    }
                }
                else
                {
                    MessageBox.Show("Error getting file:\n\n" + arg.Error.ToString());
                }
                // Runs on both the success and the error path, undoing the form disable done
                // before the worker started.
                this.Enabled = true;
                toolStripProgressBar1.Value = toolStripProgressBar1.Minimum;
                DisableControls(buttonCancelUpload);
            };

            // The list reaches DoWork as arg.Argument.
            bgw.RunWorkerAsync(audio_put_list);
        }

        /// <summary>
        /// Uploads the profile: the configuration built from the controls, each audio file chosen
        /// in the audio combo boxes, optionally the PC time, and audio.xml last, after the loop has
        /// recorded the new names. The utility controls stay disabled and both cancel buttons stay
        /// enabled until RunWorkerCompleted.
        /// </summary>
        private void sendprofiletostn_Click(object sender, EventArgs e)
        {
            buttonUploadAll.Enabled = false;
            buttonUploadAll2.Enabled = false;

            DisableUtilityControls();
            EnableControls(buttonCancelUpload);
            EnableControls(buttonCancelUpload2);

            toolStripProgressBar1.Value = toolStripProgressBar1.Minimum;


            int filenum = 1;

            #region Audio List
            List<Tuple<string, System.IO.FileInfo>> audio_put_list = new List<Tuple<string, System.IO.FileInfo>>();
            audio_put_list.Clear();

            MethodInvoker mi = new MethodInvoker(delegate
            {
                toolStripStatusLabelStatus.Text = "";
            });

            foreach (var button in all_audio_buttons_put)
            {
                // put corresponds audio file name and directory in message folder
                // get original pedconnex audio names as they are in the unit i.e. running audio
                Tuple<string, ComboBox> iTag = (Tuple<string, ComboBox>)button.Tag;
                toolStripStatusLabelStatus.Text = iTag.Item1;

                // A combo showing a NullFile or AddFile entry has no file to send, so that role is
                // skipped. Any other selection is cast to FileInfo_FileName.
                if (iTag.Item2.SelectedItem is NullFile || iTag.Item2.SelectedItem is AddFile) { continue; }

                var file_info = ((FileInfo_FileName)iTag.Item2.SelectedItem).file_info;
                Tuple<string, System.IO.FileInfo> fileToPut = new Tuple<string, System.IO.FileInfo>(iTag.Item1, file_info);
                audio_put_list.Add(fileToPut);
            }
            #endregion

            #region downloading audio.xml
            mi = new MethodInvoker(delegate
            {
                toolStripStatusLabelStatus.Text = "Downloading audio.xml ";
            });
            if (this.InvokeRequired) this.Invoke(mi);

            // audio.xml is fetched synchronously before the worker starts, so FILE_AUDIO_XML,
            // which is put back at the end of the worker, begins from the unit's copy. On failure
            // InitAudiofullnamexml is called instead.
            try
            {
                using (var output = new FileStream(FILE_AUDIO_XML, FileMode.OpenOrCreate))
                {
                    agps_.GetFile("audio.xml", output, null, 100);
                }
            }
            catch (Exception)
            {
                InitAudiofullnamexml();
            }
            #endregion

            // Unlike the download worker, this one is kept in a field and supports cancellation,
            // which the loop checks once per file.
            bgw_g = null;//initial for close process early
            bgw_g = new BackgroundWorker();
            bgw_g.WorkerReportsProgress = true;
            bgw_g.WorkerSupportsCancellation = true;
            bgw_g.DoWork += (a, args) =>
            {
                // A relative path, so the converted audio is written to the process's current
                // directory and deleted after each file.
                var tempfile = "tmp.wav";
                int convertstatus = -2;

                // The argument layout is set at RunWorkerAsync: [0] the audio list, [1] the
                // Configuration snapshot, [2] the edit-station-info flag.
                object[] arrArgs = (object[])args.Argument;


                mi = new MethodInvoker(delegate
                {
                    toolStripStatusLabelStatus.Text = "Uploading config.dat";
                });
                if (this.InvokeRequired) this.Invoke(mi);

                // The configuration is sent before any audio. If this throws, the worker ends with
                // Error and no audio is sent.
                agps_.SendConfiguration((AGPSII.Configuration)arrArgs[1], progress =>
                {
                    bgw_g.ReportProgress(progress);
                }, true);

                foreach (Tuple<string, System.IO.FileInfo> item in (List<Tuple<string, System.IO.FileInfo>>)arrArgs[0])
                {
                    mi = new MethodInvoker(delegate
                    {
                        toolStripStatusLabelStatus.Text = "Uploading " + item.Item1;
                    });
                    if (this.InvokeRequired) this.Invoke(mi);


                    //step 1: resize the output file according to checkbox

                    bool ispostprocess = false;
                    // Normalization follows checkBoxNormalizeAudio for every role except locator
                    // and countdown, which always pass false.
                    if ((!item.Item1.Contains("locator.wav")) && (!item.Item1.Contains("cntdwn.wav")))
                    {
                        ispostprocess = checkBoxNormalizeAudio.Checked;
                    }
                    // 8 when checkBoxAudioFileSize is checked, otherwise 16, passed as the third
                    // argument of convert_to_mono_wave.
                    int resizeOutput = checkBoxAudioFileSize.Checked ? 8 : 16;

                    // Cancellation is checked before each file. break skips the remaining files,
                    // but the clock setting and the audio.xml upload after the loop still run.
                    if (bgw_g.CancellationPending == true)
                    {
                        break;
                    }
                    var srcfile = item.Item2.FullName;
                    var filename = item.Item2.Name;

                    // .opus files are skipped with a warning shown from the worker thread. Since
                    // continue comes before UpdatesingleAudiofullnamexml, their names are not
                    // recorded.
                    if (item.Item2.Name.EndsWith(".opus", StringComparison.CurrentCultureIgnoreCase))
                    {
                        MessageBox.Show("Cannot send audio file : " + filename.ToString() + "\n.opus audio files are not supported by this firmware version!", "audio file format not supported!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        continue;
                    }

                    // The new name is recorded before conversion, so it is kept even if conversion
                    // fails or the file is not put.
                    UpdatesingleAudiofullnamexml(item.Item1, filename);
                    if (item.Item1 != "cntdwn.wav")
                    {
                        // Only a return of 0 leads to an upload. Starting at -2 means a conversion
                        // that throws InvalidOperationException leaves the status non-zero and the
                        // file is skipped; other exception types escape and end the worker with
                        // Error.
                        convertstatus = -2;//initial
                        try
                        {
                            convertstatus = convert_to_mono_wave(srcfile, tempfile, resizeOutput, 16000, ispostprocess, 100);
                        }
                        catch (System.InvalidOperationException exc)
                        {
                            MessageBox.Show("Error converting audio file:\n\n" + exc.Message);
                        }

                        if ((convertstatus == 0) && (srcfile != String.Empty))
                        {
                            using (var input = new System.IO.FileStream(tempfile, System.IO.FileMode.Open))
                            {
                                agps_.PutFile(item.Item1, input, progress =>
                                {
                                    bgw_g.ReportProgress(progress);
                                });
                            }
                        }
                        // tmp.wav is removed after each converted file so it is not left behind
                        // between iterations.
                        if (File.Exists(tempfile))
                        {
                            File.Delete(tempfile);
                        }
                    }
                    else
                    {
                        // Countdown audio is put as the source file unchanged, with no conversion,
                        // and only when cntdwnBox is checked.
                        if ((srcfile != String.Empty) && (cntdwnBox.Checked == true))
                        {
                            using (var input = new System.IO.FileStream(srcfile, System.IO.FileMode.Open))
                            {
                                agps_.PutFile(item.Item1, input, progress =>
                                {
                                    bgw_g.ReportProgress(progress);
                                });
                            }
                        }
                    }
                    filenum++;
                }

                // The unit's clock is set after the audio, from the PC's local time.
                if (checkBoxAutoPCTime.Checked)
                {
                    agps_.SetTime(DateTime.Now);
                }

                mi = new MethodInvoker(delegate
                {
                    toolStripStatusLabelStatus.Text = "Uploading audio.xml";
                });
                if (this.InvokeRequired) this.Invoke(mi);
                // audio.xml goes last so the unit receives the names recorded by the loop.
                using (var input = new System.IO.FileStream(FILE_AUDIO_XML, System.IO.FileMode.Open))
                {
                    agps_.PutFile("audio.xml", input, progress =>
                    {
                        bgw_g.ReportProgress(progress);
                    });
                }

            };

            bgw_g.ProgressChanged += (_, args) =>
            {
                toolStripProgressBar1.Value = args.ProgressPercentage;
                Progress.Text = "Progress:" + args.ProgressPercentage.ToString() + "%";
            };


            bgw_g.RunWorkerCompleted += (_, args) =>
            {
                // The first failure calls buttonUploadAll_Click once and leaves the rest to its
                // run. A second consecutive failure resets resend and shows the error, and any
                // success resets resend to zero.
                if (args.Error != null)
                {
                    resend++;
                    if (resend > 1)
                    {
                        resend = 0;
                        MessageBox.Show("Error putting all files:\n\n" + args.Error.ToString());
                    }
                    else if (resend == 1)
                    {
                        buttonUploadAll_Click(sender, e);
                        return;
                    }
                }
                else
                {
                    resend = 0;

                }
                // Reached both on success and after a second failure, so the status reads DONE
                // also after the error box.
                toolStripStatusLabelStatus.Text = "Uploading Profile DONE";
                toolStripProgressBar1.Value = toolStripProgressBar1.Minimum;
                Progress.Text = "Progress:";
                EnableUtilityControls();
                DisableControls(buttonCancelUpload);
                DisableControls(buttonCancelUpload2);
            };

            // Read from the controls on the UI thread before the worker starts, so the worker
            // sends this snapshot without touching controls for it.
            AGPSII.Configuration config = GetConfiguration_();

            bgw_g.RunWorkerAsync(new object[] { audio_put_list, config, checkBoxEditStationInfo.Checked });

        }


        /// <summary>
        /// Lets the user pick one existing firmware file. Only on OK is its full path stored in
        /// firmware_file_st_bootloader_full_name_ and its file name shown in Bootfimware.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {

            OpenFileDialog openFileDialog = new OpenFileDialog();
            // The path is joined by plain string concatenation, so any separators after
            // BaseDirectory must come from the two directory constants themselves.
            openFileDialog.InitialDirectory = AppDomain.CurrentDomain.BaseDirectory + DIRECTORY_FIRMWARE + DIRECTORY_FIRMWARE_ST;
            // Restores the process's current directory after the dialog closes, so relative paths
            // such as tmp.wav in the upload worker keep resolving to the same place.
            openFileDialog.RestoreDirectory = true;
            openFileDialog.Multiselect = false;
            openFileDialog.CheckFileExists = true;
            openFileDialog.Filter = FILTER_STRING_FIRMWARE;

            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                firmware_file_st_bootloader_full_name_ = openFileDialog.FileName;
                Bootfimware.Text = Path.GetFileName(firmware_file_st_bootloader_full_name_);
            }
        }


    }
}
