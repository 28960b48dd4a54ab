/*
 * Runs the test tab of the utility form: formatting device memory, picking and uploading a factory
 * firmware file, running a combined test sequence, reading the clock and microphone, testing
 * vibrator and memory, playing tones and sending a chosen file. Most handlers disable the form or
 * its utility controls and start a BackgroundWorker whose DoWork calls the shared agps_ device
 * object off the UI thread. Progress callbacks go through ReportProgress to toolStripProgressBar1,
 * and RunWorkerCompleted shows any error and re-enables the controls. The format and test handlers
 * connect to agps_ themselves when it is not connected, and the test run can hand off to the
 * format handler. Paths picked in file dialogs are kept in form fields until an upload click reads
 * them.
 */
using AGPSII;
using AGPSIIProgram;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace AGPSIIUtility
{
    public partial class AGPSIIUtitlity : Form
    {
        /// <summary>
        /// Connects if needed, then formats device memory on a worker and disconnects without
        /// reboot when it finishes. The test run also reaches this handler through PerformClick
        /// when it finds corrupt memory.
        /// </summary>
        void buttonMemFormat_Click(object sender, EventArgs e)
        {
            // Called before the serial port combo box is read below.
            UpdatePCCOMPorts();

            // The whole form stays disabled while this runs; the failed-connect branch and the
            // completion handler are where it is turned back on.
            this.Enabled = false;

            // A port and a speed must be selected here; the speed combo holds boxed ints, so the
            // cast unboxes them directly.
            string portName = comboBoxSerialPort.SelectedItem.ToString();
            int baudRate = (int)comboBoxSerialSpeed.SelectedItem;


            toolStripStatusLabelStatus.Text = "Formatting Memory";
            // An existing connection is reused as is; only a disconnected agps_ is connected here.
            if (agps_.is_connected == false)
            {
                buttonConnect.Enabled = false;
                try
                {
                    // An ArgumentException is reported and then falls through to the is_connected
                    // check, which takes the failure branch.
                    agps_.Connect(portName, baudRate);
                }
                catch (ArgumentException ae)
                {
                    MessageBox.Show("Could not connect. Check the USB cable." + "\n\n" + ae.Message);
                }
                if (agps_.is_connected == true)
                {
                    SetState_(true);
                    // Shows the application info from its first 'V' on; for example "App V1.2" is
                    // shown as "V1.2".
                    toolStripStatusLabel1.Text = agps_.BootloaderInfo + " A: " + agps_.ApplicationInfo.Substring(agps_.ApplicationInfo.IndexOf('V'));
                }
                else
                {
                    SetState_(false);
                    this.Enabled = true;
                    return;
                }
            }
            // DoWork runs MemFormat off the UI thread; RunWorkerCompleted comes back on the UI
            // thread that started the worker, so it may set controls directly.
            BackgroundWorker bgw = new BackgroundWorker();
            bgw.DoWork += (_, args) =>
            {
                agps_.MemFormat();
            };
            bgw.RunWorkerCompleted += (_, args) =>
            {
                if (args.Error != null)
                {
                    MessageBox.Show("Error Formatting Memory:\n\n" + args.Error);
                }
                // The disconnect happens whether the format succeeded or raised an error, so the
                // next operation has to connect again. The status still reads DONE after an error,
                // which is shown first in the message box.
                agps_.DisconnectNoReboot();
                toolStripStatusLabel1.Text = "Not connected...";
                toolStripStatusLabelStatus.Text = "Formatting Memory DONE";
                SetState_(false);
                this.Enabled = true;
            };
            bgw.RunWorkerAsync();

        }

        /// <summary>
        /// Only records the chosen path in factory_firmware_file_full_name_; nothing is sent until
        /// the upload button, or a test run with factory firmware checked, reads that field.
        /// </summary>
        void buttonFactoryFirmware_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.InitialDirectory = AppDomain.CurrentDomain.BaseDirectory + DIRECTORY_FIRMWARE;
            ofd.RestoreDirectory = true;
            ofd.CheckPathExists = true;
            ofd.RestoreDirectory = true;
            ofd.Filter = FILTER_STRING_FIRMWARE;
            ofd.Multiselect = false;
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                // Changed only when the dialog returns OK; cancelling keeps the previous choice.
                factory_firmware_file_full_name_ = ofd.FileName;
                textBoxFactoryFirmware.Text = Path.GetFileName(factory_firmware_file_full_name_);
            }
        }

        /// <summary>
        /// Does not connect on its own; it calls agps_.UpdateFirmware in whatever connection state
        /// agps_ is in.
        /// </summary>
        void buttonUploadFactoryFirmware_Click(object sender, EventArgs e)
        {
            // The file is checked here on the UI thread but opened later inside DoWork; if it
            // vanishes in between, the FileStream throws and the error reaches RunWorkerCompleted
            // through args.Error.
            if (!String.IsNullOrEmpty(factory_firmware_file_full_name_) && File.Exists(factory_firmware_file_full_name_))
            {
                DisableUtilityControls();

                // Reset so the progress callbacks start from an empty bar.
                toolStripProgressBar1.Value = toolStripProgressBar1.Minimum;

                toolStripStatusLabelStatus.Text = "Uploading Factory Default Firmware";
                BackgroundWorker bgw = new BackgroundWorker();
                bgw.WorkerReportsProgress = true;
                bgw.DoWork += (_, args) =>
                {
                    // The using block closes the stream when UpdateFirmware returns or throws.
                    using (FileStream fis_fw = new FileStream(factory_firmware_file_full_name_, FileMode.Open, FileAccess.Read))
                    {
                        // The callback runs on the worker thread; ReportProgress passes each value
                        // to ProgressChanged on the UI thread, which assigns it to the bar's
                        // Value, so values must stay within the bar's Minimum to Maximum or that
                        // assignment throws.
                        agps_.UpdateFirmware(fis_fw, (progress) =>
                        {
                            bgw.ReportProgress(progress);
                        }, factory_firmware : true);
                    }
                };
                bgw.ProgressChanged += (_, args) =>
                {
                    toolStripProgressBar1.Value = args.ProgressPercentage;
                };
                bgw.RunWorkerCompleted += (_, args) =>
                {
                    if (args.Error != null)
                    {
                        MessageBox.Show("Error updating firmware:\n\n" + args.Error);
                    }
                    EnableUtilityControls();
                    // The DONE text and full bar are set even after an error.
                    toolStripStatusLabelStatus.Text = "Uploading Factory Default Firmware DONE";
                    toolStripProgressBar1.Value = toolStripProgressBar1.Maximum;
                };
                bgw.RunWorkerAsync();
            }
            else
            {
                MessageBox.Show("Firmware file not loaded, bad filename, or file does not exit.");
            }
        }

        /// <summary>
        /// Gathers every input from the controls on the UI thread first (configuration, locator
        /// file, audio files, checkboxes), probes memory over FTDI, connects, then runs the test
        /// steps in bgw_g, which can be cancelled between steps.
        /// </summary>
        private void buttonRunTestMode_Click(object sender, EventArgs e)
        {
            toolStripStatusLabelStatus.Text = "Running Tests";
            UpdatePCCOMPorts();

            DisableUtilityControls();

            string portName = comboBoxSerialPort.SelectedItem.ToString();
            int baudRate = (int)comboBoxSerialSpeed.SelectedItem;

            // APB is true only for the HW_NAME_FIRMWARE_APBII_V2 choice; it makes the worker send
            // a raw mode command instead of a configuration.
            bool APB = false;
            Configuration config = GetConfiguration_();

            if (listBoxFirmwareChoice.SelectedItem.ToString() == HW_NAME_FIRMWARE_APBII_V2)
            {
                APB = true;
            }
            else
            {
                // For any other choice the configuration's Mode becomes Test and is applied here;
                // the same config object is later passed to RunWorkerAsync and sent to the device
                // from the worker.
                config.Mode = Configuration.APSMode.Test;
                ApplyConfiguration_(config);
            }

            bool load_locator_ = false;
            // The Tag holds a pair: Item1 is the device file name to write and Item2 is the combo
            // box of local files. A NullFile or AddFile selection leaves load_locator_ false; any
            // other selection is cast to FileInfo_FileName.
            Tuple<string, ComboBox> details = (Tuple<string, ComboBox>)buttonPutLocator.Tag;
            string filename = String.Empty;
            if (!(details.Item2.SelectedItem is NullFile)
                && !(details.Item2.SelectedItem is AddFile))
            {
                filename = ((FileInfo_FileName)details.Item2.SelectedItem).FullName();
                load_locator_ = true;
            }

            // Filled here with a (device name, local file) pair for every audio put-button whose
            // combo has a real file selected, because the worker must not read the combo boxes.
            List <Tuple<string, FileInfo>> AUDIO_PATHS = new List<Tuple<string, FileInfo>>();
            AUDIO_PATHS.Clear();
            // Only an initial value; the worker assigns a new MethodInvoker before each status
            // update.
            MethodInvoker mi = new MethodInvoker(() =>
            {
                toolStripStatusLabelStatus.Text = "";
            });

            foreach (var bput in all_audio_buttons_put)
            {
                var button_pair = (Tuple<string, ComboBox>)bput.Tag;
                if (!(button_pair.Item2.SelectedItem is NullFile)
                     && !(button_pair.Item2.SelectedItem is AddFile))
                {
                    FileInfo ff = ((FileInfo_FileName)button_pair.Item2.SelectedItem).file_info;
                    AUDIO_PATHS.Add(new Tuple<string, FileInfo>(button_pair.Item1, ff));
                }
            }

            bool corrupt_memory = false;
            bool can_resolve_memory = false;
            // Both the memory probe and the real connection below use 115200, and the speed combo
            // is set to match.
            comboBoxSerialSpeed.SelectedItem = 115200;
            baudRate = 115200;
            // The probe runs only when not already connected. An ArgumentException from
            // Connect_to_FTDI leaves can_resolve_memory false, which skips the probe.
            if (agps_.is_connected == false)
            {
                try
                {
                    can_resolve_memory = agps_.Connect_to_FTDI(portName, baudRate);
                }
                catch (ArgumentException ae)
                {
                    ;
                }
                if (can_resolve_memory == true)
                {
                    // If ConnectionCheck fails at 115200, the port is closed and tried once more
                    // at 19200. For example, a device answering only at 19200 fails the first
                    // check, passes the second, and a false Check_Mem then sets corrupt_memory.
                    if (agps_.ConnectionCheck() == true)
                    {
                        if (agps_.Check_Mem() == false)
                        {
                            corrupt_memory = true;
                        }
                    }
                    else
                    {
                        agps_.DisconnectNoReboot();

                        can_resolve_memory = false;
                        try
                        {
                            can_resolve_memory = agps_.Connect_to_FTDI(portName, 19200);
                        }
                        catch (ArgumentException ae)
                        {
                            ;
                        }
                        if (can_resolve_memory == true)
                        {
                            if (agps_.ConnectionCheck() == true)
                            {
                                if (agps_.Check_Mem() == false)
                                {
                                    corrupt_memory = true;
                                }
                            }
                        }
                    }
                }
            }
            // The probe connection is dropped before the real connect, whether or not the probe
            // ran.
            agps_.DisconnectNoReboot();
            if (corrupt_memory == true)
            {
                log_data_["mem_fail"] += 1;
                MessageBox.Show("Corrupted Memory! Reformatting..." + "\n\n" + "Run Tests again.");
                toolStripStatusLabelStatus.Text = "";
                // Controls are re-enabled before PerformClick, since PerformClick raises Click
                // only when the button can be selected. The format handler then runs on its own,
                // and the user has to start the tests again.
                EnableUtilityControls();
                comboBoxSerialSpeed.SelectedItem = 115200;
                buttonMemFormat.PerformClick();
                return;
            }
            if (agps_.is_connected == false)
            {
                buttonConnect.Enabled = false;
                try
                {
                    // Connects at the 115200 set above, not at the speed selected when the handler
                    // started.
                    agps_.Connect(portName, baudRate);
                    DisableUtilityControls();
                }
                catch (ArgumentException ae)
                {
                    MessageBox.Show("Could not connect. Check the USB cable." + "\n\n" + ae.Message);
                }
                if (agps_.is_connected == true)
                {
                    toolStripStatusLabel1.Text = agps_.BootloaderInfo + " A: " + agps_.ApplicationInfo.Substring(agps_.ApplicationInfo.IndexOf('V'));
                }
                else
                {
                    // On a failed connect the controls are restored and the handler returns before
                    // any worker is created.
                    EnableUtilityControls();
                    SetState_(false);
                    return;
                }
            }

            // Checkbox states are copied into locals so the worker reads these snapshots instead
            // of the controls.
            bool format_memory_ = checkBoxFormatMemWithTest.Checked;
            bool load_factory_firmware_ = checkBoxLoadFactoryFirmware.Checked;
            bool upload_audio_ = checkBoxUploadAudioWithTest.Checked;


            DisableUtilityControls();
            buttonRunProgramAll2.Enabled = false;
            EnableControls(buttonCancelUpload);
            EnableControls(buttonCancelUpload2);

            toolStripProgressBar1.Value = toolStripProgressBar1.Minimum;

            // A new worker each run, so handlers attached in earlier runs are not on it. bgw_g is
            // a field so other handlers can reach the running worker; WorkerSupportsCancellation
            // lets CancelAsync set CancellationPending.
            bgw_g = null;
            bgw_g = new BackgroundWorker();
            bgw_g.WorkerSupportsCancellation = true;
            bgw_g.WorkerReportsProgress = true;
            // Steps run in order: optional format, memory test, locator upload, optional audio
            // uploads, test mode, RTC check, playback check, optional factory firmware.
            // Cancellation is checked only between steps, so a step in progress runs to its end;
            // each cancel exit stores partial results, disconnects and sets args.Cancel.
            // Dictionary.Add throws on a repeated key, so two audio entries with the same device
            // name end the run with that error.
            bgw_g.DoWork += (_, args) =>
            {
                string result = "";
                var results = new Dictionary<string, string>();
                if (format_memory_ == true)
                {
                    agps_.MemFormat();
                    results.Add("Flash", "Formatted");
                }
                if (bgw_g.CancellationPending == true)
                {
                    args.Result = results;
                    agps_.Disconnect();
                    args.Cancel = true;
                    return;
                }
                mi = new MethodInvoker(() =>
                {
                    toolStripStatusLabelStatus.Text = "Checking External Memory";
                });
                // Controls may be touched only from the UI thread; Invoke runs the status update
                // there and waits for it to finish.
                if (this.InvokeRequired)
                {
                    this.Invoke(mi);
                }
                // When TestMemory returns false, every later step is skipped and only the "Mem"
                // entry is recorded.
                if (agps_.TestMemory() == true)
                {
                    results.Add("Memory", "Passed");

                    if (load_locator_ == true)
                    {
                        mi = new MethodInvoker(() =>
                        {
                            toolStripStatusLabelStatus.Text = "Uploading locator.wav";
                        });
                        if (this.InvokeRequired)
                        {
                            this.Invoke(mi);
                        }
                        using (FileStream fis = new FileStream(filename, FileMode.Open, FileAccess.Read))
                        {
                            agps_.PutFile(details.Item1, fis, (progress) =>
                            {
                                bgw_g.ReportProgress(progress);
                            });
                        }
                        // The key is padded here; the completion handler pads every key to 20
                        // anyway, so the shown width is the same.
                        results.Add("Locator".PadRight(20), "Uploaded");
                    }
                    else
                    {
                        results.Add("Locator", "File Not Selected");
                    }

                    if (bgw_g.CancellationPending == true)
                    {
                        args.Result = results;
                        agps_.Disconnect();
                        args.Cancel = true;
                        return;
                    }

                    // Files go in the order of all_audio_buttons_put, one at a time, each followed
                    // by a cancellation check.
                    if (upload_audio_ == true)
                    {
                        foreach (var audio in AUDIO_PATHS)
                        {
                            mi = new MethodInvoker(() =>
                            {
                                // The foreach variable is fresh on each pass, and Invoke waits for
                                // the update, so each status names the file being sent.
                                toolStripStatusLabelStatus.Text = "Uploading " + audio.Item1;
                            });
                            if (this.InvokeRequired)
                            {
                                this.Invoke(mi);
                            }
                            using (FileStream fis = audio.Item2.OpenRead())
                            {
                                agps_.PutFile(audio.Item1, fis, (progress) =>
                                {
                                    bgw_g.ReportProgress(progress);
                                });
                            }
                            results.Add(audio.Item1, "Uploaded");

                            if (bgw_g.CancellationPending == true)
                            {
                                args.Result = results;
                                agps_.Disconnect();
                                args.Cancel = true;
                                return;
                            }
                        }
                    }

                    mi = new MethodInvoker(() =>
                    {
                        toolStripStatusLabelStatus.Text = "Changing into Test Mode";
                    });
                    if (this.InvokeRequired)
                    {
                        this.Invoke(mi);
                    }
                    // APB sends the raw command string; other hardware sends the config object
                    // that RunWorkerAsync received as args.Argument.
                    if (APB == true)
                    {
                        agps_.SendCmd("mode 255");
                        results.Add("Test Mode 255", "Activated");
                    }
                    else
                    {
                        agps_.SendConfiguration((Configuration)args.Argument, (progress) =>
                        {
                            bgw_g.ReportProgress(progress);
                        });
                        results.Add("Test Mode", "Activated");
                    }


                    if (bgw_g.CancellationPending == true)
                    {
                        args.Result = results;
                        agps_.Disconnect();
                        args.Cancel = true;
                        return;
                    }


                    mi = new MethodInvoker(() =>
                    {
                        toolStripStatusLabelStatus.Text = "Checking RTC";
                    });
                    if (this.InvokeRequired)
                    {
                        this.Invoke(mi);
                    }
                    // Sets the device clock, waits one second and reads it back; both times are
                    // cut to whole seconds and the reading must equal the set time plus one
                    // second. For example, set at 12:00:00.700, the expected value is 12:00:01, so
                    // a reading of 12:00:01.xxx passes and 12:00:02 fails.
                    var now = DateTime.Now;
                    agps_.SetTime(now);
                    System.Threading.Thread.Sleep(1000);
                    var timeFromRtc = agps_.GetTime();
                    timeFromRtc = timeFromRtc.AddMilliseconds(-timeFromRtc.Millisecond);
                    now = now.AddMilliseconds(-now.Millisecond);
                    // Removes the sub-millisecond ticks that the line above leaves, so now sits
                    // exactly on a whole second.
                    now = now.AddTicks(-now.Ticks % TimeSpan.TicksPerSecond);
                    now = now.AddSeconds(1);
                    // DateTime.Equals compares ticks only, so a difference in Kind does not affect
                    // the result.
                    if (DateTime.Equals(timeFromRtc, now) == true)
                    {
                        result = "Passed";
                    }
                    else
                    {
                        result = "Failed";
                    }
                    results.Add("RTC", result);

                    if (bgw_g.CancellationPending == true)
                    {
                        args.Result = results;
                        agps_.Disconnect();
                        args.Cancel = true;
                        return;
                    }

                    if (APB == true)
                    {
                        // The result of playing locator.wav is recorded under the I2C key; the 30
                        // is passed to PlayMessage as given.
                        if (agps_.PlayMessage("locator.wav", 30))
                        {
                            results.Add("I2C", "Passed");
                        }
                        else
                        {
                            results.Add("I2C", "Failed");
                        }
                    }
                    else
                    {
                        if (agps_.PlayMessage("locator.wav", 30))
                        {
                            results.Add("I2C", "Passed");
                        }
                        else
                        {
                            results.Add("I2C", "Failed");
                        }
                    }

                    if (bgw_g.CancellationPending == true)
                    {
                        args.Result = results;
                        agps_.Disconnect();
                        args.Cancel = true;
                        return;
                    }

                    // Factory firmware goes last, after every other step, and only if the stored
                    // path still names an existing file.
                    if (load_factory_firmware_ == true)
                    {
                        if (!String.IsNullOrEmpty(factory_firmware_file_full_name_) && File.Exists(factory_firmware_file_full_name_))
                        {
                            mi = new MethodInvoker(() =>
                            {
                                toolStripStatusLabelStatus.Text = "Uploading Factory Firmware";
                            });
                            if (this.InvokeRequired)
                            {
                                this.Invoke(mi);
                            }
                            using (FileStream fis_fw = new FileStream(factory_firmware_file_full_name_, FileMode.Open, FileAccess.Read))
                            {
                                agps_.UpdateFirmware(fis_fw, (progress) =>
                                {
                                    bgw_g.ReportProgress(progress);
                                }, factory_firmware : true);
                            }
                            results.Add("Factory Firmware", "Uploaded");
                        }
                        else
                        {
                            results.Add("Factory Firmware", "Failed to Load");
                        }
                    }
                }
                else
                {
                    results.Add("Mem", "Failed");
                }
                // Normal exit: the results become args.Result and the device is disconnected.
                args.Result = results;
                agps_.Disconnect();
            };
            bgw_g.ProgressChanged += (_, args) =>
            {
                toolStripProgressBar1.Value = args.ProgressPercentage;
            };
            bgw_g.RunWorkerCompleted += (_, args) =>
            {
                // An error is shown but not the results; results are listed only when the run was
                // neither cancelled nor failed.
                if (args.Error != null)
                {
                    MessageBox.Show("Error Running Tests:\n\n" + args.Error);
                }
                toolStripStatusLabelStatus.Text = "Running Tests DONE";

                if (!args.Cancelled && args.Error == null)
                {
                    var status_list = ((Dictionary<string, string>)args.Result).ToList();
                    // Sorting by value groups equal outcomes: Activated, Failed, File Not
                    // Selected, Formatted, Passed, Uploaded.
                    status_list.Sort((p1, p2) => { return p1.Value.CompareTo(p2.Value); });

                    string title = "Test Results:";
                    string status = "";
                    foreach (var st in status_list)
                    {
                        // Each line is the key padded to 20 characters, a tab, then the value.
                        status += st.Key.PadRight(20) + "\t" + st.Value + System.Environment.NewLine;
                    }
                    MessageBox.Show(status, title);
                }
                else if (args.Cancelled)
                {
                    MessageBox.Show("Operation Cancelled" + "\n" + "No Results");
                }

                EnableUtilityControls();
                DisableControls(buttonCancelUpload);
                DisableControls(buttonCancelUpload2);
                buttonRunProgramAll2.Enabled = true;

                // Runs after success, cancel or error alike, together with re-enabling the
                // controls and cancel buttons above.
                SetState_(false);

                toolStripProgressBar1.Value = toolStripProgressBar1.Maximum;
            };
            bgw_g.RunWorkerAsync(config);
        }

        /// <summary>
        /// Does not connect; it reads the device time through agps_ as it is and shows it with
        /// DateTime.ToString in the current culture.
        /// </summary>
        void buttonReadDate_Click(object sender, EventArgs e)
        {
            this.Enabled = false;
            BackgroundWorker bgw = new BackgroundWorker();
            bgw.DoWork += (_, args) =>
            {
                args.Result = agps_.GetTime();
            };
            bgw.RunWorkerCompleted += (_, args) =>
            {
                if (args.Error != null)
                {
                    MessageBox.Show("Error reading time:\n\n" + args.Error);
                }
                else
                {
                    textBoxReadDate.Text = args.Result.ToString();
                }
                this.Enabled = true;
            };
            bgw.RunWorkerAsync();
        }


        /// <summary>
        /// Reads the microphone through agps_.ReadMic once on a worker and shows the result with
        /// ToString.
        /// </summary>
        void buttonReadAGC_Click(object sender, EventArgs e)
        {
            this.Enabled = false;
            BackgroundWorker bgw = new BackgroundWorker();
            bgw.DoWork += (_, args) =>
            {
                args.Result = agps_.ReadMic();
            };
            bgw.RunWorkerCompleted += (_, args) =>
            {
                if (args.Error != null)
                {
                    MessageBox.Show("Error reading microphone:\n\n" + args.Error);
                }
                else
                {
                    textBoxReadAGC.Text = args.Result.ToString();
                }
                this.Enabled = true;
            };
            if (checkBoxReadMicContinuous.Checked == true)
            {
                bgw.RunWorkerAsync();
            }
            else
            {
                bgw.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Runs agps_.TestVib on a worker; only an error is reported, there is no result to show.
        /// </summary>
        void buttonVibTest_Click(object sender, EventArgs e)
        {
            this.Enabled = false;
            BackgroundWorker bgw = new BackgroundWorker();
            bgw.DoWork += (_, args) =>
            {
                agps_.TestVib();
            };
            bgw.RunWorkerCompleted += (_, args) =>
            {
                if (args.Error != null)
                {
                    MessageBox.Show("Error testing vibrator:\n\n" + args.Error);
                }
                this.Enabled = true;
            };
            bgw.RunWorkerAsync();
        }

        /// <summary>
        /// The worker receives the tone as text and sends "tone " plus that text; for example, 72.5
        /// in the box sends "tone 72.5".
        /// </summary>
        void buttonPlayTone_Click(object sender, EventArgs e)
        {
            this.Enabled = false;

            toolStripProgressBar1.Value = toolStripProgressBar1.Minimum;

            BackgroundWorker bgw = new BackgroundWorker { WorkerReportsProgress = true };
            bgw.DoWork += (_, args) =>
            {
                agps_.PlayMessage("tone " + (string)args.Argument);
            };
            bgw.ProgressChanged += (_, args) =>
            {
                toolStripProgressBar1.Value = args.ProgressPercentage;
            };
            bgw.RunWorkerCompleted += (_, args) =>
            {
                if (args.Error != null)
                {
                    MessageBox.Show("Error playing tone:\n\n" + args.Error);
                }
                this.Enabled = true;

                toolStripProgressBar1.Value = toolStripProgressBar1.Maximum;
            };
            // "N1" with the invariant culture, so the decimal separator is always a dot.
            bgw.RunWorkerAsync(numericUpDownPlayTone.Value.ToString("N1", System.Globalization.CultureInfo.InvariantCulture));
        }

        private void trackBar1_ValueChanged(object sender, EventArgs e)
        {
            // The two handlers mirror each other. Setting an equal value raises no ValueChanged,
            // so they do not loop. A fractional tone whose whole part the bar already shows is
            // kept.
            if ((int)numericUpDownPlayTone.Value != trackBarPlayTone.Value)
                numericUpDownPlayTone.Value = trackBarPlayTone.Value;
        }

        /// <summary>
        /// Truncates toward zero, for example 72.9 moves the bar to 72. The track bar's range must
        /// cover the whole part of every value the numeric box allows, or this assignment throws.
        /// </summary>
        private void numericUpDownPlayTone_ValueChanged(object sender, EventArgs e)
        {
            trackBarPlayTone.Value = (int)numericUpDownPlayTone.Value;
        }

        /// <summary>
        /// TestMemory's bool becomes args.Result; the completion handler unboxes it only when there
        /// was no error.
        /// </summary>
        void buttonMemTest_Click(object sender, EventArgs e)
        {
            this.Enabled = false;

            toolStripProgressBar1.Value = toolStripProgressBar1.Minimum;

            BackgroundWorker bgw = new BackgroundWorker { WorkerReportsProgress = true };

            bgw.DoWork += (_, args) =>
            {
                args.Result = agps_.TestMemory();
            };
            bgw.ProgressChanged += (_, args) =>
            {
                toolStripProgressBar1.Value = args.ProgressPercentage;
            };
            bgw.RunWorkerCompleted += (_, args) =>
            {
                if (args.Error != null)
                {
                    MessageBox.Show("Error testing memory:\n\n" + args.Error);
                }
                else if ((bool)args.Result == true)
                {
                    MessageBox.Show("Memory Check Completed Successfully.");
                }
                else
                {
                    MessageBox.Show("Memory Check Failed!");
                }
                this.Enabled = true;

                toolStripProgressBar1.Value = toolStripProgressBar1.Maximum;
            };
            bgw.RunWorkerAsync();
        }

        /// <summary>
        /// Each preset sets the numeric box, which through its ValueChanged handler also moves the
        /// track bar, and sends a fixed command string rather than the box's text.
        /// </summary>
        private void playtone1_Click(object sender, EventArgs e)
        {
            this.Enabled = false;

            toolStripProgressBar1.Value = toolStripProgressBar1.Minimum;

            // Decimal is needed because numericUpDownPlayTone.Value is a decimal.
            numericUpDownPlayTone.Value = (decimal)95.0;
            BackgroundWorker bgw = new BackgroundWorker { WorkerReportsProgress = true };
            bgw.DoWork += (_, args) =>
            {
                agps_.PlayMessage("tone 95.0");
            };
            bgw.ProgressChanged += (_, args) =>
            {
                toolStripProgressBar1.Value = args.ProgressPercentage;
            };
            bgw.RunWorkerCompleted += (_, args) =>
            {
                if (args.Error != null)
                {
                    MessageBox.Show("Error playing tone:\n\n" + args.Error);
                }
                this.Enabled = true;

                toolStripProgressBar1.Value = toolStripProgressBar1.Maximum;
            };
            bgw.RunWorkerAsync();
        }

        private void playtone2_Click(object sender, EventArgs e)
        {
            this.Enabled = false;

            toolStripProgressBar1.Value = toolStripProgressBar1.Minimum;

            numericUpDownPlayTone.Value = 70;
            BackgroundWorker bgw = new BackgroundWorker { WorkerReportsProgress = true };
            bgw.DoWork += (_, args) =>
            {
                agps_.PlayMessage("tone 70.0");
            };
            bgw.ProgressChanged += (_, args) =>
            {
                toolStripProgressBar1.Value = args.ProgressPercentage;
            };
            bgw.RunWorkerCompleted += (_, args) =>
            {
                if (args.Error != null)
                {
                    MessageBox.Show("Error playing tone:\n\n" + args.Error);
                }
                this.Enabled = true;

                toolStripProgressBar1.Value = toolStripProgressBar1.Maximum;
            };
            bgw.RunWorkerAsync();
        }

        private void playtone3_Click(object sender, EventArgs e)
        {
            this.Enabled = false;

            toolStripProgressBar1.Value = toolStripProgressBar1.Minimum;

            numericUpDownPlayTone.Value = 55;
            BackgroundWorker bgw = new BackgroundWorker { WorkerReportsProgress = true };
            bgw.DoWork += (_, args) =>
            {
                agps_.PlayMessage("tone 55.0");
            };
            bgw.ProgressChanged += (_, args) =>
            {
                toolStripProgressBar1.Value = args.ProgressPercentage;
            };
            bgw.RunWorkerCompleted += (_, args) =>
            {
                if (args.Error != null)
                {
                    MessageBox.Show("Error playing tone:\n\n" + args.Error);
                }
                this.Enabled = true;

                toolStripProgressBar1.Value = toolStripProgressBar1.Maximum;
            };
            bgw.RunWorkerAsync();
        }

        /// <summary>
        /// No filter or initial subfolder, so any file can be chosen; the path is kept in
        /// temp_file_full_name_ until the put button reads it.
        /// </summary>
        void buttonOpenFile_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.InitialDirectory = AppDomain.CurrentDomain.BaseDirectory;
            ofd.RestoreDirectory = true;
            ofd.Multiselect = false;
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                temp_file_full_name_ = ofd.FileName;
                textBoxOpenFile.Text = Path.GetFileName(temp_file_full_name_);
            }
        }

        void buttonPutFile_Click(object sender, EventArgs e)
        {
            if (!String.IsNullOrEmpty(temp_file_full_name_) && File.Exists(temp_file_full_name_))
            {
                // Read on the UI thread and captured by the worker's lambda, so edits to the text
                // box during the upload do not change the name sent.
                string file_name = textBoxPutFileName.Text;
                // Accepts 1 to 8 non-space characters with an optional dot and 1 to 3 more, e.g.
                // "locator.wav" or "abcdefgh". Because \S also matches a dot, names such as
                // "a.b.c" pass as well, while "longername.wav" does not.
                var r = new Regex(@"^\S{1,8}((\.(\S{1,3}))?)$");
                if (String.IsNullOrEmpty(file_name) || !r.IsMatch(file_name))
                {
                    MessageBox.Show("Bad or no filename entered." + "\n" + "Enter a filename in 8.3 format.");
                    return;
                }

                DisableUtilityControls();

                toolStripProgressBar1.Value = toolStripProgressBar1.Minimum;

                BackgroundWorker bgw = new BackgroundWorker();
                bgw.WorkerReportsProgress = true;
                bgw.DoWork += (_, args) =>
                {
                    using (FileStream fis = new FileStream(temp_file_full_name_, FileMode.Open, FileAccess.Read))
                    {
                        var size = fis.Length;
                        agps_.PutFile(file_name, fis, (progress) =>
                        {
                            bgw.ReportProgress(progress);
                        });
                    }
                };
                bgw.ProgressChanged += (_, args) =>
                {
                    toolStripProgressBar1.Value = args.ProgressPercentage;
                };
                bgw.RunWorkerCompleted += (_, args) =>
                {
                    if (args.Error != null)
                    {
                        MessageBox.Show("Error sending file:\n\n" + args.Error);
                    }
                    EnableUtilityControls();
                    toolStripProgressBar1.Value = toolStripProgressBar1.Maximum;
                };
                bgw.RunWorkerAsync();
            }
            else
            {
                MessageBox.Show("File not loaded, bad filename, or file does not exit.");
            }
        }
    }
}
