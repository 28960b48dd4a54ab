/*
 * These tests drive the main form through FormHarness: they click buttons, call private handlers
 * by name, set controls directly and pump the message loop while a python station process serves
 * the link. Each job is seeded by writing files into the station's memory folder (h.Memory) or the
 * harness folder (h.Dir). Each job is then checked through the message boxes recorded in
 * h.Messages, the status bar, or the files left in memory. Answers to file dialogs are queued in
 * h.Files before the click that opens them, and h.Answer answers confirmation boxes. The Station
 * collection keeps these tests sequential with the library tests, since connecting changes the
 * working directory.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AGPSII;
using AGPSIIUtility;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The form's station jobs through its handlers: firmware and memory, IR and radio settings,
    /// station logs, the Misc and Help tabs and the usage log.
    /// </summary>
    [Collection("Station")]
    public class StationJobTests
    {

        /// <summary>
        /// The status bar label is where finished jobs report, for example "Bootloader UPDATED!" or
        /// text starting with "OK".
        /// </summary>
        private static string Status(FormHarness h)
        {
            return h.Get<ToolStripStatusLabel>("toolStripStatusLabelStatus").Text;
        }

        private static void Key(FormHarness h, Keys keys)
        {
            // Shortcuts are sent by invoking the form's KeyDown handler directly, so no window
            // focus is needed; Ctrl+B, Ctrl+S and Ctrl+R reveal hidden panels that the tests then
            // use.
            h.Call("AGPSIIUtitlity_KeyDown", h.Form, new KeyEventArgs(keys));
        }

        //! Clicks and runs the message loop until the job's worker is done (the controls enabled again).
        private static void Run(FormHarness h, string button)
        {
            h.Click(button);
            // Reading Enabled straight after Click could return before the worker has started or
            // finished; pumping until the panel is enabled again lets queued UI updates and
            // messages arrive first.
            h.Pump(() => h.Get<Control>("flowLayoutPanelAdvanced").Enabled);
        }

        [Fact]
        public void FirmwareUpdateFactoryResetBootloaderConfigurationResetAndFormat()
        {
            using (FormHarness h = new FormHarness(new Station()))
            {
                // Clicked before connecting and before any image is chosen, so the form reports
                // the missing file instead of starting a job.
                h.Click("buttonUpdateFirmware");
                Assert.Equal("Firmware file not loaded, bad filename, or file does not exit.", h.Messages.Last());
                h.Connect();
                // The image carries the version text that the station reports through appversion
                // once the update has run, which the assert below reads back.
                File.WriteAllText(Path.Combine(h.Dir, "app.bin"), "image V(G)8.1 B3");
                h.Files.Enqueue(Path.Combine(h.Dir, "app.bin"));
                h.Click("buttonUpdateFirmwareOpen");
                Assert.Equal("app.bin", h.Get<TextBox>("textBoxUpdateFirmware").Text);
                Run(h, "buttonUpdateFirmware");
                Assert.Contains("V(G)8.1 B3", h.Agps.SendCmd("appversion"));

                // Yes confirms the reset; with no factory.bin stored yet, the reset reports that
                // no firmware was found.
                h.Answer = DialogResult.Yes;
                Run(h, "buttonResetFirmware");
                Assert.Equal("Firmware not found.", h.Messages.Last());
                // With the factory box ticked, the update only stores the image as factory.bin.
                File.WriteAllText(Path.Combine(h.Dir, "app.bin"), "factory V(G)7.0 B1");
                h.Get<CheckBox>("checkBoxLoadFactoryFirmware").Checked = true;
                Run(h, "buttonUpdateFirmware");
                Assert.Equal("factory V(G)7.0 B1", File.ReadAllText(h.Memory("factory.bin")));
                Run(h, "buttonResetFirmware");
                Assert.Equal("Firmware reset to factory default.", h.Messages.Last());
                Assert.Contains("V(G)7.0 B1", h.Agps.SendCmd("appversion"));

                // An empty config.dat gives the configuration reset something to delete.
                File.WriteAllText(h.Memory("config.dat"), "");
                Run(h, "buttonResetConfiguration");
                Assert.False(File.Exists(h.Memory("config.dat")));

                Key(h, Keys.Control | Keys.B);
                Assert.True(FormHarness.Shown(h.Get<Control>("boottable")));
                File.WriteAllText(Path.Combine(h.Dir, "boot.bin"), "boot V(B)3.1 B2");
                h.Files.Enqueue(Path.Combine(h.Dir, "boot.bin"));
                // button1 consumes the queued boot.bin from the dialog queue, and button2 runs the
                // bootloader update from the boot table that Ctrl+B revealed.
                h.Click("button1");
                Run(h, "button2");
                Assert.Equal("Bootloader UPDATED!", Status(h));

                // Not connected any more: the format connects by itself, then disconnects.
                h.Click("buttonMemFormat");
                // The format job is waited for by its status text rather than by the panel, since
                // the test is not connected when it clicks.
                h.Pump(() => Status(h) == "Formatting Memory DONE");
                // After formatting, the memory folder holds just logperm.bin, so every seeded file
                // (factory.bin, config.dat) is gone.
                Assert.Equal(new[] { "logperm.bin" }, Directory.GetFiles(Path.Combine(h.Station.Dir, "memory")).Select(Path.GetFileName));
                h.Connect();
                // After reconnecting, the second status label starts with the bootloader version
                // written by the boot update above.
                Assert.StartsWith("BL: V(B)3.1 B2 ", h.Get<ToolStripStatusLabel>("toolStripStatusLabel1").Text);
            }
        }

        [Fact]
        public void CheckMemFindsThePermanentLogOrTheRadioFile()
        {
            // Check_Mem is true while either logperm.bin or radiocom.txt is in memory, and false
            // only once both are removed.
            using (Station st = new Station())
            using (AGPSII.AGPSII a = st.Connect())
            {
                Assert.True(a.Check_Mem());
                a.SendCmd("rm logperm.bin");
                File.WriteAllText(Path.Combine(st.Dir, "memory", "radiocom.txt"), "radio");
                Assert.True(a.Check_Mem());
                a.SendCmd("rm radiocom.txt");
                Assert.False(a.Check_Mem());
            }
        }

        [Fact]
        public void HardwareAndIRSettingsGoToTheStationAndRadioSettingsAreWrittenAndReadBack()
        {
            using (FormHarness h = new FormHarness(new Station()))
            {
                // Without a connection, sending the hardware profile fails with an error message
                // rather than a job.
                h.Click("buttonHP");
                Assert.StartsWith("Error sending command:", h.Messages.Last());
                Key(h, Keys.Control | Keys.S);
                Key(h, Keys.Control | Keys.R);
                Assert.True(FormHarness.Shown(h.Get<Control>("sensortablelayout")) && FormHarness.Shown(h.Get<Control>("groupBoxRadio")));
                // Setting Value does not raise the handler, so trackBar1_Scroll is called by hand;
                // the handler derives the IR timings asserted below from the bar.
                h.Get<TrackBar>("IRSensitivityBar").Value = 12;
                h.Call("trackBar1_Scroll", h.Form, EventArgs.Empty);
                h.Get<CheckBox>("detect2").Checked = true;
                h.Get<CheckBox>("detect3").Checked = true;
                // detect2 and detect3 exclude each other, so ticking detect3 clears detect2.
                Assert.False(h.Get<CheckBox>("detect2").Checked);
                NumericUpDown debounce = h.Get<NumericUpDown>("numericUpDownButtonDebounceTime");
                // The debounce time stays disabled until the hardware settings box is ticked.
                Assert.False(debounce.Enabled);
                h.Get<CheckBox>("checkBoxEnableHardwareSettings").Checked = true;
                Assert.True(debounce.Enabled);
                debounce.Value = 120;
                h.Connect();
                Run(h, "buttonSaveToStation");
                // config.dat is read back with the library's own decoder, so the test checks the
                // saved values and not the byte layout.
                Configuration c = Configuration.Decode(new MemoryStream(File.ReadAllBytes(h.Memory("config.dat"))));
                // Order: IR on, off and timeout times, slope, duty offset, then the two detect
                // flags as 0 or 1 and the debounce time of 120.
                Assert.Equal(new[] { 20, 80, 120, 10000, 60, 0, 1, 120 }, new[] { c.IROnTime_ms, c.IROffTime_ms, c.IRTimeout_ms, c.IRSlope, c.IRDutyOffset, c.detect2, c.detect3, c.PPBDebounceTime_ms });

                TextBox hp = h.Get<TextBox>("textBoxhp"), id = h.Get<TextBox>("textBoxID");
                hp.Text = "12";
                id.Text = "7";
                foreach (string button in new[] { "buttonHP", "buttonID", "buttonWR" })
                {
                    // HP and ID send the text box values, and WR writes them; each job must leave
                    // a status starting with OK.
                    Run(h, button);
                    Assert.StartsWith("OK", Status(h));
                }
                // Written settings outlast the reboot of a new connection.
                h.Click("buttonDisconnect");
                h.Connect();
                // The boxes are cleared so the reads below prove the values came from the station.
                hp.Text = id.Text = "";
                Run(h, "buttonreadhp");
                Run(h, "buttonreadid");
                Assert.Equal(new[] { "12", "7" }, new[] { hp.Text, id.Text });
            }
        }

        //! A station log: six little-endian header words, then the entries.
        private static byte[] Log(ushort type, params byte[][] entries)
        {
            // The header is type, 12, 0, entry count, 0, 0; BinaryWriter writes each word low byte
            // first, so type 2 becomes bytes 02 00.
            MemoryStream log = new MemoryStream();
            BinaryWriter w = new BinaryWriter(log);
            foreach (ushort v in new ushort[] { type, 12, 0, (ushort)entries.Length, 0, 0 })
                w.Write(v);
            foreach (byte[] e in entries)
                w.Write(e);
            return log.ToArray();
        }

        //! Hour, day and month bytes, then big-endian values starting with the year.
        private static byte[] Entry(byte hour, byte day, byte month, params ushort[] values)
        {
            // Each value becomes high byte then low byte, so 610 (0x0262) is written as 0x02, 0x62
            // after the three time bytes.
            return new[] { hour, day, month }.Concat(values.SelectMany(v => new[] { (byte)(v >> 8), (byte)v })).ToArray();
        }

        [Fact]
        public void StationLogsAreWrittenAsCsvAndDeleted()
        {
            using (FormHarness h = new FormHarness(new Station()))
            {
                // The permanent log is one entry of twelve 4-byte big-endian counters holding 1 to
                // 12, which come out as the row 1,2,…,12.
                File.WriteAllBytes(h.Memory("logperm.bin"), Log(1, Enumerable.Range(1, 12).SelectMany(i => new byte[] { 0, 0, 0, (byte)i }).ToArray()));
                // Hourly entries hold year, reboots, conflicts, presses, sync calls and serviced
                // calls; the CSV row prints month/day/year, then the hour, then the five counts.
                File.WriteAllBytes(h.Memory("loghour.bin"), Log(2, Entry(7, 2, 5, 2024, 3, 0, 9, 1, 8), Entry(8, 2, 5, 2024, 3, 1, 4, 0, 4)));
                File.WriteAllBytes(h.Memory("logday.bin"), Log(3, Entry(0, 2, 5, 2024, 3, 1, 13, 1, 12)));
                // Sensor entries hold year, average ambient value 610, duty cycle 35 and sensor
                // calls 6.
                File.WriteAllBytes(h.Memory("logsen.bin"), Log(7, Entry(7, 2, 5, 2024, 610, 35, 6)));
                h.Connect();
                string csv = Path.Combine(h.Dir, "log.csv");
                h.Files.Enqueue(csv);
                Run(h, "buttonViewLog");
                string[] rows = File.ReadAllLines(csv);
                // SkipWhile drops any lines before the permanent log section; each section ends
                // with an empty line except the last.
                Assert.Equal(new[] { "Permanent Log:", "Reboots,Conflicts,PPBPresses,SyncCalls,ServicedCalls,ShortPress,ExtendedPress,UpTimeHours,I2C,AudioAmp,SensorCalls,ExtsensorCalls", "1,2,3,4,5,6,7,8,9,10,11,12", "",
                    "Hourly Log:", "Date,Hour,Reboots,Conflicts/hr,PPBPresses/hr,SyncCalls/hr,ServicedCalls/hr", "5/2/2024,7,3,0,9,1,8", "5/2/2024,8,3,1,4,0,4", "",
                    "Daily Log:", "Date,Hour,Reboots,Conflicts,PPBPresses,SyncCalls,ServicedCalls", "5/2/2024,0,3,1,13,1,12", "",
                    "Sensor Log:", "Date,Hour,AvgAmbValue/hr,AvgDutyCycle/hr,SensorCalls/hr", "5/2/2024,7,610,35,6" },
                    rows.SkipWhile(r => r != "Permanent Log:"));

                // Without the hourly log the others are still written.
                Run(h, "buttonDeleteLogHourly");
                // A fresh file name keeps the second export apart from the first.
                csv = Path.Combine(h.Dir, "log2.csv");
                h.Files.Enqueue(csv);
                Run(h, "buttonViewLog");
                // The missing hourly log is reported in a message, yet the daily and sensor rows
                // are still written.
                Assert.Equal("Log File Error:\n\nNo hourly log file found\n", h.Messages.Last());
                Assert.Contains("5/2/2024,0,3,1,13,1,12", File.ReadAllLines(csv));
                Assert.Contains("5/2/2024,7,610,35,6", File.ReadAllLines(csv));
                Run(h, "buttonDeleteLogDaily");
                Run(h, "buttonDeleteLogSensor");
                // The delete jobs remove their own log files, while logperm.bin stays.
                Assert.Equal(new[] { "logperm.bin" }, Directory.GetFiles(Path.Combine(h.Station.Dir, "memory")).Select(Path.GetFileName));
            }
        }

        [Fact]
        public void MiscTabPutsGetsAndRemovesFilesLoadsAListAndSendsCommands()
        {
            using (FormHarness h = new FormHarness(new Station()))
            {
                // The Ctrl+Shift+F12 shortcut is sent before the Misc tab is selected.
                Key(h, Keys.Control | Keys.Shift | Keys.F12);
                h.Get<TabControl>("tabControl1").SelectedTab = h.Get<TabPage>("tabPageMisc");
                h.Connect();
                string notes = Path.Combine(h.Dir, "notes.txt"), back = Path.Combine(h.Dir, "back.txt");
                File.WriteAllText(notes, "first\nsecond\n");
                h.Files.Enqueue(notes);
                h.Click("buttonOpenFile");
                TextBox name = h.Get<TextBox>("textBoxPutFileName");
                // A four-letter extension fails the 8.3 check, so the put is refused with a
                // message and no job runs.
                name.Text = "notes.text";
                h.Click("buttonPutFile");
                Assert.Equal("Bad or no filename entered.\nEnter a filename in 8.3 format.", h.Messages.Last());
                name.Text = "notes.txt";
                Run(h, "buttonPutFile");
                Assert.Equal("first\nsecond\n", File.ReadAllText(h.Memory("notes.txt")));
                h.Files.Enqueue(back);
                // Get writes the station file to the queued path back.txt, so the round trip must
                // keep the text unchanged.
                Run(h, "buttonGetFile");
                Assert.Equal("first\nsecond\n", File.ReadAllText(back));
                Run(h, "buttonRmFile");
                Assert.False(File.Exists(h.Memory("notes.txt")));

                string list = Path.Combine(h.Dir, "list.xml");
                // Each file element is put under its name from its local loc path, and rmfile
                // removes old.txt from memory.
                File.WriteAllText(list, "<files><file><name>a.txt</name><loc>" + notes + "</loc></file><file><name>b.txt</name><loc>" + back + "</loc></file><rmfile>old.txt</rmfile></files>");
                File.WriteAllText(h.Memory("old.txt"), "old");
                h.Files.Enqueue(list);
                h.Click("buttonOpenLoadAllFiles");
                Run(h, "buttonPutLoadAllFiles");
                // Names are sorted, since GetFiles returns them in no fixed order.
                Assert.Equal(new[] { "a.txt", "b.txt", "logperm.bin" }, Directory.GetFiles(Path.Combine(h.Station.Dir, "memory")).Select(Path.GetFileName).OrderBy(n => n));
                Assert.Equal("first\nsecond\n", File.ReadAllText(h.Memory("b.txt")));

                TextBox input = h.Get<TextBox>("textBoxCmdInput"), output = h.Get<TextBox>("textBoxCmdOutput");
                foreach (string command in new[] { "ls", "bogus" })
                {
                    input.Text = command;
                    // Enter is simulated through the KeyPress handler; the form is disabled while
                    // the command runs, so the loop pumps until it is enabled again.
                    h.Call("textBoxCmdInput_KeyPress", input, new KeyPressEventArgs('\r'));
                    h.Pump(() => h.Form.Enabled);
                }
                // ls lists a.txt with size 13, the length of the text "first\nsecond\n" (5 + 1 + 6
                // + 1 bytes).
                Assert.Contains("\r\na.txt|13|", output.Text);
                // An unknown command ends with the station's error, return code -1 and a fresh
                // prompt.
                Assert.EndsWith("Command not found\r\n< Return: -1 >\r\n# > ", output.Text);
            }
        }

        [Fact]
        public void HelpTabOpensTheAboutBoxAndTellsOfAMissingDocument()
        {
            // No station is needed, since neither Help button talks to the link.
            using (FormHarness h = new FormHarness())
            {
                h.Click("buttonReadme");
                Assert.Equal("File does not exist.", h.Messages.Last());
                string title = null;
                // The About box is modal, so Click only returns once it closes; the timer ticks
                // inside that modal loop, records the title and closes the box.
                Timer close = new Timer { Interval = 100 };
                close.Tick += (s, e) =>
                {
                    foreach (AboutBox1 about in Application.OpenForms.OfType<AboutBox1>().ToList())
                    {
                        title = about.Text;
                        about.Close();
                    }
                };
                close.Start();
                h.Click("buttonAboutUtility");
                // The timer is disposed once the box is gone, so it cannot close later windows.
                close.Dispose();
                Assert.Equal("About AGPSIIUtility", title);
            }
        }

        [Fact]
        public void UsageLogInDocumentsCountsTheStartAndIsSavedOnTheTimer()
        {
            // The usage log lives in a folder under the user's Documents, not in the test folder.
            string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "PedConnex");
            using (FormHarness h = new FormHarness())
            {
                // The restart count is read from the form's private dictionary, so the asserts do
                // not depend on earlier runs.
                int restarts = h.Get<Dictionary<string, int>>("log_data_")["restarts"];
                // Opening the form appends a startup line to log.txt.
                Assert.EndsWith(" Program Startup.", File.ReadAllLines(Path.Combine(folder, "log.txt")).Last());
                // Calling the timer handler directly saves the counts to logData.txt as key=value
                // lines and appends a summary line to log.txt.
                h.Call("onLogTimedEvent", null, null);
                Assert.Contains("restarts=" + restarts, File.ReadAllLines(Path.Combine(folder, "logData.txt")));
                Assert.Contains("restarts: " + restarts + ", clean_close: ", File.ReadAllLines(Path.Combine(folder, "log.txt")).Last());
            }
        }
    }
}
