/*
 * Drives the form's per-slot audio upload, download, delete and play buttons, plus the bulk audio
 * upload and the firmware update, reset and configuration-reset buttons, all against the device
 * object agps_. Each slot button carries its own context in Tag: either the slot file name alone,
 * or a tuple of that name and the ComboBox holding the chosen local file. The wrappers ending in
 * an underscore check agps_.is_POAS to pick between two handler variants. Most variants first
 * fetch the device's audio.xml catalogue into the local FILE_AUDIO_XML copy, creating a fresh one
 * if the fetch throws, and look up or record stored names there. Slow device work runs in a
 * BackgroundWorker that feeds the tool-strip progress bar, and its completion handler resets the
 * progress UI and re-enables the controls. The bulk upload shares the bgw_g worker with the cancel
 * buttons and the resend counter with its own retry.
 */
namespace AGPSIIUtility
{
    using AGPSII;
    using System;
    using System.ComponentModel;
    using System.IO;
    using System.Reflection;
    using System.Windows.Forms;
    using System.Collections.Generic;
    using System.IO.Compression;

    public partial class AGPSIIUtitlity : System.Windows.Forms.Form
    {
        /// <summary>
        /// Uploads the file chosen for one slot under its own local name, not under the slot name.
        /// Before the worker starts, it records the slot-to-name pair in the local catalogue. A
        /// .wav source is converted to mono at 16000 Hz before sending, any other source is sent as
        /// is, and the countdown slot is always sent raw. When the audio has been sent, the
        /// catalogue follows it and the device is told to parse it.
        /// </summary>
        void Put_button_Click1(object sender, EventArgs e)
        {
            // Item1 is the slot name on the device; Item2 is the ComboBox whose selection supplies
            // the local file.
            var details = ((Tuple<string, ComboBox>)((Button)sender).Tag);
            string filename = string.Empty;
            string audname = string.Empty;
       
            bool endswithwavextension = false;
            // Placeholder entries and an empty selection leave filename empty, which skips the
            // whole upload at the check further down.
            if (details.Item2.SelectedItem != null && !(details.Item2.SelectedItem is NullFile) && !(details.Item2.SelectedItem is AddFile))
            {
                filename = ((FileInfo_FileName)details.Item2.SelectedItem).FullName();
                // Spaces become underscores in the stored name, so a local file "my tone.wav" is
                // sent and catalogued as "my_tone.wav".
                audname = ((FileInfo_FileName)details.Item2.SelectedItem).Name().Replace(' ' , '_');
            
                // The extension test runs on the local name and ignores case, so "Tone.WAV" also
                // goes through conversion.
                endswithwavextension = ((FileInfo_FileName)details.Item2.SelectedItem).Name().EndsWith(".wav", StringComparison.CurrentCultureIgnoreCase);
                try
                {
                    // OpenOrCreate does not truncate, so if the fetched catalogue is shorter than
                    // an older local copy, bytes of the old copy are left at the end of the file.
                    using (FileStream m = new FileStream(FILE_AUDIO_XML, FileMode.OpenOrCreate))
                    {
                        agps_.GetFile("audio.xml", m);
                    }
                }
                catch (Exception)
                {                    
                    // If the catalogue cannot be fetched, a fresh local one is started so that the
                    // update below still has a file to write into.
                    InitAudiofullnamexml();
                }
                // The catalogue entry is written before any upload starts, so it is in place even
                // if the file transfer later fails.
                UpdatesingleAudiofullnamexml(details.Item1 ,audname);

            }
            if (filename != string.Empty)
            {

                bool normalize_audio = false;
                // Checking the size box selects 8-bit samples; otherwise conversion writes 16-bit
                // samples.
                int wordsize = checkBoxAudioFileSize.Checked ? 8 : 16;
                // The locator and countdown slots are never normalised, whatever the checkbox
                // says.
                if (!details.Item1.Contains("locator.wav")  && ! details.Item1.Contains("cntdwn.wav"))
                {
                    normalize_audio = checkBoxNormalizeAudio.Checked;
                }
                toolStripStatusLabelStatus.Text = "Uploading " + audname;
                DisableUtilityControls();
                toolStripProgressBar1.Value = toolStripProgressBar1.Minimum;
                // A new worker is made for each click; the controls stay disabled until its
                // completion handler runs.
                BackgroundWorker bgw = new BackgroundWorker();
                bgw.WorkerReportsProgress = true;
                bgw.DoWork += (_, __) =>
                {
                    // The converted audio goes to a fixed relative path, so it lands in the
                    // process's current directory and is removed again after the upload.
                    string tmp_wav_ = "tmp.wav";
                    // This stays -2 unless conversion returns 0, so a conversion that throws or
                    // reports non-zero uploads nothing for this slot, and audio.xml is not sent
                    // either.
                    int resnum = -2;
                        // Countdown slots skip conversion entirely and go to the raw upload branch
                        // below.
                        if (!details.Item1.Contains("cntdwn.wav"))
                        {
                            if (endswithwavextension)
                            {
                                try
                                {
                                    // Only InvalidOperationException is caught here; any other
                                    // exception ends DoWork and reaches the completion handler as
                                    // args.Error.
                                    resnum = convert_to_mono_wave(filename, tmp_wav_, wordsize, 16000, normalize_audio);

                                }
                                catch (InvalidOperationException err)
                                {
                                    MessageBox.Show("Error converting audio file:\n\n" + err.Message);
                                }

                                // A non-zero result sends nothing here; the early return further
                                // down then keeps the catalogue from being sent.
                                if (resnum == 0)
                                {
                                    using (FileStream m = new FileStream(tmp_wav_, FileMode.Open))
                                    {
                                        // The progress value from PutFile is passed straight to
                                        // ReportProgress, so it must be a percentage from 0 to 100
                                        // for the progress bar to accept it.
                                        agps_.PutFile(audname, m, (progress) =>
                                        {
                                            bgw.ReportProgress(progress);
                                        });
                                    }

                                }
                            }
                            else
                            {
                                // Files without a .wav extension, such as .opus sources, are sent
                                // byte for byte with no conversion.
                                try
                                {
                                    using (FileStream m = new FileStream(filename, FileMode.Open))
                                    {
                                        agps_.PutFile(audname, m, (progress) =>
                                        {
                                            bgw.ReportProgress(progress);
                                        });
                                    }
                                }
                                catch (Exception err)
                                {
                                    // Only errors whose message starts with "failed" remove the
                                    // partial upload; any other error just shows its message.
                                    if( err.Message.StartsWith("failed"))
                                    {
                                        if (MessageBox.Show("opus file maybe corrupted!\n\n" + err.Message, "Codec Error...deleting file", MessageBoxButtons.OK, MessageBoxIcon.Error) == DialogResult.OK)
                                        {
                                            // The worker thread cannot set the status label
                                            // directly, so the update is marshalled to the UI
                                            // thread.
                                            this.Invoke(new MethodInvoker(() => toolStripStatusLabelStatus.Text = "Deleting " + audname));
                                                // Both the stored name and its .wav twin are
                                                // deleted, with a half-second pause between the two
                                                // device commands.
                                                agps_.DeleteFile(audname);
                                                System.Threading.Thread.Sleep(500);
                                                agps_.DeleteFile(Path.ChangeExtension(audname, ".wav"));
                                        }

                                    }
                                    else
                                        MessageBox.Show(err.Message);
                                    // The catalogue is not sent for a file that did not arrive.
                                    return;
                                }
                            }



                            // The temporary file is removed whether or not conversion succeeded,
                            // before the early return below can skip the rest.
                            if (File.Exists(tmp_wav_))
                            {
                                File.Delete(tmp_wav_);
                            }
                            if (endswithwavextension && resnum != 0)
                                return;
                        }
                        else
                        {
                            // The countdown slot's file goes up unchanged under the local name.
                            using (FileStream m = new FileStream(filename, FileMode.Open))
                            {
                                agps_.PutFile(audname, m, (progress) =>
                                 {
                                     bgw.ReportProgress(progress);
                                 });
                            }
                        }
                  
                   
                        // The catalogue is sent after the audio, so it is never uploaded for a
                        // slot whose conversion failed.
                        using (FileStream m = new FileStream(FILE_AUDIO_XML, FileMode.Open))
                        {
                            agps_.PutFile("audio.xml", m, (progress) =>
                             {
                                 bgw.ReportProgress(progress);
                             });
                        }
                        // Parsexml is called only after the new catalogue has been put on the
                        // device.
                        agps_.Parsexml("audio.xml");
               };

                bgw.ProgressChanged += (_, args) =>
                {
                    toolStripProgressBar1.Value = args.ProgressPercentage;
                    Progress.Text = "Progress:" + args.ProgressPercentage.ToString() + "%";
                };
                // The status reads "DONE" even after an error; the message box is the only sign of
                // failure.
                bgw.RunWorkerCompleted += (_, args) =>
                {
                    if (args.Error != null)
                    {
                        MessageBox.Show("Error sending file:\n\n" + args.Error.ToString());
                    }
                    toolStripStatusLabelStatus.Text = "DONE";
                    EnableUtilityControls();
                    SetState_(true);
                    toolStripProgressBar1.Value = toolStripProgressBar1.Minimum;
                    Progress.Text = "Progress:";
                };
                bgw.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Routes the upload click to Put_button_Click when the device reports is_POAS, and to the
        /// catalogue-based variant above otherwise.
        /// </summary>
        private void put_button_Click_(object sender, EventArgs e)
        {
            if (agps_.is_POAS)
            {
                Put_button_Click(sender, e);
            }
            else
            {
                Put_button_Click1(sender, e);
            }
        }
        /// <summary>
        /// Chooses the delete variant with the same is_POAS test as the upload and save wrappers.
        /// </summary>
        private void delete_button_Click_(object sender, EventArgs e)
        {
            if (agps_.is_POAS)
            {
                delete_button_Click(sender, e);
            }
            else
            {
                delete_button_click1(sender, e);
            }
        }
        /// <summary>
        /// Deletes the file named by the slot itself, with no confirmation and no catalogue lookup.
        /// </summary>
        private void delete_button_Click(object sender, EventArgs e)
        {
            var details = ((Tuple<string, ComboBox>)((Button)sender).Tag);

            BackgroundWorker bgw = new BackgroundWorker();
            // The whole form is disabled, not just the utility controls, until the delete
            // finishes.
            this.Enabled = false;
            toolStripProgressBar1.Value = toolStripProgressBar1.Minimum;
            bgw.DoWork += (_, __) =>
            {
                agps_.DeleteFile(details.Item1);
            };
            bgw.RunWorkerCompleted += (_, args) =>
            {
                if (args.Error != null)
                {
                    MessageBox.Show("Error deleting file:\n\n" + args.Error.ToString());
                }
                this.Enabled = true;
                toolStripProgressBar1.Value = toolStripProgressBar1.Minimum;
                Progress.Text = "Progress:";

            };
            bgw.RunWorkerAsync();
        }
        /// <summary>
        /// Deletes whatever stored name the catalogue records for the slot, after the user confirms
        /// it.
        /// </summary>
        private void delete_button_click1(object sender, EventArgs e)
        {
            var details = ((Tuple<string, ComboBox>)((Button)sender).Tag);
            string audname = string.Empty;
          
            // A null selection is not excluded by this test, so it goes on to the lookup as well.
            if (!(details.Item2.SelectedItem is NullFile) && !(details.Item2.SelectedItem is AddFile))
            {

                // The name comes from the local catalogue copy and is not fetched again from the
                // device here.
                audname = Getaudiofullnamebyxml(details.Item1);

                if (MessageBox.Show("Delete the audio file?\n\n" + audname,
                                    "Delete "+ details.Item1, MessageBoxButtons.OKCancel,
                                    MessageBoxIcon.Warning) == DialogResult.OK)
                {
                    // The extension is read on the UI thread, and the worker later compares it
                    // with ".opus" case-sensitively, so ".OPUS" leaves its .wav twin in place.
                    string ext = Path.GetExtension(audname);
                    BackgroundWorker bgw = new BackgroundWorker();
                    this.Enabled = false;
                    toolStripProgressBar1.Value = toolStripProgressBar1.Minimum;
                    bgw.DoWork += (_, __) =>
                    {
                        agps_.DeleteFile(audname);
                        if (ext == ".opus")
                        {
                            agps_.DeleteFile(Path.ChangeExtension(audname, ".wav"));
                        }
                    };
                    bgw.RunWorkerCompleted += (_, args) =>
                    {
                        if (args.Error != null)
                        {
                            MessageBox.Show("Error deleting file:\n\n" + args.Error.ToString());
                        }
                        this.Enabled = true;
                        toolStripProgressBar1.Value = toolStripProgressBar1.Minimum;
                        Progress.Text = "Progress:";

                    };
                    bgw.RunWorkerAsync();
                }
            }
        }
        /// <summary>
        /// Downloads a slot's file by its slot name, offering the catalogue's stored name as the
        /// default save name.
        /// </summary>
        private void save_button_Click(object sender, EventArgs e)
        {
            string filename = (string)((Button)sender).Tag;
            // If no matching entry turns up in the listing, this default of 10 is what GetFile
            // receives as the size.
            int filesize = 10;
      
           
            SaveFileDialog fd = new SaveFileDialog();
            fd.InitialDirectory = System.AppDomain.CurrentDomain.BaseDirectory + DIRECTORY_AUDIO_ROOT;
            fd.RestoreDirectory = true;
            fd.CheckPathExists = true;
            // The countdown slot is saved with the count-file filter and the default name
            // countdown.advcount instead of its device name.
            if (filename == "cntdwn.wav")
            {
                fd.Filter = FILTER_STRING_COUNTFILE;
                fd.DefaultExt = "advcount";
                filename = "countdown.advcount";
                fd.FileName = filename;
            }
            else
            {
                fd.Filter = FILTER_STRING_WAV;
                fd.DefaultExt = "wav";
                fd.FileName = filename;
            }
            fd.AddExtension = true;

            // If the fetch or the lookup throws, the dialog keeps the default name chosen above.
            try
            {
                using (FileStream m = new FileStream(FILE_AUDIO_XML, FileMode.OpenOrCreate))
                {
                    agps_.GetFile("audio.xml", m);
                }

                if (filename.Equals("countdown.advcount"))
                {
                    // The lookup needs the device slot name, so the count-file name is mapped back
                    // to it.
                    filename = "cntdwn.wav";
                }
                fd.FileName = Getaudiofullnamebyxml(filename).Replace(' ', '_');
            }
            catch (Exception)
            {                
                InitAudiofullnamexml();
                
            }


            // Nothing is downloaded if the dialog is cancelled.
            if (fd.ShowDialog() == DialogResult.OK)
            {
                this.Enabled = false;
                toolStripStatusLabelStatus.Text = "Downloading " + (string)((Button)sender).Tag;
                toolStripProgressBar1.Value = toolStripProgressBar1.Minimum;
                BackgroundWorker bgw = new BackgroundWorker();
                bgw.WorkerReportsProgress = true;
                bgw.DoWork += (_, __) =>
                {
                    // Newlines are turned into '*' before splitting, so a '*' inside a listing
                    // line would also split that line.
                    string[] ss = agps_.SendCmd("ls").Replace("\n", "*").Split(new[] { '*' });
                    // Entries before index 5 are never checked for a match.
                    for (int i = 5; i < ss.Length; i++)
                    {
                        // The first '|' field is lowercased and compared with the slot name
                        // exactly as it is, so a slot name containing capitals never matches. If
                        // more than one line matches, the last one sets the size.
                        if (ss[i].Split('|')[0].ToLower() == (string)((Button)sender).Tag)
                        {
                            string[] sss = ss[i].Split(new[] { '|' });
                            // For a listing line "beep.wav|4096", the split gives ["beep.wav",
                            // "4096"] and filesize becomes 4096; a non-numeric second field throws
                            // and ends the worker with an error.
                            filesize = int.Parse(sss[1]);
                        }

                    }
                    // FileMode.Create overwrites any file the user picked in the dialog.
                    using (FileStream m = new FileStream(fd.FileName, FileMode.Create))
                    {
                        agps_.GetFile((string)((Button)sender).Tag, m, (progress) =>
                        {
                            bgw.ReportProgress(progress);
                        },filesize);
                    }
                };

                bgw.ProgressChanged += (_, args) =>
                {
                    toolStripProgressBar1.Value = args.ProgressPercentage;
                    Progress.Text = "Progress:" + args.ProgressPercentage.ToString() + "%";
                };

                bgw.RunWorkerCompleted += (_, args) =>
                {
                    if (args.Error != null)
                    {
                        MessageBox.Show("Error getting file:\n\n" + args.Error.ToString());
                    }
                    toolStripStatusLabelStatus.Text = "DONE";
                    this.Enabled = true;
                    toolStripProgressBar1.Value = toolStripProgressBar1.Minimum;
                    Progress.Text = "Progress:";
                };
                bgw.RunWorkerAsync();
            }

        }

        /// <summary>
        /// Same download flow as above, except that the listing lookup and the download itself both
        /// use the catalogue's stored name instead of the slot name.
        /// </summary>
        private void save_button_Click1(object sender, EventArgs e)
        {
            string filename = (string)((Button)sender).Tag;
            int filesize = 10;
            SaveFileDialog fd = new SaveFileDialog();
            fd.InitialDirectory = System.AppDomain.CurrentDomain.BaseDirectory + DIRECTORY_AUDIO_ROOT;
            fd.RestoreDirectory = true;
            fd.CheckPathExists = true;
            if (filename == "cntdwn.wav")
            {
                fd.Filter = FILTER_STRING_COUNTFILE;
                fd.DefaultExt = "advcount";
                filename = "countdown.advcount";
                fd.FileName = filename;
            }
            else
            {
                fd.Filter = FILTER_STRING_WAV;
                // The default extension is opus here, although the filter is still the wav filter
                // string.
                fd.DefaultExt = "opus";
                fd.FileName = filename;               
            }
            fd.AddExtension = true;
            try
            {
                using (FileStream m = new FileStream(FILE_AUDIO_XML, FileMode.OpenOrCreate))
                {
                    agps_.GetFile("audio.xml", m);
                }

                if(filename.Equals("countdown.advcount"))
                {
                    filename = "cntdwn.wav";
                }
                // If the lookup succeeds, the dialog's default name becomes the stored name with
                // underscores for spaces.
                fd.FileName = Getaudiofullnamebyxml(filename).Replace(' ','_');
            }
            catch (Exception)
            {                
                 InitAudiofullnamexml();              
            }
            


            if (fd.ShowDialog() == DialogResult.OK)
            {
                this.Enabled = false;
                // The lookup runs again on each use, here and inside the worker, reading the local
                // catalogue copy each time.
                toolStripStatusLabelStatus.Text = "Downloading " + Getaudiofullnamebyxml(filename);
                toolStripProgressBar1.Value = toolStripProgressBar1.Minimum;
                BackgroundWorker bgw = new BackgroundWorker();
                bgw.WorkerReportsProgress = true;
                bgw.DoWork += (_, __) =>
                {
                    string[] ss = agps_.SendCmd("ls").Replace("\n", "*").Split(new[] { '*' });
                    for (int i = 5; i < ss.Length; i++)
                    {
                        // Both sides are lowercased here, so this match ignores case, unlike the
                        // slot-name match in the other variant.
                        if (ss[i].Split('|')[0].ToLower() == Getaudiofullnamebyxml(filename).ToLower())
                        {
                            string[] sss = ss[i].Split(new[] { '|' });
                            filesize = int.Parse(sss[1]);
                        }

                    }
                    using (FileStream m = new FileStream(fd.FileName, FileMode.Create))
                    {
                        // The device file requested is the stored name as recorded, not the
                        // underscored name shown in the dialog.
                        agps_.GetFile(Getaudiofullnamebyxml(filename), m, (progress) =>
                        {
                            bgw.ReportProgress(progress);
                        }, filesize);
                    }
                };

                bgw.ProgressChanged += (_, args) =>
                {
                    toolStripProgressBar1.Value = args.ProgressPercentage;
                    Progress.Text = "Progress:" + args.ProgressPercentage.ToString() + "%";
                   
                };

                bgw.RunWorkerCompleted += (_, args) =>
                {
                    if (args.Error != null)
                    {
                        MessageBox.Show("Error getting file:\n\n" + args.Error.ToString());
                    }
                    toolStripStatusLabelStatus.Text = "DONE";
                    this.Enabled = true;
                    toolStripProgressBar1.Value = toolStripProgressBar1.Minimum;
                    Progress.Text = "Progress:";
                };
                bgw.RunWorkerAsync();
            }

        }

        /// <summary>
        /// Chooses the download variant with the same is_POAS test as the other wrappers.
        /// </summary>
        private void save_button_Click_(object sender, EventArgs e)
        {
            if (agps_.is_POAS)
            {
                save_button_Click(sender, e);
            }
            else
            {
                save_button_Click1(sender, e);
            }
        }

        /// <summary>
        /// PlayMessage runs on the UI thread, so the form does not respond until the device call
        /// returns.
        /// </summary>
        private void buttonPlay_Click(object sender, EventArgs e)
        {
            toolStripStatusLabelStatus.Text = "Playing " + (string)((Button)sender).Tag;
            agps_.PlayMessage((string)((Button)sender).Tag);
            toolStripStatusLabelStatus.Text = "DONE";
        }

        /// <summary>
        /// Uploads every slot that has a real file selected, one after another, in a single
        /// cancellable worker, and sends the catalogue at the end. Files are stored under their
        /// slot names here, not their local names.
        /// </summary>
        private void buttonUploadAll_Click(object sender, EventArgs e)
        {
            buttonUploadAll.Enabled = false;
            buttonUploadAll2.Enabled = false;

            DisableUtilityControls();
             EnableControls(buttonCancelUpload);
            EnableControls(buttonCancelUpload2);
            toolStripProgressBar1.Value = toolStripProgressBar1.Minimum;
            int filenum = 1;
            // The list of work is built on the UI thread before the worker starts, so later
            // changes to the ComboBoxes do not affect a run that is already going.
            List<Tuple<string, FileInfo>> file_list = new List<Tuple<string, FileInfo>>();
            file_list.Clear();
            MethodInvoker mi = new MethodInvoker(delegate
            {
                toolStripStatusLabelStatus.Text = "";
            });
            // Slots with no selection or a placeholder selected are left out of the list.
            foreach (Button b in all_audio_buttons_put)
            {
                Tuple<string, ComboBox> details = (Tuple<string, ComboBox>)b.Tag;
                toolStripStatusLabelStatus.Text = details.Item1;
                if (details.Item2.SelectedItem != null && !(details.Item2.SelectedItem is NullFile) && !(details.Item2.SelectedItem is AddFile))
                {
                    FileInfo file_info = ((FileInfo_FileName)details.Item2.SelectedItem).file_info;
                   
                   file_list.Add(new Tuple<string, FileInfo>(details.Item1,file_info));
                }
            }
            mi = new MethodInvoker(delegate
            {
                toolStripStatusLabelStatus.Text = "Downloading audio.xml ";
            });
            // The catalogue is fetched on the UI thread, or a fresh one is started, before any
            // entry is updated.
            try
            {
                using (FileStream m = new FileStream(FILE_AUDIO_XML, FileMode.OpenOrCreate))
                {
                    agps_.GetFile("audio.xml", m);
                }


            }
            catch (Exception)
            {            
                 InitAudiofullnamexml();

            }
          
            // The field is replaced on each run, so the cancel buttons always act on the most
            // recent worker.
            bgw_g = null;
            bgw_g = new BackgroundWorker();
            bgw_g.WorkerReportsProgress = true;
            bgw_g.WorkerSupportsCancellation = true;
           
            bgw_g.DoWork += (a ,args) =>
            {  
                string tmp_wav_ = "tmp.wav";
                int resnum = -2;
                // The worker reads its list from args.Argument, which is the file_list passed to
                // RunWorkerAsync.
                foreach (Tuple<string, FileInfo> details in (List<Tuple<string, FileInfo>>)args.Argument)
                {
                    mi = new MethodInvoker(delegate
                   {
                       toolStripStatusLabelStatus.Text = "Uploading " + details.Item1;

                   });
                    if (InvokeRequired)
                    {

                        this.Invoke(mi);
                    }

                    bool normalize_audio = false;
                    // The checkbox options are read again for each file inside the loop, not once
                    // at the start.
                    int wordsize = checkBoxAudioFileSize.Checked ? 8 : 16;
                    if (!details.Item1.Contains("locator.wav") && !details.Item1.Contains("cntdwn.wav"))
                    {
                        normalize_audio = checkBoxNormalizeAudio.Checked;
                    }
                    
                    // Cancellation is only checked between files; after the loop stops, the
                    // catalogue upload below still runs.
                    if (bgw_g.CancellationPending)
                    {
                        break;
                    }
                    string filename = details.Item2.FullName;
                    string audname = details.Item2.Name;
                    // Opus sources are skipped with a warning and get no catalogue entry.
                    if (details.Item2.Name.EndsWith(".opus", StringComparison.CurrentCultureIgnoreCase))
                    {
                        System.Windows.Forms.MessageBox.Show("Cannot send audio file : " + details.Item2.Name + "\n.opus audio files are not supported by this firmware version!", "audio file format not supported!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    else
                    {
                        // The catalogue is updated before conversion, so the entry remains even if
                        // this file's conversion fails.
                        UpdatesingleAudiofullnamexml(details.Item1, audname);
                        // Every slot except the countdown is converted to mono at 16000 Hz before
                        // upload.
                        if (details.Item1 != "cntdwn.wav")
                        {
                            // The result is reset for each file, so a success on an earlier file
                            // cannot send a failed one.
                            resnum = -2;
                            try
                            {
                                resnum = convert_to_mono_wave(filename, tmp_wav_, wordsize, 16000, normalize_audio);

                            }
                            catch (InvalidOperationException err)
                            {
                                System.Windows.Forms.MessageBox.Show("Error converting audio file:\n\n" + err.Message);
                            }

                            if (resnum == 0 && filename != string.Empty)
                            {
                                using (FileStream m = new FileStream(tmp_wav_, FileMode.Open))
                                {
                                    agps_.PutFile(details.Item1, m, (progress) =>
                                    {
                                        bgw_g.ReportProgress(progress);
                                    });
                                }
                            }
                            if ( File.Exists(tmp_wav_))
                            {
                                File.Delete(tmp_wav_);
                            }
                        }
                        else if (filename != string.Empty && cntdwnBox.Checked)
                        {
                            // The countdown file is only sent raw, and only when cntdwnBox is
                            // checked; otherwise it is silently skipped, though its catalogue
                            // entry was already written.
                            using (FileStream m = new FileStream(filename, FileMode.Open))
                            {
                                agps_.PutFile(details.Item1, m, (progress) =>
                                {
                                    bgw_g.ReportProgress(progress);
                                });
                            }
                        }
                    }
                    filenum++;
                }
                mi = new MethodInvoker(delegate
                {
                    toolStripStatusLabelStatus.Text = "Uploading audio.xml";

                });
                if (InvokeRequired)
                {

                    this.Invoke(mi);
                }
                // The catalogue is always sent after the loop, whether the loop finished or was
                // cancelled.
                using (FileStream m = new FileStream(FILE_AUDIO_XML, FileMode.Open))
                {
                   agps_.PutFile("audio.xml", m, (progress) =>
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
            // The retry calls this same click handler again, which builds the list again, fetches
            // the catalogue again and starts a new bgw_g.
            bgw_g.RunWorkerCompleted += (_, args) =>
            {
                // The first failed run re-runs the whole upload once and leaves the rest to that
                // run's handler; a second consecutive failure shows the error and resets the
                // counter to 0. Any successful run also resets it, so each new click gets one retry.
                if (args.Error != null)
                {
                    resend++;
                    if (resend > 1)
                    {
                        resend = 0;
                        System.Windows.Forms.MessageBox.Show("Error putting all files:\n\n" + args.Error.ToString());
                    }
                    if (resend == 1)
                    {
                        // Returning here leaves the controls disabled; the retried run's own
                        // completion handler re-enables them.
                        buttonUploadAll_Click(sender, e);
                        return;
                    }
                   
                }
                else
                {
                    resend = 0;
                }
                toolStripStatusLabelStatus.Text = "Uploading Audio DONE";
                toolStripProgressBar1.Value = toolStripProgressBar1.Minimum;
                Progress.Text = "Progress:";
                EnableUtilityControls();
                 DisableControls(buttonCancelUpload);
                DisableControls(buttonCancelUpload2);
            };
            bgw_g.RunWorkerAsync(file_list);
        }

        /// <summary>
        /// Only requests a stop; the worker finishes its current file and then sends the catalogue
        /// before completing.
        /// </summary>
        private void buttonCancelUpload_Click(object sender, EventArgs e)
        {
            bgw_g.CancelAsync();
            toolStripStatusLabelStatus.Text = "CANCELLED";
        }
        private void buttonDownloadAll_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Stores the chosen firmware path in a field that the update button reads later;
        /// cancelling leaves any earlier choice in place.
        /// </summary>
        private void buttonUpdateFirmwareOpen_Click(object sender, EventArgs e)
        {
            OpenFileDialog fd = new OpenFileDialog();
            fd.InitialDirectory = System.AppDomain.CurrentDomain.BaseDirectory + DIRECTORY_FIRMWARE;
            fd.RestoreDirectory = true;
            fd.CheckPathExists = true;
            fd.Filter = FILTER_STRING_FIRMWARE;
            fd.Multiselect = false;
            if (fd.ShowDialog() == DialogResult.OK)
            {
                firmware_file_full_name_ = fd.FileName;
                textBoxUpdateFirmware.Text = Path.GetFileName(firmware_file_full_name_);
            }
        }
        /// <summary>
        /// Streams the chosen firmware file to the device, and passes on whether the factory
        /// firmware checkbox was ticked.
        /// </summary>
        private void buttonUpdateFirmware_Click(object sender, EventArgs e)
        {
      
            // An empty path or a file that no longer exists gives a message and starts nothing.
            if (!string.IsNullOrEmpty(firmware_file_full_name_) && File.Exists(firmware_file_full_name_))
            {
                DisableUtilityControls();
                toolStripStatusLabelStatus.Text = "Upgrading Firmware";
                toolStripProgressBar1.Value = toolStripProgressBar1.Minimum;
                BackgroundWorker bgw = new BackgroundWorker();
                bgw.WorkerReportsProgress = true;
                bgw.DoWork += (_, args) =>
                {
                    // The file is opened read-only for the transfer.
                    using (FileStream m = new FileStream(firmware_file_full_name_, FileMode.Open, FileAccess.Read))
                    {
                        agps_.UpdateFirmware(m, (progress) =>
                        {
                            bgw.ReportProgress(progress);
                        }, (bool)args.Argument);
                    }
                };

                bgw.ProgressChanged += (_, args) =>
                {
                    toolStripProgressBar1.Value = args.ProgressPercentage;
                    toolStripStatusLabelStatus.Text = "Upgrading. . . ,";
                    Progress.Text = "Progress:" + args.ProgressPercentage.ToString() + "%";
                };
                bgw.RunWorkerCompleted += (_, args) =>
                {
                    if (args.Error != null)
                    {
                        MessageBox.Show("Error updating firmware:\n\n" + args.Error.ToString());
                    }
                    EnableUtilityControls();
                    toolStripStatusLabelStatus.Text = "Upgrading Firmware DONE";
                    toolStripProgressBar1.Value = toolStripProgressBar1.Minimum;
                    Progress.Text = "Progress:";
                };
                // The checkbox is read here on the UI thread and handed to the worker as its
                // argument.
                bgw.RunWorkerAsync(checkBoxLoadFactoryFirmware.Checked);
            }
            else
            {
                MessageBox.Show("Firmware file not loaded, bad filename, or file does not exit.");
            }
        }
        /// <summary>
        /// Restores the device's factory firmware after a yes/no confirmation and reports whether
        /// the device found that firmware.
        /// </summary>
        private void buttonResetFirmware_Click(object sender, EventArgs e)
        {
            // The form is disabled before the confirmation; the No branch is what re-enables it.
            this.Enabled = false;
            toolStripProgressBar1.Value = toolStripProgressBar1.Minimum;
            BackgroundWorker bgw = new BackgroundWorker();
            bgw.WorkerReportsProgress = true;
            bgw.DoWork += (_, args) =>
            {
                // The boolean from FactoryFirmware becomes the worker's Result and decides which
                // message the completion handler shows.
                args.Result = agps_.FactoryFirmware((progress) =>
                     {
                         bgw.ReportProgress(progress);
                     });
            };
            bgw.ProgressChanged += (_, args) =>
            {
                toolStripProgressBar1.Value = args.ProgressPercentage;
                toolStripStatusLabelStatus.Text = "Resetting firmware. . . ,";
                Progress.Text = "Progress:" + args.ProgressPercentage.ToString() + "%";
            };
            bgw.RunWorkerCompleted += (_, args) =>
            {
                if (args.Error != null)
                {
                    MessageBox.Show("Error updating firmware:\n\n" + args.Error.ToString());
                }
                else if ((bool)args.Result)
                {
                    MessageBox.Show("Firmware reset to factory default.");
                }
                else
                {
                    MessageBox.Show("Firmware not found.");
                }
                this.Enabled = true;
                toolStripStatusLabelStatus.Text = "Firmware Reset DONE";
                toolStripProgressBar1.Value = toolStripProgressBar1.Minimum;
                Progress.Text = "Progress:";
            };
            // The handlers are attached first, but the worker only starts on Yes.
            if (MessageBox.Show("Warning! This will reset the station to factory default firmware.\n This will remove password protection.\nAre you sure?", "Reset to Factory Default?", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                bgw.RunWorkerAsync();
            }
            else
            {
                this.Enabled = true;
            }
        }
        /// <summary>
        /// Resets the device configuration by deleting config.dat, with no confirmation asked.
        /// </summary>
        private void buttonResetConfiguration_Click(object sender, EventArgs e)
        {
            BackgroundWorker bgw = new BackgroundWorker { WorkerReportsProgress = true };
            this.Enabled = false;
            toolStripProgressBar1.Value = toolStripProgressBar1.Minimum;
            bgw.DoWork += (_, __) =>
            {
                // Deleting the file is the whole reset; nothing new is written in its place.
                agps_.DeleteFile("config.dat");
            };
            bgw.RunWorkerCompleted += (_, args) =>
            {
                if (args.Error != null)
                {
                    MessageBox.Show("Error resetting configuration:\n\n" + args.Error.ToString());
                }
                this.Enabled = true;
                toolStripProgressBar1.Value = toolStripProgressBar1.Minimum;
                toolStripStatusLabelStatus.Text = "DONE";
                Progress.Text = "Progress:";
            };
            bgw.RunWorkerAsync();
        }
    }

   
}
