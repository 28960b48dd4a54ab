/*
 * Handles form actions that talk to the station through agps_ or write files for it: flashing a
 * new bootloader, converting a folder of audio files into a destination folder along with
 * config.dat and audio.xml, sending or deleting one named file, opening a web link, and uploading
 * the whole profile. Long steps run on a BackgroundWorker whose progress callbacks drive
 * toolStripProgressBar1. Controls are disabled before the start and re-enabled in
 * RunWorkerCompleted or on a cancel path. The local FILE_AUDIO_XML file is edited through
 * UpdatesingleAudiofullnamexml before it is copied or uploaded, and tmp.wav holds each resampled
 * .wav between conversion and transfer.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Diagnostics;
using System.Reflection;
using System.Threading;


namespace AGPSIIUtility
{
    public partial class AGPSIIUtitlity:Form
    {
        /// <summary>
        /// Connects to the station if needed, then flashes the bootloader image named by
        /// firmware_file_st_bootloader_full_name_ after two confirmations. The whole form is
        /// disabled first, and every exit path re-enables it: a failed connect, a missing file,
        /// either refusal, or worker completion. Once the file check passes, the station is
        /// disconnected without reboot on every path.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            // The port list is refreshed before the selection is read, so comboBoxSerialPort must
            // still have a selected item afterwards or SelectedItem.ToString() throws.
            UpdatePCCOMPorts();
            this.Enabled = false;
            string port = comboBoxSerialPort.SelectedItem.ToString();
            // The unboxing cast needs the speed list items to be stored as boxed int values; any
            // other item type throws InvalidCastException.
            int baud = (int)comboBoxSerialSpeed.SelectedItem;
            if (!agps_.is_connected)
            {
                buttonConnect.Enabled = false;
                // Only ArgumentException from Connect is turned into a message; other exception
                // types propagate out of the click handler.
                try {
                    agps_.Connect(port, baud, "");
                }
                catch (ArgumentException ex) {
                    MessageBox.Show("Could not connect. Check the USB cable.\n\n" + ex.Message);
                }
                // Success is judged by is_connected after the call, not by the absence of an
                // exception, so a connect that fails without throwing also takes the else branch.
                if (agps_.is_connected)
                {
                    SetState_(true);
                    // The application part starts at the first 'V' of ApplicationInfo; for an info
                    // string such as "APP V2.1" the label ends in " A: V2.1".
                    toolStripStatusLabel1.Text = agps_.BootloaderInfo + " A: " + agps_.ApplicationInfo.Substring(agps_.ApplicationInfo.IndexOf('V'));
                }
                else
                {
                    SetState_(false);
                    this.Enabled = true;
                    return;
                }
            }
            /* Download new bootloader */

            if (firmware_file_st_bootloader_full_name_ != "" && File.Exists(firmware_file_st_bootloader_full_name_))
            {
                // Controls stay disabled until RunWorkerCompleted or one of the cancel branches
                // below calls EnableUtilityControls.
                DisableUtilityControls();
                toolStripProgressBar1.Value = toolStripProgressBar1.Minimum;
                toolStripStatusLabelStatus.Text = "Updating Boot Firmware";
                // The worker is wired up fully before the confirmation dialogs but is only started
                // if both answers are Yes.
                BackgroundWorker bgw = new BackgroundWorker();
                bgw.WorkerReportsProgress = true;
                bgw.DoWork += delegate(Object _, DoWorkEventArgs args)
                {
                    // The image is opened read-only inside DoWork, so the stream is created and
                    // disposed on the worker thread; UpdateBoot must finish reading it before the
                    // using block closes it.
                    using (FileStream s = new FileStream(firmware_file_st_bootloader_full_name_, FileMode.Open, FileAccess.Read))
                    {
                        // Progress values from UpdateBoot are forwarded through ReportProgress so
                        // ProgressChanged sets the bar on the UI thread; they must lie within the
                        // bar's Minimum..Maximum or assigning Value throws.
                        agps_.UpdateBoot(s, delegate(int progress)
                        {
                            /* Report progress to BackgroundWorker object */
                            bgw.ReportProgress(progress);
                        }, true);
                    }
                };
                bgw.ProgressChanged += delegate(Object _, ProgressChangedEventArgs args) {
                    toolStripProgressBar1.Value = args.ProgressPercentage;
                };
                bgw.RunWorkerCompleted += delegate(Object _, RunWorkerCompletedEventArgs args) {
                    // Runs on the UI thread. An exception from opening the file or from UpdateBoot
                    // arrives here as args.Error, and the cleanup below runs either way.
                    if (args.Error != null)
                    {
                        MessageBox.Show("Error updating firmware:\n\n" + args.Error.ToString());
                    }
                    EnableUtilityControls();
                    // The station is dropped without a reboot whether or not the update succeeded,
                    // so the next operation has to connect again.
                    agps_.DisconnectNoReboot();
                    toolStripStatusLabel1.Text = "Not connected...";
                    // The success text is set only when there is no error; on failure the status
                    // keeps "Updating Boot Firmware" while the bar still jumps to Maximum.
                    if (args.Error == null)
                        toolStripStatusLabelStatus.Text = "Bootloader UPDATED!";
                    toolStripProgressBar1.Value = toolStripProgressBar1.Maximum;
                    SetState_(false);
                    this.Enabled = true;
                };

                if (MessageBox.Show("This will change the station's BOOT firmware. \nAre you sure?", "Reset the BOOT?",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // Answering No here cancels with the same cleanup as refusing the first
                    // prompt, and the worker is never started.
                    if (MessageBox.Show("WARNING! Changing the Bootloader without the correct Application may corrupt the device. \nIs Application up to date?",
                        "APP Check", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                    {
                        bgw.RunWorkerAsync();
                    }
                    else
                    {
                        // Nothing was sent to the station, so the bar returns to Minimum and the
                        // connection opened above is closed without reboot.
                        this.Enabled = true;
                        EnableUtilityControls();
                        agps_.DisconnectNoReboot();
                        toolStripStatusLabel1.Text = "Not connected...";
                        toolStripStatusLabelStatus.Text = "Bootloader Update Cancelled!";
                        toolStripProgressBar1.Value = toolStripProgressBar1.Minimum;
                        SetState_(false);
                    }
                }
                else
                {
                    this.Enabled = true;
                    EnableUtilityControls();
                    agps_.DisconnectNoReboot();
                    toolStripStatusLabel1.Text = "Not connected...";
                    toolStripStatusLabelStatus.Text = "Bootloader Update Cancelled!";
                    toolStripProgressBar1.Value = toolStripProgressBar1.Minimum;
                    SetState_(false);
                }
            }
            else 
            {
                // Shown for an empty or missing bootloader file name; a connection opened above is
                // left open.
                MessageBox.Show("Firmware file not loaded, bad filename, or file does not exit.");
                this.Enabled = true;
            }
        }

        /// <summary>
        /// Converts every file in a chosen folder into a second chosen folder. First, on the UI
        /// thread, it writes config.dat and audio.xml there; then a worker handles each file. Files
        /// ending in .wav are resampled to 16 kHz mono through tmp.wav, and other files go to
        /// ConvertFile unchanged. Each output name is the source name with spaces turned into
        /// underscores.
        /// </summary>
        private void audioconvert_Click(object sender, EventArgs e)
        {
            toolStripProgressBar1.Value = toolStripProgressBar1.Minimum;

            FolderBrowserDialog pcFolder = new FolderBrowserDialog();
            pcFolder.Description = "select folder containing audio files";
            if (pcFolder.ShowDialog() == DialogResult.OK)
            {
                MethodInvoker mi;
                DisableUtilityControls();
                string pc_folder_path = pcFolder.SelectedPath;
                string filename=String.Empty;
                string audname=String.Empty;
                string dest_path = String.Empty;
                string destfoldername=String.Empty;
                DirectoryInfo fd = new DirectoryInfo(pc_folder_path);
                // GetFiles lists only the top level of the folder and includes every file,
                // whatever its type.
                FileInfo[] Files = fd.GetFiles();
                // An empty source folder ends the action without asking for a destination.
                if (Files.Length != 0)
                {
                    FolderBrowserDialog pcFolder1 = new FolderBrowserDialog();
                    pcFolder1.Description = "select the destination folder to save encoded audio files";
                    if (pcFolder1.ShowDialog() == DialogResult.OK)
                    {
                        destfoldername = pcFolder1.SelectedPath;
                        List<FileInfo> all_audio_files = new List<FileInfo>();
                        all_audio_files.Clear();
                        // Placeholder; the worker assigns mi a new delegate for each file before
                        // invoking it.
                        mi = delegate()
                        {
                            toolStripStatusLabelStatus.Text = "";
                        };

                        // The array is copied into a list because that is the type DoWork casts
                        // args.Argument back to.
                        foreach (var audio_file_info in Files)
                        {
                            all_audio_files.Add(audio_file_info);
                        }

                        // The worker is kept in the shared bgw_g field, and the DoWork and
                        // progress callbacks read that field rather than a local.
                        bgw_g = null;
                        bgw_g = new BackgroundWorker();

                        bgw_g.WorkerReportsProgress = true;
                        bgw_g.WorkerSupportsCancellation = true;
                        // Runs on a pool thread; status text changes go to the UI thread through
                        // Invoke with mi.
                        bgw_g.DoWork += delegate(Object _, DoWorkEventArgs args)
                        {
                            /* Convert file content to mono 16khz */
                            string tmp_output_file_name = @"tmp.wav";
                            // -2 means "not converted"; only a return of 0 from
                            // convert_to_mono_wave leads to ConvertFile. tmp.wav is a relative
                            // name, resolved against the process's current directory and reused
                            // for every file.
                            int retVal = -2;
                            
                            foreach (FileInfo item in ((List<FileInfo>)args.Argument))
                            {
                                mi = delegate()
                                {
                                    toolStripStatusLabelStatus.Text = "Converting " + item.Name;
                                };
                                // On the worker thread InvokeRequired is true, so the status
                                // change is marshalled to the UI thread and Invoke waits for it.
                                if (InvokeRequired)
                                {
                                    Invoke(mi);
                                }

                                // Normalisation is always off for this batch conversion.
                                bool normalize_audio_ = false;
                                
                                // Checked gives 8-bit samples and unchecked gives 16-bit; the box
                                // is read again for each file.
                                int sample_size = checkBoxAudioFileSize.Checked ? 8 : 16 ;
                                
                                // Cancellation is checked only between files, so a file in
                                // progress is finished first. On cancel the station is
                                // disconnected and the remaining files are not processed.
                                if (bgw_g.CancellationPending)
                                {
                                    agps_.Disconnect();
                                    return;
                                }


                                // These variables are captured from the click handler and shared
                                // by every iteration; dest_path is set here before any use in this
                                // pass.
                                filename = item.FullName;
                                // Example: "Walk Signal.wav" is written as "Walk_Signal.wav" in
                                // the destination folder.
                                audname = item.Name.Replace(' ', '_');
                                dest_path = Path.Combine(destfoldername, audname);

                                /*Check file extension*/
                                if (item.Name.EndsWith(".wav", StringComparison.CurrentCultureIgnoreCase))
                                {
                                    retVal = -2;
                                    try
                                    {
                                        // Arguments are the source, the temp output, bits per
                                        // sample, 16000 Hz, the normalise flag and 100. Only
                                        // InvalidOperationException is caught; its message is
                                        // shown and retVal stays -2, so that file is skipped.
                                        retVal = convert_to_mono_wave(filename, tmp_output_file_name, sample_size, 16000,  normalize_audio_, 100);
                                    }
                                    catch(InvalidOperationException ior)
                                    {
                                        MessageBox.Show("Error converting audio file:\n\n" + ior.Message);
                                    }

                                    // If conversion failed, nothing is written for this file and
                                    // the loop moves on to the next.
                                    if (retVal == 0 && filename != String.Empty)
                                    {
                                        // The converted temp file, not the source, is handed to
                                        // ConvertFile.
                                        using (FileStream s = new FileStream(tmp_output_file_name, FileMode.Open))
                                        {
                                            agps_.ConvertFile(dest_path, s, delegate(int progress)
                                            {
                                                /* Report progress to BackgroundWorker object */
                                                bgw_g.ReportProgress(progress);
                                            });
                                        }
                                    }

                                }
                                else
                                {
                                    if (filename != String.Empty)
                                    {
                                        // Non-.wav files are fed to ConvertFile as they are,
                                        // without resampling.
                                        using (FileStream s = new FileStream(filename, FileMode.Open))
                                        {
                                            agps_.ConvertFile(dest_path, s, delegate(int progress)
                                            {
                                                /* Report progress to BackgroundWorker object */
                                                bgw_g.ReportProgress(progress);
                                            });
                                        }
                                    }
                                }

                                // tmp.wav is deleted after every file, whichever branch ran.
                                if (File.Exists(tmp_output_file_name))
                                {
                                    File.Delete(tmp_output_file_name);
                                }
                            }
                        };
                        bgw_g.ProgressChanged += delegate(Object _, ProgressChangedEventArgs args) {
                            /* Display progress to the user */
                            toolStripProgressBar1.Value = args.ProgressPercentage;
                            Progress.Text = "Progress:" + args.ProgressPercentage.ToString() + "%";
                        };
                        // Runs on the UI thread once the loop ends, is cancelled or throws; the
                        // done text is set even when args.Error is not null.
                        bgw_g.RunWorkerCompleted += delegate(Object _, RunWorkerCompletedEventArgs args) {
                            if (args.Error != null)
                            {
                                MessageBox.Show("Error converting all files:\n\n" + args.Error.ToString());
                            }
                            toolStripStatusLabelStatus.Text = "Converting AUDIOS DONE";
                            toolStripProgressBar1.Value = toolStripProgressBar1.Minimum;
                            Progress.Text = "Progress:";
                            EnableUtilityControls();
                        };

                        // config.dat and audio.xml are written on the UI thread before the worker
                        // starts, so they are in place even if every audio conversion fails.
                        dest_path = Path.Combine(destfoldername, "config.dat");

                        // The configuration is encoded into memory and rewound to position 0 so
                        // ConvertFile reads it from the start; no progress callback is passed.
                        MemoryStream new_config_data = new MemoryStream();
                        GetConfiguration_().Encode(new_config_data, false);
                        new_config_data.Seek(0, SeekOrigin.Begin);

                        agps_.ConvertFile(dest_path, new_config_data,null);


                        //write updated xml file in the destination folder
                        if (!File.Exists(FILE_AUDIO_XML))
                        {
                            BuildAudiosfullxml();
                        }
                        else
                        {
                            InitAudiofullnamexml();
                        }


                        // Each slot present in audiofiless_ maps to a fixed station name, for
                        // example "Clearance" to fdw.wav and "Countdown" to cntdwn.wav. The
                        // recorded name gets the same space-to-underscore change as the converted
                        // files, so audio.xml names the files written by the worker. A missing key
                        // leaves that entry as it was.
                        if (audiofiless_.ContainsKey("Locator"))
                        {
                            UpdatesingleAudiofullnamexml("locator.wav", Path.GetFileName(audiofiless_["Locator"]).Replace(' ', '_'));
                        }
                        if (audiofiless_.ContainsKey("Acknowledgement"))
                        {
                            UpdatesingleAudiofullnamexml("ack.wav", Path.GetFileName(audiofiless_["Acknowledgement"]).Replace(' ', '_'));

                        }
                        if (audiofiless_.ContainsKey("Location"))
                        {
                            UpdatesingleAudiofullnamexml("location.wav", Path.GetFileName(audiofiless_["Location"]).Replace(' ', '_'));

                        }
                        if (audiofiless_.ContainsKey("Walk"))
                        {
                            UpdatesingleAudiofullnamexml("walk.wav", Path.GetFileName(audiofiless_["Walk"]).Replace(' ', '_'));

                        }
                        if (audiofiless_.ContainsKey("Clearance"))
                        {
                            UpdatesingleAudiofullnamexml("fdw.wav", Path.GetFileName(audiofiless_["Clearance"]).Replace(' ', '_'));

                        }

                        if (audiofiless_.ContainsKey("Countdown"))
                        {
                            UpdatesingleAudiofullnamexml("cntdwn.wav", Path.GetFileName(audiofiless_["Countdown"]).Replace(' ', '_'));

                        }

                        // The updated xml is copied only after all entries are written, and the
                        // file is closed again before the worker starts.
                        using (FileStream xmlfile = new FileStream(FILE_AUDIO_XML, FileMode.Open))
                        {
                            dest_path = Path.Combine(destfoldername, "audio.xml");
                            agps_.ConvertFile(dest_path, xmlfile, null);
                        }

                        // The list becomes the worker argument and is cast back in DoWork; this
                        // call returns at once while the conversion runs.
                        bgw_g.RunWorkerAsync(all_audio_files);
                    }
                    else
                    {
                        // Cancelling the destination dialog undoes only the UI changes; nothing
                        // has been written.
                        toolStripProgressBar1.Value = toolStripProgressBar1.Minimum;
                        Progress.Text = "Progress:";
                        EnableUtilityControls();
                    }
                }
                else
                {
                    EnableUtilityControls();
                }
            }
        }

        /// <summary>
        /// Sends the file picked with buttonOpen_Click to the station under the name now in
        /// textBoxFilename, which may have been edited since it was filled in. temp_file_full_name_
        /// must be non-empty and point to an existing file.
        /// </summary>
        private void buttonPut_Click(object sender, EventArgs e)
        {
            if (temp_file_full_name_ != "" && File.Exists(temp_file_full_name_))
            {
                // Read on the UI thread and captured, so the worker never touches the text box.
                String file_name = textBoxFilename.Text;
                DisableUtilityControls();
                toolStripProgressBar1.Value = toolStripProgressBar1.Minimum;
                BackgroundWorker bgw = new BackgroundWorker();
                bgw.WorkerReportsProgress = true;
                bgw.DoWork += delegate(Object a, DoWorkEventArgs args)
                {
                    /* Open file and call PutFile() */
                    using (FileStream s = new FileStream(temp_file_full_name_, FileMode.Open))
                    {
                        UInt32 file_len_ = (UInt32)s.Length;
                        // PutFile reads the stream and reports progress; any exception, including
                        // one from opening the file, surfaces as args.Error in RunWorkerCompleted.
                        agps_.PutFile(file_name, s, delegate(int progress)
                        {
                            /* Report progress to BackgroundWorker object */
                            bgw.ReportProgress(progress);
                        });
                    }
                };
                /* Display progress to the user */
                bgw.ProgressChanged += delegate(Object _, ProgressChangedEventArgs args) {
                    toolStripProgressBar1.Value = args.ProgressPercentage;
                };
                bgw.RunWorkerCompleted += delegate(Object _, RunWorkerCompletedEventArgs args) {
                    if (args.Error != null)
                    {
                        MessageBox.Show("Error sending file:\n\n" + args.Error.ToString());
                    }
                    EnableUtilityControls();
                    // The bar goes to Maximum even after an error.
                    toolStripProgressBar1.Value = toolStripProgressBar1.Maximum;
                };
                bgw.RunWorkerAsync();
            }
            else
            {
                MessageBox.Show("File not loaded, bad filename, or file does not exit.");
            }
        }


        /// <summary>
        /// Stores the full path of the chosen file for buttonPut_Click and shows only its name,
        /// which becomes the default station file name. The dialog starts in the application's base
        /// directory, and RestoreDirectory puts the process's current directory back after it
        /// closes.
        /// </summary>
        private void buttonOpen_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog1 = new OpenFileDialog();

            openFileDialog1.InitialDirectory = AppDomain.CurrentDomain.BaseDirectory;
            openFileDialog1.RestoreDirectory = true;
            openFileDialog1.Multiselect = false;
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                temp_file_full_name_ = openFileDialog1.FileName;
                textBoxFilename.Text = Path.GetFileName(temp_file_full_name_);
            }
        }

        /// <summary>
        /// Deletes the file named in textBoxFilename from the station once the name passes the
        /// format check.
        /// </summary>
        private void rmbutton_Click(object sender, EventArgs e)
        {
            String file_name = textBoxFilename.Text;
            // The pattern asks for 1 to 8 non-space characters, optionally followed by a dot and 1
            // to 3 more: "walk.wav" passes, "my walk.wav" fails on the space, and
            // "announcement.wav" fails because the part before the dot is longer than 8.
            Regex reFileName = new Regex(@"^\S{1,8}((\.(\S{1,3}))?)$");
            if (string.IsNullOrEmpty(file_name) || !reFileName.IsMatch(file_name))
            {
                MessageBox.Show("Bad or no filename entered.\nEnter a filename in 8.3 format.");
            }
            else
            {
                // The whole form is disabled while the delete runs and re-enabled in
                // RunWorkerCompleted.
                this.Enabled = false;
                toolStripProgressBar1.Value = toolStripProgressBar1.Minimum;
                BackgroundWorker bgw = new BackgroundWorker();
                bgw.WorkerReportsProgress = true;
                bgw.DoWork += delegate(Object _, DoWorkEventArgs __)
                {
                    /* Delete file and catch error */
                    agps_.DeleteFile(file_name);
                };
                /* Display progress to the user */
                bgw.ProgressChanged += delegate(Object _, ProgressChangedEventArgs args) {
                    toolStripProgressBar1.Value = args.ProgressPercentage;
                };
                // Any exception from DeleteFile is shown here, and the form is re-enabled either
                // way.
                bgw.RunWorkerCompleted += delegate(Object _, RunWorkerCompletedEventArgs args) {
                    if (args.Error != null)
                    {
                        MessageBox.Show("Error deleting file:\n\n" + args.Error.ToString());
                    }
                    this.Enabled = true;
                    toolStripProgressBar1.Value = toolStripProgressBar1.Maximum;
                };
                bgw.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Opens the web link through the shell. If that throws, the user may retry once; a second
        /// failure or Cancel ends with "Failed to Connect".
        /// </summary>
        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                linkLabel1.LinkVisited = true;
                System.Diagnostics.Process.Start("http://www.vendor.example");
            }
            catch (Exception ex)
            {
                MessageBox.Show("Unable to open link that was clicked.");
                if (MessageBox.Show("Unable to open link that was clicked. \nPlease Check the Network Connection and Try Again", "Error", MessageBoxButtons.RetryCancel, MessageBoxIcon.Error) == DialogResult.Retry)
                {
                    try
                    {
                        System.Diagnostics.Process.Start("http://www.vendor.example");
                    }
                    catch (Exception)
                    {
                        MessageBox.Show("Failed to Connect");
                    }
                }
                else {
                    MessageBox.Show("Failed to Connect");
                }
            }
        }

        /// <summary>
        /// Uploads the whole profile to the station: the current configuration, each selected audio
        /// file not already there, and an updated audio.xml, then calls Parsexml on it. The file
        /// list is gathered and audio.xml is downloaded on the UI thread; the rest runs on bgw_g.
        /// The cancel buttons are enabled for the run and disabled again in RunWorkerCompleted.
        /// </summary>
        private void SendProfiletoStn_Click(object sender, EventArgs e)
        {
            buttonUploadAll.Enabled = false;
            buttonUploadAll2.Enabled = false;
            DisableUtilityControls();
            EnableControls(buttonCancelUpload);
            EnableControls(buttonCancelUpload2);
            /**************** upload profile to station data ******************/

            toolStripProgressBar1.Value = toolStripProgressBar1.Minimum;

            int filenum = 1;
            int numfiles = all_audio_buttons_put.Count;
            //Create List to store the audio fullname on pc and station to upload
            List<Tuple<string, FileInfo>> audios_to_send = new List<Tuple<string, FileInfo>>();
          

            audios_to_send.Clear();

            MethodInvoker mi = delegate()
            {
                toolStripStatusLabelStatus.Text = "";
            };

            //Get full names of PC and station for all the audio files            //
            foreach (Button bt1 in all_audio_buttons_put)
            {
                // Each upload button's Tag pairs the station file name with the ComboBox that
                // picks the PC file; a Tag of any other type throws InvalidCastException.
                Tuple<String, ComboBox> tag_data = (Tuple<String, ComboBox>)bt1.Tag;


                toolStripStatusLabelStatus.Text = tag_data.Item1;
                // Unselected slots and the NullFile and AddFile entries are skipped, so only real
                // files reach the list; every other item must be a FileInfo_FileName for the cast
                // below.
                if (tag_data.Item2.SelectedItem != null && !(tag_data.Item2.SelectedItem is NullFile) && !(tag_data.Item2.SelectedItem is AddFile))
                {


                    FileInfo selected_file_info_in_pc = ((FileInfo_FileName)tag_data.Item2.SelectedItem).file_info;

                    // Item1 is the name on the station and Item2 is the source file on the PC.
                    Tuple<String, FileInfo> file_fullnames = new Tuple<string, FileInfo>(tag_data.Item1, selected_file_info_in_pc);

                    audios_to_send.Add(file_fullnames);

                }

               

            }
           

                mi = delegate() {
                    toolStripStatusLabelStatus.Text = "Downloading audio.xml ";
                };
                // This code runs on the UI thread, so InvokeRequired is false and this delegate is
                // not run here.
                if (this.InvokeRequired)
                {
                    this.Invoke(mi);
                }
                       
                       //Download audio.xml file from station            //

                        try
                        {
                            // The station's audio.xml is copied into the local FILE_AUDIO_XML, and
                            // OpenOrCreate creates that file if it is absent. If the download
                            // throws for any reason, InitAudiofullnamexml is used instead and the
                            // upload continues.
                            using (FileStream autostm = new FileStream(FILE_AUDIO_XML, FileMode.OpenOrCreate))
                            {

                                agps_.GetFile("audio.xml", autostm,null,100);
                                
                            }
                        }
                        catch (Exception)
                        {
                            InitAudiofullnamexml();
                        }

                        // Replaces the shared worker; the callbacks below read bgw_g, so they
                        // refer to this new instance.
                        bgw_g = null;

                        bgw_g = new BackgroundWorker();
                        
                        bgw_g.WorkerReportsProgress = true;
                        bgw_g.WorkerSupportsCancellation = true;
                        bgw_g.DoWork += delegate(Object a, DoWorkEventArgs args)
                        {

                            /* Convert file content to mono 16khz */
                            string tmp_output_file_name = @"tmp.wav";
                            int retVal = -2;

                            // Argument layout from RunWorkerAsync: [0] is the list of (station
                            // name, PC file) pairs and [1] is the configuration.
                            object[]states=(object[])args.Argument;
                            mi = delegate()
                            {
                                toolStripStatusLabelStatus.Text = "Uploading config.dat";
                            };
                            if (InvokeRequired)
                            {
                                Invoke(mi);
                            }

                            // The configuration is sent before any audio, with its progress
                            // forwarded to the bar.
                            agps_.SendConfiguration((AGPSII.Configuration)states[1],delegate(int progress)
                            {
                                bgw_g.ReportProgress(progress);
                            }, true);

                            // The ls reply is split into lines; entries from index 5 onward are
                            // matched by the text before their first '|', so "walk.wav|..." gives
                            // "walk.wav". The listing is taken once, so files uploaded in this
                            // loop are not added to it.
                            string[] filelist = agps_.SendCmd(@"ls").Replace("\n", "*").Split('*');
                            foreach (Tuple<String, FileInfo> fkv in (List<Tuple<String, FileInfo>>)states[0])
                            {

                                bool normalize_audio_ = false;
                                // Normalisation follows checkBoxNormalizeAudio, except that any
                                // station name containing "locator.wav" or "cntdwn.wav" is never
                                // normalised.
                                if (!(fkv.Item1.Contains("locator.wav") || fkv.Item1.Contains("cntdwn.wav")))
                                {
                                    normalize_audio_ = checkBoxNormalizeAudio.Checked;
                                }
                                int sample_size =checkBoxAudioFileSize.Checked ? 8 : 16;
                                
                                // Cancellation is checked between files; break skips the remaining
                                // audio but still runs the time set, the audio.xml upload and
                                // Parsexml below.
                                if (bgw_g.CancellationPending)
                                {
                                    break;
                                }

                                //check the filenames in pc and stn files
                                string filename = fkv.Item2.FullName;
                                // Name used on the station; "Walk Signal.wav" is stored as
                                // "Walk_Signal.wav".
                                string audname = fkv.Item2.Name.Replace(' ', '_');

                                // Only .wav sources are resampled; other types are uploaded as
                                // they are.
                                bool convert_with_sox = fkv.Item2.Name.EndsWith(".wav", StringComparison.CurrentCultureIgnoreCase);


                                bool missing_on_station = true;

                                // audio.xml is updated for every selected slot before the presence
                                // check, so slots whose file is already on the station are still
                                // recorded.
                                UpdatesingleAudiofullnamexml(fkv.Item1, audname);

                                int k;
                               
                                // The comparison is on the whole name, lower-cased on both sides,
                                // so "WALK.WAV" on the station matches "walk.wav".
                                for (k = 5; k < filelist.Length; k++)
                                {
                                   
                                    // filenames[5] onwards contains the details of store files in stn
                                    if (filelist[k].Split('|')[0].ToLower() == audname.ToLower())
                                    {
                                        // A match of the whole name, case-insensitive, skips the
                                        // upload; "fastwalk.wav" does not count for "walk.wav".
                                        missing_on_station = false;
                                        break;
                                    }
                                }
                                
                                

                                    /* SendFile the converted profile  to the station if not in stn*/
                                                              
                                    if (missing_on_station)
                                    {
                                        mi = delegate()
                                        {
                                            toolStripStatusLabelStatus.Text = "Uploading " + audname;
                                        };
                                        if (InvokeRequired)
                                        {
                                            Invoke(mi);
                                        }
                                        

                                            
                                                // The countdown slot is never converted, and it is
                                                // uploaded only when cntdwnBox is checked.
                                                if (fkv.Item1 != "cntdwn.wav")
                                                { 
                                                    if (convert_with_sox)
                                                    {
                                                        retVal = -2;
                                                        try
                                                        {
                                                            // Same 16 kHz conversion as the batch converter;
                                                            // only InvalidOperationException is caught, and
                                                            // retVal then stays -2, so the file is not uploaded.
                                                            retVal =  
                                                                    convert_to_mono_wave(filename, tmp_output_file_name, sample_size, 16000,  normalize_audio_, 100);
                                                        }
                                                        catch (InvalidOperationException ior)
                                                        {
                                                            MessageBox.Show("Error converting audio file:\n\n" + ior.Message);
                                                        }
                                                        if (retVal == 0 && filename!=String.Empty)
                                                        {
                                                            using (FileStream s = new FileStream(tmp_output_file_name, FileMode.Open))
                                                            {
                                                                agps_.PutFile(audname, s, delegate(int progress)
                                                                {
                                                                    bgw_g.ReportProgress(progress);
                                                                });
                                                            }
                                                        }
                                                    }
                                                    else
                                                    {
                                                        if (filename != String.Empty)
                                                        {
                                                            // Errors from a raw upload are caught per file, so
                                                            // the loop goes on to the next one.
                                                            try
                                                            {
                                                                using (FileStream s = new FileStream(filename, FileMode.Open))
                                                                {
                                                                    agps_.PutFile(audname, s, delegate(int progress)
                                                                    {
                                                                        bgw_g.ReportProgress(progress);
                                                                    });
                                                                }
                                                            }
                                                            catch (Exception err)
                                                            {
                                                                // A message starting with "failed" is treated as a
                                                                // codec error: once the OK dialog closes, the
                                                                // uploaded name and the same name with a .wav
                                                                // extension are both deleted from the station, half
                                                                // a second apart. Any other error is only shown.
                                                                if (err.Message.StartsWith("failed"))
                                                                {
                                                                    if (MessageBox.Show("opus file maybe corrupted:\n\n" + err.Message, "Codec Error...deleting file", MessageBoxButtons.OK, MessageBoxIcon.Error) == DialogResult.OK)
                                                                    {
                                                                        agps_.DeleteFile(audname);
                                                                        Thread.Sleep(500);
                                                                        agps_.DeleteFile(Path.ChangeExtension(audname, ".wav"));
                                                                    }
                                                                }
                                                                else
                                                                {
                                                                    MessageBox.Show(err.Message);
                                                                }

                                                            }
                                                        }

                                                    }

                                                    // Deleted after each file so the next .wav
                                                    // conversion starts without an old tmp.wav.
                                                    if (File.Exists(tmp_output_file_name))
                                                    {
                                                        File.Delete(tmp_output_file_name);
                                                    }
                                                }
                                                else
                                                {
                                                    if(filename!=String.Empty && cntdwnBox.Checked)
                                                    {
                                                        using (FileStream s = new FileStream(filename, FileMode.Open))
                                                        {
                                                            agps_.PutFile(audname, s, delegate(int progress)
                                                            {
                                                                bgw_g.ReportProgress(progress);
                                                            });
                                                        }
                                                    }
                                                }
                                    }
                                   
                                    filenum++;
                                
                            }

                            // Sets the station clock to the PC's local time once all audio has
                            // been sent.
                            if (checkBoxAutoPCTime.Checked)
                            {
                                agps_.SetTime(DateTime.Now);
                            }
                            //Send the updated  audio.xml file
                            mi = delegate()
                            {
                                toolStripStatusLabelStatus.Text = "Uploading audio.xml";
                            };
                            if (InvokeRequired)
                            {
                                Invoke(mi);
                            }

                            // The local audio.xml, now holding every selected slot's name, is sent
                            // after the audio files.
                            using (FileStream xmlfile = new FileStream(FILE_AUDIO_XML, FileMode.Open))
                            {
                                agps_.PutFile("audio.xml", xmlfile, delegate(int progress)
                                {
                                    bgw_g.ReportProgress(progress);
                                });

                            }

                            mi = delegate()
                            {
                                toolStripStatusLabelStatus.Text = "Parsing audio.xml";
                            };
                            if (InvokeRequired)
                            {
                                Invoke(mi);
                            }

                            // Parsexml runs last, after audio.xml is on the station.
                            agps_.Parsexml("audio.xml");
                            

                        };




                        bgw_g.ProgressChanged += delegate(Object _, ProgressChangedEventArgs args)
                        {
                            /* Display progress to the user */
                            toolStripProgressBar1.Value = args.ProgressPercentage;
                            Progress.Text = "Progress:" + args.ProgressPercentage.ToString() + "%";
                        };
                        // Runs on the UI thread. Any exception thrown in DoWork, including from
                        // SendConfiguration or Parsexml, ends the run and is shown here.
                        bgw_g.RunWorkerCompleted += delegate(Object _, RunWorkerCompletedEventArgs args)
                        {
                            if (args.Error != null)
                            {
                                MessageBox.Show("Error sending config :\n\n" + args.Error.ToString());
                                toolStripStatusLabelStatus.Text = "Uploading Failed...";
                            }
                            else
                            {
                                toolStripStatusLabelStatus.Text = "Uploading DONE";   
                            }
                            toolStripProgressBar1.Value = toolStripProgressBar1.Minimum;
                            Progress.Text = "Progress:";
                            EnableUtilityControls();
                            DisableControls(buttonCancelUpload);
                            DisableControls(buttonCancelUpload2);
                        };

                        // The configuration is built on the UI thread and passed in, so the worker
                        // does not read the form's controls for it.
                        var config = GetConfiguration_();
                      
                        // RunWorkerAsync returns at once, so this handler ends while the upload
                        // continues in the background.
                        bgw_g.RunWorkerAsync(new object[]{ audios_to_send, config, checkBoxEditStationInfo.Checked });
             
        }

    }
}
