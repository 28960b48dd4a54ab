/*
 * Event handlers of the main WinForms form, grouped into three areas. The first is file transfer
 * with the device through agps_: fetching or deleting one file, or running a batch of deletes and
 * uploads from an XML list, with WAV files converted to mono by sox first. The second is a raw
 * command console, and the third is firmware programming and probing of ST, MSP and XBee parts
 * through prog_. Device transfers run on BackgroundWorker threads with the form or its controls
 * disabled until the completion handler, which runs on the UI thread and fills the progress bar.
 * Paths picked in the open dialogs are stored in fields that the matching program or upload
 * handler reads later, so a file must be opened before it is programmed. Counters in log_data_
 * record programming attempts and failures.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.IO.Ports;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.IO.Compression;
using System.Xml;
using System.Collections.Generic;
using AGPSII;
using AGPSIIProgram;
using System.Threading.Tasks;

namespace AGPSIIUtility
{
    public partial class AGPSIIUtitlity : Form
    {
        // Config Tab
        private void buttonGetFile_Click(object sender, EventArgs e)
        {
            // The name is the device-side file to fetch; the save dialog below picks only the
            // local destination.
            string file_name = textBoxPutFileName.Text;
            // Fallback size passed to GetFile; the worker overwrites it with the size parsed from
            // the device listing when an entry matches.
            int filesize = 100;

            // Accepts one to eight non-whitespace characters, then optionally a dot and one to
            // three more: "track1.wav" passes and "longfilename.txt" fails. Because \S also
            // matches a dot, a short name such as "a.b.c" passes as well.
            System.Text.RegularExpressions.Regex fname_regex_8_3 = new System.Text.RegularExpressions.Regex("^\\S{1,8}((\\.(\\S{1,3}))?)$");

            if (String.IsNullOrEmpty(file_name) || fname_regex_8_3.IsMatch(file_name) == false)
            {
                MessageBox.Show("Bad or no filename entered.\nEnter a filename in 8.3 format.");
                return;
            }

            // The dialog object is captured by the worker lambda, which reads its FileName on the
            // background thread after this handler has returned.
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.InitialDirectory = AppDomain.CurrentDomain.BaseDirectory;
            saveFileDialog.RestoreDirectory = true;
            saveFileDialog.CheckPathExists = true;

            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                // The whole form stays disabled until RunWorkerCompleted, so no other button can
                // start device traffic during the transfer.
                this.Enabled = false;
                toolStripProgressBar1.Value = toolStripProgressBar1.Minimum;
                // ProgressChanged and RunWorkerCompleted are raised on the UI thread because the
                // worker is started from it. Those handlers can therefore set controls directly,
                // while DoWork must not.
                BackgroundWorker bw = new BackgroundWorker();
                bw.WorkerReportsProgress = true;

                bw.DoWork += ((_, args) =>
                {
                    // Runs on the worker thread. The listing is split into entries by turning each
                    // newline into '*' and splitting on '*', so a '*' inside the listing would
                    // also split an entry.
                    string fileList = agps_.SendCmd("ls");
                    string[] tmp = fileList.Replace("\n", "*").Split('*');
                    // The first five entries are skipped. Each later entry is read as name|size:
                    // for an entry "TRACK1.WAV | 2048", filesize becomes 2048, since Int32.Parse
                    // allows surrounding spaces. Text that is not a number makes Int32.Parse
                    // throw, which ends the worker with an Error and takes the retry path below.
                    for (int i = 5; i < tmp.Length; i++)
                    {
                        // The name field must equal the name, ignoring case, so another file
                        // whose name only contains it is not taken. If nothing matches,
                        // filesize keeps its default of 100.
                        if (tmp[i].Split('|')[0].Trim().ToLower() == file_name.ToLower())
                        {
                            string[] files = tmp[i].Split('|');
                            // If several entries match, the size of the last one is kept.
                            filesize = Int32.Parse(files[1]);
                        }
                    }

                    // FileMode.Create truncates any existing local file. The stream is closed
                    // whether GetFile returns or throws, so a failed transfer can leave a partial
                    // or empty file at the chosen path.
                    using (FileStream stream = new FileStream(saveFileDialog.FileName, FileMode.Create))
                    {
                        agps_.GetFile(file_name, stream, ((progress) =>
                        {
                            bw.ReportProgress(progress);
                        }), filesize);
                    }
                });
                bw.ProgressChanged += ((_, args) =>
                {
                    // Setting Value outside the bar's Minimum..Maximum range throws, so reported
                    // progress must stay within that range.
                    toolStripProgressBar1.Value = args.ProgressPercentage;
                });
                bw.RunWorkerCompleted += ((_, args) =>
                {
                    // Re-enabled before a retry starts, so the retry's own worker keeps the form
                    // disabled until it completes.
                    this.Enabled = true;
                    // The bar is filled whether the transfer succeeded or failed.
                    toolStripProgressBar1.Value = toolStripProgressBar1.Maximum;
                    if (args.Error != null)
                    {
                        // resend is a form field counting consecutive failures. A first failure
                        // moves it from 0 to 1 and re-enters this handler; a second moves it to 2,
                        // so it is reset to 0, the error is shown, and no further retry starts. A
                        // success resets it to 0.
                        resend++;
                        if (resend > 1)
                        {
                            resend = 0;
                            MessageBox.Show("Error getting file:\n\n" + args.Error.ToString());
                        }
                        if (resend == 1)
                        {
                            // The retry re-reads the text box and opens a new save dialog, so the
                            // destination is chosen again. Cancelling that dialog leaves resend at
                            // 1, and the next failure then goes straight to the message.
                            buttonGetFile_Click(sender, e);
                        }
                    }
                    else
                    {
                        resend = 0;
                    }
                });

                bw.RunWorkerAsync();
            }
        }

        private void buttonRmFile_Click(object sender, EventArgs e)
        {
            // Same 8.3 check as the fetch handler; here the name is the device file to remove.
            string file_name = textBoxPutFileName.Text;

            System.Text.RegularExpressions.Regex fname_regex_8_3 = new System.Text.RegularExpressions.Regex("^\\S{1,8}((\\.(\\S{1,3}))?)$");

            if (String.IsNullOrEmpty(file_name) || fname_regex_8_3.IsMatch(file_name) == false)
            {
                MessageBox.Show("Bad or no filename entered.\nEnter a filename in 8.3 format.");
                return;
            }

            this.Enabled = false;
            toolStripProgressBar1.Value = toolStripProgressBar1.Minimum;
            BackgroundWorker bw = new BackgroundWorker() { WorkerReportsProgress = true };

            // Nothing in this worker calls ReportProgress, so the bar goes from Minimum straight
            // to Maximum on completion.
            bw.DoWork += ((_, args) =>
            {
                agps_.DeleteFile(file_name);
            });
            bw.ProgressChanged += ((_, args) =>
            {
                toolStripProgressBar1.Value = args.ProgressPercentage;
            });
            bw.RunWorkerCompleted += ((_, args) =>
            {
                // The message box blocks until dismissed, and only then is the form re-enabled.
                if (args.Error != null)
                {
                    MessageBox.Show("Error deleting file:\n\n" + args.Error.ToString());
                }
                this.Enabled = true;
                toolStripProgressBar1.Value = toolStripProgressBar1.Maximum;
            });

            bw.RunWorkerAsync();
        }

        private void buttonOpenLoadAllFiles_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog openFileDialog = new OpenFileDialog())
            {
                openFileDialog.InitialDirectory = AppDomain.CurrentDomain.BaseDirectory;
                openFileDialog.RestoreDirectory = true;
                openFileDialog.CheckPathExists = true;
                openFileDialog.Filter = FILTER_STRING_XML;
                openFileDialog.Multiselect = false;

                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    // The full path is kept in a field for buttonPutLoadAllFiles_Click, which
                    // reloads the list from it; only the bare file name is shown in the text box.
                    load_files_file_full_name_ = openFileDialog.FileName;
                    textBoxLoadAllFiles.Text = Path.GetFileName(load_files_file_full_name_);

                    XmlDocument dataXML = new XmlDocument();
                    dataXML.Load(load_files_file_full_name_);
                    XmlNodeList fileList = dataXML.GetElementsByTagName("file");
                    XmlNodeList rmList = dataXML.GetElementsByTagName("rmfile");

                    string outputList = "";
                    string outputHeader = "\r\n<-- Loaded XML File -->\r\n";
                    outputList += outputHeader;
                    outputList += "<-- Files to Upload -->\r\n";
                    Console.WriteLine(outputHeader);
                    if (fileList.Count > 0)
                    {
                        for (int i = 0; i < fileList.Count; i++)
                        {
                            XmlNode filenode = fileList[i];
                            // The indexer returns null for a missing <name> or <loc> child, and
                            // reading InnerText on it then throws, which ends this handler.
                            outputHeader = "Filename: " + filenode["name"].InnerText + " , File Location: " + filenode["loc"].InnerText + "\r\n";
                            outputList += outputHeader;
                            Console.Write(outputHeader);
                        }
                    }
                    else {
                        outputList += "No Files to Upload\r\n";
                    }

                    outputList += "<-- Files to Delete -->\r\n";

                    if (rmList.Count > 0)
                    {
                        for (int i = 0; i < rmList.Count; i++)
                        {
                            XmlNode rmnode = rmList[i];
                            outputHeader = "Filename: " + rmnode.InnerText + "\r\n";
                            outputList += outputHeader;
                            Console.Write(outputHeader);
                        }
                    }
                    else {
                        outputList += "No Files to Delete\r\n";
                    }

                    // This is only a preview; nothing is sent to the device until the put handler
                    // runs. The same lines also go to the console.
                    textBoxCmdOutput.AppendText(outputList);

                }
            }
        }

        private void buttonPutLoadAllFiles_Click(object sender, EventArgs e)
        {
            // Only the utility controls are disabled, not the whole form. Both the missing-file
            // branch and the completion handler call EnableUtilityControls to restore them.
            DisableUtilityControls();
            toolStripProgressBar1.Value = toolStripProgressBar1.Minimum;
            XmlDocument dataXML = new XmlDocument();

            // File.Exists returns false for a null or empty path, so pressing this before any list
            // was opened takes the else branch.
            if (File.Exists(load_files_file_full_name_))
            {
                // The list is read again from disk rather than reused from the preview, so edits
                // made to the file after opening it are picked up.
                dataXML.Load(load_files_file_full_name_);
                XmlNodeList fileList = dataXML.GetElementsByTagName("file");
                XmlNodeList rmList = dataXML.GetElementsByTagName("rmfile");
                int filesToUpload = fileList.Count;
                int filesToDelete = rmList.Count;
                int filenum = 1;

                List<Tuple<string, string>> fileUploadList = new List<Tuple<string, string>>();
                fileUploadList.Clear();
                // Inside the worker, this delegate is replaced for each item and run through
                // Invoke, because the status label may only be changed on the UI thread.
                MethodInvoker update_status = () => { toolStripStatusLabelStatus.Text = ""; };
                string outputList = "";
                string outputHeader = "\r\n<-- Processing Commands -->\r\n";
                outputList += outputHeader;
                Console.WriteLine(outputHeader);
                textBoxCmdOutput.AppendText(outputHeader);

                if (fileList.Count > 0)
                {
                    for (int i = 0; i < fileList.Count; i++)
                    {
                        XmlNode filenode = fileList[i];
                        Tuple<string, string> tmp = new Tuple<string, string>(filenode["name"].InnerText, filenode["loc"].InnerText);
                        fileUploadList.Add(tmp);
                        outputHeader = "Filename: " + filenode["name"].InnerText + " , File Location: " + filenode["loc"].InnerText + "\r\n";
                    }
                }
                else {
                    textBoxCmdOutput.AppendText("No Files to Upload\r\n");
                }

                if (filesToDelete == 0)
                {
                    textBoxCmdOutput.AppendText("No Files to Delete\r\n");
                }

                // The worker is held in the field bgw_g, which the upload loop also reads for
                // CancellationPending and ReportProgress. A new worker is created on every press.
                bgw_g = null;
                bgw_g = new BackgroundWorker();
                bgw_g.WorkerReportsProgress = true;
                bgw_g.WorkerSupportsCancellation = true;

                bgw_g.DoWork += new System.ComponentModel.DoWorkEventHandler((_, args) =>
                {
                    // The relative name places the converted audio in the process's current
                    // directory; it is removed after each converted file.
                    const string tmpFilename = "tmp.wav";
                    int convert_status = -2;
                    // All deletions run before any upload, in document order, and an <rmfile> with
                    // empty text is skipped. If DeleteFile throws, DoWork ends, no uploads happen,
                    // and the completion handler shows the error.
                    foreach (XmlNode rmnode in rmList)
                    {
                        var filename = rmnode.InnerText;
                        update_status = () => { toolStripStatusLabelStatus.Text = "Deleting " + filename; };
                        if (this.InvokeRequired)
                            this.Invoke(update_status);
                        if (filename != string.Empty)
                        {
                            agps_.DeleteFile(filename);
                        }
                    }

                    foreach (XmlNode filenode in fileList)
                    {
                        string destFile = filenode["name"].InnerText;
                        string sourceFile = filenode["loc"].InnerText;
                        string wav_regex = "^.*\\.(wav|WAV)$";
                        // Only names ending in .wav or .WAV are converted; mixed case such as .Wav
                        // is not. cntdwn.wav is always uploaded unchanged.
                        bool convert = System.Text.RegularExpressions.Regex.Match(destFile, wav_regex).Success;
                        if (destFile == "cntdwn.wav")
                            convert = false;

                        // Defaults for converted audio are 8000 Hz, 8-bit and no normalizing.
                        // Optional <bitrate>, <wsize> and <norm> children override them, and
                        // <norm> counts only when it is exactly "yes". Convert.ToUInt32 throws on
                        // text that is not a number or is negative, which ends the whole batch.
                        uint bitrate = 8000;
                        uint wsize = 8;
                        bool normalize = false;

                        if (convert)
                        {
                            if (filenode.SelectSingleNode("bitrate") != null)
                            {
                                bitrate = Convert.ToUInt32(filenode["bitrate"].InnerText);
                            }
                            if (filenode.SelectSingleNode("wsize") != null)
                            {
                                wsize = Convert.ToUInt32(filenode["wsize"].InnerText);
                            }
                            if (filenode.SelectSingleNode("norm") != null)
                            {
                                if (filenode["norm"].InnerText == "yes")
                                    normalize = true;
                            }
                        }

                        update_status = () => { toolStripStatusLabelStatus.Text = "Uploading " + destFile; };
                        if (this.InvokeRequired)
                            this.Invoke(update_status);
                        int curr_filenum = filenum;
                        // Cancellation is checked once per file, before its upload starts, so a
                        // file already being sent finishes first. Returning ends DoWork normally,
                        // and the completion handler still reports DONE.
                        if(bgw_g.CancellationPending){
                            return;
                        }
                        string srcFile = sourceFile;
                        if (convert)
                        {
                            convert_status = -2;
                            try
                            {
                                // With vol 100 the sox arguments end in "vol 1" unless
                                // normalizing. A non-zero sox exit throws
                                // InvalidOperationException, which is shown here from the worker
                                // thread; convert_status then stays -2, the file is skipped, and
                                // the loop goes on. Other exceptions, such as sox failing to
                                // start, end the batch.
                                convert_status = convert_to_mono_wave(srcFile, tmpFilename, Convert.ToInt32(wsize), Convert.ToInt32(bitrate), normalize, vol: 100);
                            }
                            catch (System.InvalidOperationException ex)
                            {
                                MessageBox.Show("Error converting audio file:\n\n" + ex.Message);
                            }

                            // convert_to_mono_wave either returns 0 or throws, so 0 here means the
                            // temporary file was written.
                            if ((convert_status == 0) && (srcFile != string.Empty))
                            {
                                using (FileStream stream = new FileStream(tmpFilename, FileMode.Open))
                                {
                                    agps_.PutFile(destFile, stream, ((progress) =>
                                    {
                                        bgw_g.ReportProgress(progress);
                                    }));
                                }
                            }
                            // The temporary file is removed after the upload, or after a failed
                            // conversion, so the next converted file does not find a stale copy.
                            if (File.Exists(tmpFilename))
                                File.Delete(tmpFilename);
                        }
                        else
                        {
                            if (srcFile != string.Empty)
                            {
                                // Files that are not converted are opened read-only from the <loc>
                                // path, and an empty <loc> skips the file.
                                using (FileStream stream = new FileStream(srcFile, FileMode.Open, FileAccess.Read))
                                {
                                    agps_.PutFile(destFile, stream, ((progress) =>
                                    {
                                        // Each callback value goes straight to the bar, so the bar
                                        // shows the progress of the current file, not of the whole
                                        // batch.
                                        bgw_g.ReportProgress(progress);
                                    }));
                                }
                            }
                        }
                        filenum++;                        
                    }
                });
                bgw_g.ProgressChanged += ((_, args) =>
                {
                    toolStripProgressBar1.Value = args.ProgressPercentage;
                });

                // Runs on the UI thread after the last file, after a cancellation return, or after
                // the first exception. The status text reads DONE in every case, with any error
                // shown first.
                bgw_g.RunWorkerCompleted += ((_, args) =>
                {
                    if (args.Error != null)
                    {
                        MessageBox.Show("Error putting all files:\n\n" + args.Error.ToString());
                    }
                    toolStripStatusLabelStatus.Text = "Processing Commands... DONE";
                    textBoxCmdOutput.AppendText("<-- Done -->\r\n");
                    toolStripProgressBar1.Value = toolStripProgressBar1.Maximum;
                    EnableUtilityControls();
                });

                bgw_g.RunWorkerAsync();
            }
            else
            {
                // With no list file, nothing is sent: the bar is filled and the controls are
                // restored before the message appears.
                toolStripStatusLabelStatus.Text = "Uploading FAILED";
                toolStripProgressBar1.Value = toolStripProgressBar1.Maximum;
                EnableUtilityControls();
                MessageBox.Show("Error putting all files:\n\n" + "File Doesn't Exist.");
            }
        }

        /// <summary>
        /// Quotes one argument for a Windows command line. Backslashes directly before a quote are
        /// doubled and the quote is escaped; trailing backslashes are doubled because the closing
        /// quote follows them. So a\"b becomes "a\\\"b", C:\dir\ becomes "C:\dir\\", and null gives
        /// "".
        /// </summary>
        private static string quote_argument(string value)
        {
            string escaped = System.Text.RegularExpressions.Regex.Replace(value ?? "", "(\\\\*)\"", "$1$1\\\"");
            escaped = System.Text.RegularExpressions.Regex.Replace(escaped, "(\\\\+)$", "$1$1");
            return "\"" + escaped + "\"";
        }

        /// <summary>
        /// Runs sox\sox.exe to turn a source audio file into a one-channel WAV. It keeps input
        /// channel 1 via remix 1, applies the given bit depth and rate, turns dithering off with
        /// -D, then applies norm or a vol factor, and blocks until sox exits. For ("in.wav",
        /// "tmp.wav", 8, 8000, false, 100) the arguments are "in.wav" -e unsigned-integer -b 8 -r
        /// 8000 -D "tmp.wav" remix 1 vol 1.
        /// </summary>
        private int convert_to_mono_wave(string source_filename, string out_filename, int precision = 16, int bitrate = 16000, bool normalize = false, int vol = 100)
        {
            string sign_type = "";
            string normalize_string = "";

            if (precision == 8)  //send all 8BIT .wav as unsigned (writer assumes 8bit is unsigned which is .wav standard. Ignore so as not to confuse user)
            {
                sign_type = "-e unsigned-integer";
            }
            else
            {
                // Any precision other than 8 is written as signed integers, so 16 gives -e
                // signed-integer -b 16.
                sign_type = "-e signed-integer";
            }

            if (normalize)
            {
                normalize_string = " norm";
            }
            else
            {
                // vol is a percentage turned into a gain factor: 100 gives vol 1 and 50 gives vol
                // 0.5. The factor is written in the current culture's number format.
                normalize_string = " vol " + ((float)vol / 100.0f).ToString();
            }
            // Build process command line arguments.
            string arguments = quote_argument(source_filename);
            arguments += " " + sign_type + " -b " + precision.ToString() + " -r " + bitrate.ToString() + " -D";
            arguments += " " + quote_argument(out_filename);
            arguments += " remix 1" + normalize_string;
            var pStartInfo = new System.Diagnostics.ProcessStartInfo("sox\\sox.exe", arguments)
            {
                RedirectStandardError = true,
                RedirectStandardOutput = true,
                UseShellExecute = false,
                CreateNoWindow = true
            };
            using (System.Diagnostics.Process p = System.Diagnostics.Process.Start(pStartInfo))
            {
                p.WaitForExit();
                int return_code = p.ExitCode;
                // Standard error is read only after a failed exit, to put sox's own message into
                // the exception text. Since any non-zero code throws, a normal return always
                // carries 0.
                if (p.ExitCode != 0)
                {
                    string errorMessage = p.StandardError.ReadToEnd();
                    throw new System.InvalidOperationException("sox returned with status code: " + p.ExitCode.ToString() + "\n\n" + errorMessage);
                }
                return return_code;
            }
        }

        // Command Tab
        private void buttonCmdSend_Click(object sender, EventArgs e)
        {
            // The form stays disabled until the completion handler runs, so the button cannot be
            // pressed again while a command is pending.
            this.Enabled = false;

            BackgroundWorker bw = new BackgroundWorker();

            bw.DoWork += ((_, args) =>
            {
                // The command arrives as the worker argument, taken from the text box when the
                // worker was started. A null argument leaves Result null, and nothing is printed.
                if (args.Argument != null)
                {
                    args.Result = agps_.SendCmd(args.Argument.ToString());
                }
            });
            bw.RunWorkerCompleted += ((_, args) =>
            {
                if (args.Error != null)
                {
                    MessageBox.Show("Error sending command:\n\n" + args.Error.ToString());

                }
                else
                {
                    if (args.Result != null)
                    {
                        // Each \n becomes \r\n, because a multiline TextBox only breaks lines on
                        // \r\n.
                        textBoxCmdOutput.AppendText((args.Result.ToString().Replace("\n", "\r\n")));
                    }
                }
                this.Enabled = true;
            });

            bw.RunWorkerAsync(textBoxCmdInput.Text);
        }

        private void buttonCmdClear_Click(object sender, EventArgs e)
        {
            this.Enabled = false;
            BackgroundWorker bw = new BackgroundWorker();

            // The worker does nothing. The box is cleared in the completion handler on the UI
            // thread, and the form is re-enabled there.
            bw.DoWork += ((_, args) =>
            {
            });
            bw.RunWorkerCompleted += ((_, args) =>
            {
                if (args.Error != null)
                {
                    MessageBox.Show("Error clearing screen:\n\n" + args.Error.ToString());
                }
                else
                {
                    textBoxCmdOutput.Clear();
                }
                this.Enabled = true;
            });

            bw.RunWorkerAsync();
        }

        private void textBoxCmdInput_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Return)
            {
                if (textBoxCmdInput.Text == string.Empty)
                {
                    // An empty line is sent as a single space rather than being ignored.
                    textBoxCmdInput.Text = " ";
                }
                // PerformClick runs the send handler at once, and that handler starts its worker
                // with the current text. Clearing the box afterwards therefore does not change the
                // command being sent.
                buttonCmdSend.PerformClick();
                if (checkBoxCmdClear.Checked)
                {
                    textBoxCmdInput.Clear();
                }
            }
        }
        /// <summary>
        /// Raises opacity by 0.05 after each delay until it reaches 1: from 0 that takes about
        /// twenty steps, roughly 1.6 s at 80 ms. Being async void, it returns to the caller at the
        /// first await and cannot be awaited. When called on the UI thread, each step resumes on
        /// that thread.
        /// </summary>
        private async void FadeIn(Form o, int interval = 80)
        {
            //Object is not fully visible. Fade it in
            while (o.Opacity < 1.0)
            {
                await Task.Delay(interval);
                o.Refresh();
                o.Opacity += 0.05;
            }
            // Sets the exact end value, since repeated steps of 0.05 need not land exactly on 1.0.
            o.Opacity = 1; //make fully visible


        }
        
        /// <summary>
        /// Lowers opacity in steps of 0.05 with no Refresh between steps, about twenty steps from
        /// full opacity to 0.
        /// </summary>
        private async void FadeOut(Form o, int interval = 80)
        {
            //Object is fully visible. Fade it out
            while (o.Opacity > 0.0)
            {
                await Task.Delay(interval);
                o.Opacity -= 0.05;
            }
            o.Opacity = 0; //make fully invisible 
        }

        /// <summary>
        /// Fades in, holds, then fades out using Thread.Sleep, blocking the calling thread
        /// throughout. At the defaults this takes about 20 × 80 ms in, 500 ms held and 20 × 80 ms
        /// out, roughly 3.7 s.
        /// </summary>
        private void FadeInOut(Form o, int interval_hold = 500, int interval_in = 80, int interval_out = 80)
        {
            //Object is not fully visible. Fade it in
            while (o.Opacity < 1.0)
            {
                System.Threading.Thread.Sleep(interval_in);
                o.Opacity += 0.05;
            }
            o.Opacity = 1; //make fully visible
            System.Threading.Thread.Sleep(interval_hold);

            //Object is fully visible. Fade it out
            while (o.Opacity > 0.0)
            {
                System.Threading.Thread.Sleep(interval_out);
                o.Opacity -= 0.05;
            }
            o.Opacity = 0; //make fully invisible
        }

        

        // Programming Tab
        private void buttonOpenSTBootloaderFirmware_Click(object sender, EventArgs e)
        {
            // The dialog starts in the ST firmware folder under the program directory. The chosen
            // full path is stored for program_st_bootloader, which reads it again when
            // programming.
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.InitialDirectory = AppDomain.CurrentDomain.BaseDirectory + DIRECTORY_FIRMWARE + DIRECTORY_FIRMWARE_ST;
            openFileDialog.RestoreDirectory = true;
            openFileDialog.Multiselect = false;
            openFileDialog.CheckFileExists = true;
            openFileDialog.Filter = FILTER_STRING_FIRMWARE;

            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                firmware_file_st_bootloader_full_name_ = openFileDialog.FileName;
                textBoxSTBootloaderFirmware.Text = Path.GetFileName(firmware_file_st_bootloader_full_name_);
            }
        }

        private void buttonProgSTBootFirmware_Click(object sender, EventArgs e)
        {
            string firmware_file_name = firmware_file_st_bootloader_full_name_;
            toolStripStatusLabelStatus.Text = "Programming ST Bootloader";
            toolStripProgressBar1.Value = 10;
            // This runs synchronously on the UI thread, so Refresh paints the status text and the
            // bar at 10 before the programming call blocks.
            this.Refresh();
            // With no file chosen, or a file that no longer exists, nothing happens: the status
            // stays at "Programming ST Bootloader" and the bar at 10.
            if (!String.IsNullOrEmpty(firmware_file_name) && File.Exists(firmware_file_name))
            {
                // The counters record attempts before the result is known. The per-product counter
                // goes up only for Guardian or the APBII V2 choice, and SelectedItem must not be
                // null or ToString throws.
                log_data_["st_boot_prog"]+=1;
                switch (listBoxFirmwareChoice.SelectedItem.ToString())
                {
                    case "Guardian":
                        log_data_["guardian_prog"] += 1;
                        break;
                    case HW_NAME_FIRMWARE_APBII_V2:
                        log_data_["apb2_prog"] += 1;
                        break;
                }
                string output = "";
                int status = -1;
                try
                {
                    status = program_st_bootloader(ref output);
                }
                catch (InvalidOperationException ex)
                {
                    MessageBox.Show("Error: " + ex.Message);
                }
                toolStripStatusLabelStatus.Text = "Programming ST Bootloader DONE";
                toolStripProgressBar1.Value = toolStripProgressBar1.Maximum;
                textBoxProgramOutput.AppendText(output);
                // Any non-zero status counts in st_boot_fail and is shown. This includes 1, which
                // program_st_bootloader returns for an InvalidOperationException from the
                // programmer.
                if (status != 0)
                {
                    log_data_["st_boot_fail"] += 1;
                    MessageBox.Show("Programming Failed:" + "\n\n" + "Status = " + status.ToString());
                }
            }
        }

        /// <summary>
        /// Returns -1 when no existing firmware path is set, and 1 when st_program_bootloader
        /// throws InvalidOperationException. Otherwise it returns that call's own status, whose
        /// text reaches the caller through the ref parameter.
        /// </summary>
        private int program_st_bootloader(ref string output)
        {
            int status = -1;

            string firmware_file_name = firmware_file_st_bootloader_full_name_;
            if (!String.IsNullOrEmpty(firmware_file_name) && File.Exists(firmware_file_name))
            {
                try
                {
                    status = prog_.st_program_bootloader(firmware_file_name, ref output);
                }
                catch (System.InvalidOperationException)
                {
                    status = 1;
                }
            }
            return status;
        }
         
        private void buttonOpenSTAppFirmware_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.InitialDirectory = AppDomain.CurrentDomain.BaseDirectory + DIRECTORY_FIRMWARE + DIRECTORY_FIRMWARE_ST;
            openFileDialog.RestoreDirectory = true;
            openFileDialog.Multiselect = false;
            openFileDialog.CheckFileExists = true;
            openFileDialog.Filter = FILTER_STRING_FIRMWARE;

            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                // The path is kept for program_st_application; only the bare name is shown.
                firmware_file_st_app_full_name_ = openFileDialog.FileName;
                textBoxSTAppFirmware.Text = Path.GetFileName(firmware_file_st_app_full_name_);
            }
        }

        private void buttonProgSTAppFirmware_Click(object sender, EventArgs e)
        {
            toolStripStatusLabelStatus.Text = "Programming ST Application";
            toolStripProgressBar1.Value = 10;
            this.Refresh();
            string firmware_file_name = firmware_file_st_app_full_name_;
            if (!String.IsNullOrEmpty(firmware_file_name) && File.Exists(firmware_file_name))
            {
                log_data_["st_app_prog"]+=1;
                switch (listBoxFirmwareChoice.SelectedItem.ToString())
                {
                    case "Guardian":
                        log_data_["guardian_prog"] += 1;
                        break;
                    case HW_NAME_FIRMWARE_APBII_V2:
                        log_data_["apb2_prog"] += 1;
                        break;
                }
                string output = "";
                int status = -1;
                try
                {
                    status = program_st_application(ref output);
                }
                catch (InvalidOperationException ex)
                {
                    MessageBox.Show("Error: " + ex.Message);
                }
                toolStripProgressBar1.Value = toolStripProgressBar1.Maximum;
                textBoxProgramOutput.AppendText(output);
                if (status != 0)
                {
                    log_data_["st_app_fail"] += 1;
                    MessageBox.Show("Programming Failed:" + "\n\n" + "Status = " + status.ToString());
                }
            }
            // Unlike the bootloader handler, the DONE text is set even when no file was chosen,
            // with the bar left at 10.
            toolStripStatusLabelStatus.Text = "Programming ST Application DONE";
        }

        /// <summary>
        /// Passes the selected product name on to the programmer. A selection other than Guardian
        /// or APBII V2 leaves status at -1, which the caller counts and reports as a failure.
        /// </summary>
        private int program_st_application(ref string output)
        {
            int status = -1;
            string firmware_file_name = firmware_file_st_app_full_name_;
            if (!String.IsNullOrEmpty(firmware_file_name) && File.Exists(firmware_file_name))
            {
                try
                {
                    switch (listBoxFirmwareChoice.SelectedItem.ToString())
                    {
                        case "Guardian":
                            status = prog_.st_program_application(firmware_file_name, ref output, "Guardian");
                            break;
                        case HW_NAME_FIRMWARE_APBII_V2:
                            status = prog_.st_program_application(firmware_file_name, ref output, HW_NAME_FIRMWARE_APBII_V2);
                            break;
                    }
                }
                catch (System.InvalidOperationException)
                {
                    status = 1;
                }
            }
            return status;
        }

        /// <summary>
        /// Runs two independent probes and appends each one's output. Status 0 means success for
        /// both, and the two results are shown together in one box.
        /// </summary>
        private void buttonCheckSTProgrammer_Click(object sender, EventArgs e)
        {
            string return_string = "";
            string output = "";
            int status1 = prog_.st_check_for_programmer(ref output);
            textBoxProgramOutput.AppendText(output);
            if (status1 == 0)
            {
                return_string += "ST-LINK connected" + "\n";
            }
            else
            {
                return_string += "ST-LINK NOT connected" + "\n";
            }

            output = "";
            int status2 = prog_.st_check_for_chip(ref output);
            textBoxProgramOutput.AppendText(output);
            if (status2 == 0)
            {
                return_string += "ST chip found" + "\n";
            }
            else
            {
                return_string += "ST chip NOT found" + "\n";
            }
            MessageBox.Show(return_string);
        }

        /// <summary>
        /// Returns true only when the probe returns 0; any other status gives false.
        /// </summary>
        private bool check_for_st_programmer(ref string output)
        {
            bool result = false;
            if (prog_.st_check_for_programmer(ref output) == 0)
            {
                result = true;
            }
            return result;

        }

        private bool check_for_st_chip(ref string output)
        {
            bool result = false;
            if (prog_.st_check_for_chip(ref output) == 0)
            {
                result = true;
            }
            return result;
        }

        private void buttonRunSTChip_Click(object sender, EventArgs e)
        {
            string output = "";
            try
            {
                prog_.st_reset(ref output);
            }
            catch (System.InvalidOperationException ex)
            {
                MessageBox.Show("Error: " + ex.Message);
            }
            // output is appended even after an error, holding whatever st_reset had assigned to it
            // through the ref parameter.
            textBoxProgramOutput.AppendText(output);
        }

        private void buttonOpenMSPFirmware_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.InitialDirectory = AppDomain.CurrentDomain.BaseDirectory + DIRECTORY_FIRMWARE + DIRECTORY_FIRMWARE_MSP;
            openFileDialog.RestoreDirectory = true;
            openFileDialog.Multiselect = false;
            openFileDialog.CheckFileExists = true;
            openFileDialog.Filter = FILTER_STRING_MSP_FIRMWARE;

            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                firmware_file_msp_full_name_ = openFileDialog.FileName;
                textBoxMSPFirmware.Text = Path.GetFileName(firmware_file_msp_full_name_);
            }
        }

        private void buttonProgMSPFirmware_Click(object sender, EventArgs e)
        {
            // The attempt counter rises before any file check, and program_msp returns -1 without
            // a file. Pressing this with no file chosen therefore counts both an attempt and a
            // failure.
            log_data_["msp_prog"]+=1;
            toolStripStatusLabelStatus.Text = "Programming MSP";
            toolStripProgressBar1.Value = 10;
            this.Refresh();
            string output = "";
            int status = program_msp(ref output);
            textBoxProgramOutput.AppendText(output);
            toolStripStatusLabelStatus.Text = "Programming MSP DONE";
            toolStripProgressBar1.Value = toolStripProgressBar1.Maximum;
            if (status != 0)
            {
                log_data_["msp_fail"]+=1;
                MessageBox.Show("Programming Failed:" + "\n\n" + "Status = " + status.ToString());
            }
        }

        /// <summary>
        /// Returns -1 without an existing firmware file and 1 on InvalidOperationException;
        /// otherwise it returns the programmer's status.
        /// </summary>
        private int program_msp(ref string output)
        {
            int status = -1;
            string firmware_file_name = firmware_file_msp_full_name_;
            if (!String.IsNullOrEmpty(firmware_file_name) && File.Exists(firmware_file_name))
            {
                try
                {
                    status = prog_.msp_program_application(firmware_file_name, ref output);
                }
                catch (InvalidOperationException)
                {
                    status = 1;
                }
            }
            return status;
        }

        private void buttonCheckMSPProgrammer_Click(object sender, EventArgs e)
        {
            string output = "";
            int status = prog_.msp_check_for_chip(ref output);
            textBoxProgramOutput.AppendText(output);
            // As the messages below state, 0 means adapter and chip found, 16 means adapter found
            // but no chip, and 11 means no adapter. Any other value is reported as unknown.
            if (status == 0)
            {
                MessageBox.Show("MSP-FET Connected" + "\n" + "MSP Chip Found");
            }
            else if (status == 16)
            {
                MessageBox.Show("MSP-FET Connected" + "\n" + "MSP Chip NOT Found");
            }
            else if (status == 11)
            {
                MessageBox.Show("MSP-FET NOT Connected");
            }
            else
            {
                MessageBox.Show("MSP-FET Unknown Error");
            }
        }

        /// <summary>
        /// Returns true only for status 0, so both 16 and 11 give false.
        /// </summary>
        private bool check_for_msp(ref string output)
        {
            bool result = false;
            if (prog_.msp_check_for_chip(ref output) == 0)
            {
                result = true;
            }
            return result;

        }

        private void buttonResetMSPChip_Click(object sender, EventArgs e)
        {
            string output = "";
            try
            {
                prog_.msp_reset(ref output);
            }
            catch (InvalidOperationException ex)
            {
                MessageBox.Show("Error: " + ex.Message);
            }
            textBoxProgramOutput.AppendText(output);
        }

        private void buttonOpenXBeeFirmware_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.InitialDirectory = AppDomain.CurrentDomain.BaseDirectory + DIRECTORY_FIRMWARE + DIRECTORY_FIRMWARE_XBEE;
            openFileDialog.RestoreDirectory = true;
            openFileDialog.Multiselect = false;
            openFileDialog.CheckFileExists = true;
            openFileDialog.Filter = FILTER_STRING_XPRO;

            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                firmware_file_xbee_full_name_ = openFileDialog.FileName;
                textBoxXBeeFirmware.Text = Path.GetFileName(firmware_file_xbee_full_name_);
            }
        }

        private void buttonProgXBeeFirmware_Click(object sender, EventArgs e)
        {
            toolStripStatusLabelStatus.Text = "Programming XBee...";
            toolStripProgressBar1.Value = 10;
            this.Refresh();
            string output = "";
            // The port name and speed come from the combo boxes, and SelectedValue is cast to int,
            // so the speed box must hold an int value. Any non-zero status shows FAILED.
            int status = program_xbee(ref output, (string)comboBoxXBeeCOMPort.SelectedItem, (int)comboBoxXBeeCOMSpeed.SelectedValue, showErrorMessage: true);
            textBoxProgramOutput.AppendText(output);
            toolStripProgressBar1.Value = toolStripProgressBar1.Maximum;
            if (status != 0)
            {
                toolStripStatusLabelStatus.Text = "Programming XBee...FAILED!";
            }
            else
            {
                toolStripStatusLabelStatus.Text = "Programming XBee...SUCCESS!";
            }
        }

        /// <summary>
        /// Returns -1 without an existing firmware file, 1 for any exception from the programmer,
        /// and otherwise its status. The error text adds a hint for InvalidOperationException
        /// (check the port) or UnauthorizedAccessException (port in use). It is shown only when
        /// showErrorMessage is true, so a silent caller sees just the status.
        /// </summary>
        private int program_xbee(ref string output, string COMPort, int COMSpeed, bool showErrorMessage)
        {
            int status = -1;
            string firmware_file_name = firmware_file_xbee_full_name_;
            if (!String.IsNullOrEmpty(firmware_file_name) && File.Exists(firmware_file_name))
            {
                MemoryStream st_prog_stdout = new MemoryStream();

                // Create writer and reader
                StreamWriter writer = new StreamWriter(st_prog_stdout);
                StreamReader reader = new StreamReader(st_prog_stdout);
                try
                {
                    status = prog_.xbee_program_application(firmware_file_name, COMPort, COMSpeed, ref output);
                }
                catch (Exception ex)
                {
                    status = 1;
                    string errorString = "Error Programming XBee:" + "\r\n";
                    if (ex is InvalidOperationException)
                    {
                        errorString += "Make sure the COM port is correct - " + "\r\n";
                    }
                    else if (ex is UnauthorizedAccessException)
                    {
                        errorString += "COM port already in use - " + "\r\n";
                    }
                    errorString += ex.Message;
                    if (showErrorMessage)
                    {
                        MessageBox.Show(errorString);
                    }
                }
            }
            return status;
        }

        /// <summary>
        /// Returns true only when xbee_check_for_chip returns 0 for the given port and speed.
        /// </summary>
        private bool check_for_xbee_chip(ref string output, string COMPort, int COMSpeed)
        {
            bool result = false;

            if (prog_.xbee_check_for_chip(COMPort, COMSpeed) == 0)
            {
                result = true;
            }
            return result;
        }

        private void comboBoxXBeeCOMPort_Click(object sender, EventArgs e)
        {
            // The port list is rebuilt each time the box is clicked, so adapters attached since
            // the last click appear.
            UpdateXBeeCOMPorts();
        }

        private void buttonCheckXBeeProgrammer_Click(object sender, EventArgs e)
        {
            string outputString = "";
            // Starts at -10, so when the check throws UnauthorizedAccessException the result still
            // reads as not found after the error box. Other exception types leave this handler.
            int result = -10;
            try
            {
                result = prog_.xbee_check_for_chip((string)comboBoxXBeeCOMPort.SelectedItem, (int)comboBoxXBeeCOMSpeed.SelectedValue);
            }
            catch (UnauthorizedAccessException ex)
            {
                MessageBox.Show("Error Checking XBee:" + "\r\n" + ex.Message);
            }
            if (result == 0)
            {
                outputString = "XBee Found!" + "\r\n";
            }
            else
            {
                outputString = "XBee NOT Found!" + "\r\n";
            }
            textBoxProgramOutput.AppendText(outputString);
            MessageBox.Show(outputString);
        }

        private void buttonResetXBeeChip_Click(object sender, EventArgs e)
        {
            MessageBox.Show("TODO");
        }

        // AGPS-5 Firmware Tab
        private void buttonOpenFTDIFirmware_Click(object sender, EventArgs e)
        {
            // The dialog starts in the FTDI firmware folder, and the chosen full path is kept in a
            // field for later use; only the bare name is shown.
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.InitialDirectory = AppDomain.CurrentDomain.BaseDirectory + DIRECTORY_FIRMWARE + DIRECTORY_FIRMWARE_FTDI;
            openFileDialog.RestoreDirectory = true;
            openFileDialog.Multiselect = false;
            openFileDialog.CheckFileExists = true;
            openFileDialog.Filter = FILTER_STRING_FTDI_FIRMWARE;

            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                firmware_file_ftdi_full_name_ = openFileDialog.FileName;
                textBoxFTDIFirmware.Text = Path.GetFileName(firmware_file_ftdi_full_name_);
            }
        }
    }
}
