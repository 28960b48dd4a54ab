/*
 * Drives the main form through a FormHarness to run the jobs of the Test and Program tabs, and
 * checks their effects in station memory, in files the programmer tools write under the harness
 * directory, and in the collected message boxes and status labels. Each test clicks controls, then
 * waits with Pump until the form is enabled again or a status text appears, because jobs finish
 * after the click returns. Program-tab tests first call Programmers to lay out firmware folders
 * beside the program, and remove those folders in a finally block since they outlive the harness.
 * The Station collection keeps these tests from running alongside the other station test classes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The Test tab (station tests, factory firmware, memory format, production run) and the
    /// Program tab (chip programmers, board list, program all) through the form.
    /// </summary>
    [Collection("Station")]
    public class ProductionJobTests
    {
        // The form takes firmware from folders named "Firmware\..." beside the program.
        private static readonly string Firmware = AppDomain.CurrentDomain.BaseDirectory + "Firmware\\";
        /// <summary>
        /// Order matters: Status reads, for each part in turn, its label and the label with a 2
        /// suffix, so entries 0-3 are the ST pairs and Skip(4) leaves MSP, MSP2, FTDI, FTDI2.
        /// </summary>
        private static readonly string[] Parts = { "STBoot", "STApp", "MSP", "FTDI" };

        /// <summary>
        /// Tests treat the form becoming enabled again as the end of the job just clicked.
        /// </summary>
        private static void WaitIdle(FormHarness h)
        {
            h.Pump(() => h.Form.Enabled);
        }

        //! A file that cannot be opened for writing, by root too (immutable where chattr works), until disposed.
        internal sealed class ReadOnlyFile : IDisposable
        {
            public readonly string Path;

            /// <summary>
            /// The text is written before the read-only attribute and the immutable flag are set,
            /// since either would stop the write; the file then serves as an upload source that may
            /// only be read.
            /// </summary>
            public ReadOnlyFile(string path, string text)
            {
                Path = path;
                File.WriteAllText(path, text);
                File.SetAttributes(path, FileAttributes.ReadOnly);
                Chattr("+i");
            }

            private void Chattr(string flag)
            {
                // Waiting for chattr to exit makes sure the flag has changed before the test goes
                // on or the directory is cleaned up.
                System.Diagnostics.Process.Start("chattr", flag + " \"" + Path + "\"").WaitForExit();
            }

            /// <summary>
            /// Clearing the immutable flag lets the file be removed with the harness directory
            /// afterwards.
            /// </summary>
            public void Dispose()
            {
                Chattr("-i");
            }
        }

        [Fact]
        public void TestTabReadsDateAndMicPlaysTonesVibratesAndTestsMemory()
        {
            using (FormHarness h = new FormHarness(new Station()))
            {
                h.Connect();
                h.Click("buttonReadDate");
                WaitIdle(h);
                // The date read from the station must be within five seconds of the PC clock
                // either way.
                Assert.InRange((DateTime.Parse(h.Get<TextBox>("textBoxReadDate").Text) - DateTime.Now).TotalSeconds, -5, 5);
                h.Click("buttonReadAGC");
                WaitIdle(h);
                Assert.Equal("0", h.Get<TextBox>("textBoxReadAGC").Text);
                // The preset tone button moves the track bar to 70 at once; what the station
                // played is checked only after the job ends.
                h.Click("playtone2");
                Assert.Equal(70, h.Get<TrackBar>("trackBarPlayTone").Value);
                WaitIdle(h);
                Assert.Equal("Playing tone 70.0", h.Station.Next("Playing tone"));
                // Moving the track bar puts the same value in the numeric box, which is the value
                // buttonPlayTone sends.
                h.Get<TrackBar>("trackBarPlayTone").Value = 40;
                Assert.Equal(40m, h.Get<NumericUpDown>("numericUpDownPlayTone").Value);
                // The tone goes with a point under a culture that writes a comma.
                System.Globalization.CultureInfo culture = System.Threading.Thread.CurrentThread.CurrentCulture;
                // de-DE writes 40,0, yet the station line must still read 40.0. The old culture is
                // put back in finally so a failed click does not leave later steps and tests under
                // German formatting.
                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
                try
                {
                    h.Click("buttonPlayTone");
                    WaitIdle(h);
                }
                finally
                {
                    System.Threading.Thread.CurrentThread.CurrentCulture = culture;
                }
                Assert.Equal("Playing tone 40.0", h.Station.Next("Playing tone"));
                h.Click("buttonVibTest");
                WaitIdle(h);
                h.Click("buttonMemTest");
                WaitIdle(h);
                // The memory test's success box is the only message so far, so date, AGC, tone and
                // vibration raised none.
                Assert.Equal(new[] { "Memory Check Completed Successfully." }, h.Messages);

                // A read-only factory image is uploaded all the same.
                using (ReadOnlyFile image = new ReadOnlyFile(Path.Combine(h.Dir, "factory.bin"), "factory image"))
                {
                    // The queued path answers the file choice that buttonFactoryFirmware opens;
                    // the upload then runs until the status label shows DONE, adds no message box,
                    // and leaves the same text in station memory.
                    h.Files.Enqueue(image.Path);
                    h.Click("buttonFactoryFirmware");
                    h.Click("buttonUploadFactoryFirmware");
                    h.Pump(() => h.Get<ToolStripStatusLabel>("toolStripStatusLabelStatus").Text == "Uploading Factory Default Firmware DONE");
                    Assert.Single(h.Messages);
                    Assert.Equal("factory image", File.ReadAllText(h.Memory("factory.bin")));
                }
            }
        }

        [Fact]
        public void FactoryFirmwareWithoutAFileAndFormatWithoutAStationSaySo()
        {
            // Without a Station there is nothing to connect to, so formatting ends in the connect
            // error; the form must be enabled again after both failures.
            using (FormHarness h = new FormHarness())
            {
                h.Click("buttonUploadFactoryFirmware");
                Assert.Equal("Firmware file not loaded, bad filename, or file does not exit.", h.Messages.Single());
                h.Click("memoryformat");
                Assert.StartsWith("Could not connect. Check the USB cable.", h.Messages.Last());
                Assert.Equal(2, h.Messages.Count);
                Assert.True(h.Form.Enabled);
            }
        }

        [Fact]
        public void ProductionRunFormatsTestsUploadsTheMessagesAndLoadsFactoryFirmware()
        {
            // The station starts with old.txt in memory, and its absence after the run shows the
            // format happened. Each slot pairs a combo box suffix with the audio folder and file
            // name written under the station directory.
            Station st = new Station("", "old.txt", "old");
            string[][] slots = { new[] { "Walk", "Walk" }, new[] { "Ack", "Acknowledgement" } };
            foreach (string[] slot in slots)
            {
                Directory.CreateDirectory(Path.Combine(st.Dir, "Audio Files\\" + slot[1]));
                File.WriteAllText(Path.Combine(st.Dir, "Audio Files\\" + slot[1], slot[1] + ".wav"), slot[1] + " sound");
            }
            using (FormHarness h = new FormHarness(st))
            using (ReadOnlyFile image = new ReadOnlyFile(Path.Combine(h.Dir, "factory.bin"), "factory image"))
            {
                // The run puts the form in Test mode, which empties these slots: they are picked in that mode.
                h.Get<ComboBox>("comboBoxMode").SelectedIndex = 5;
                foreach (string[] slot in slots)
                {
                    ComboBox box = h.Get<ComboBox>("comboBox" + slot[0]);
                    // The combo boxes fill after the mode change, so each waits until its file is
                    // listed before it is selected.
                    h.Pump(() => box.FindStringExact(slot[1] + ".wav") >= 0);
                    box.SelectedIndex = box.FindStringExact(slot[1] + ".wav");
                }
                // The factory image is picked and all three options ticked so one run formats,
                // uploads audio and loads firmware.
                h.Files.Enqueue(image.Path);
                h.Click("buttonFactoryFirmware");
                h.Get<CheckBox>("checkBoxFormatMemWithTest").Checked = true;
                h.Get<CheckBox>("checkBoxLoadFactoryFirmware").Checked = true;
                h.Get<CheckBox>("checkBoxUploadAudioWithTest").Checked = true;
                h.Click("buttonRunTestMode");
                // The run ends with a single message holding one report row per step: the step
                // name padded to 20 characters, a tab, then the result, e.g. Flash plus 15 spaces,
                // a tab and Formatted.
                h.Pump(() => h.Messages.Count > 0);
                foreach (string[] r in new[] { new[] { "Flash", "Formatted" }, new[] { "Memory", "Passed" }, new[] { "RTC", "Passed" }, new[] { "Test Mode", "Activated" }, new[] { "Factory Firmware", "Uploaded" }, new[] { "ack.wav", "Uploaded" }, new[] { "walk.wav", "Uploaded" } })
                    Assert.Contains(r[0].PadRight(20) + "\t" + r[1], h.Messages.Single());
                Assert.False(File.Exists(h.Memory("old.txt")));
                Assert.Equal("factory image", File.ReadAllText(h.Memory("factory.bin")));
                // The sounds land in memory under the slot names walk.wav and ack.wav, not under
                // the names of the files picked.
                Assert.Equal("Walk sound", File.ReadAllText(h.Memory("walk.wav")));
                Assert.Equal("Acknowledgement sound", File.ReadAllText(h.Memory("ack.wav")));
                // The run also leaves a config.dat in memory.
                Assert.True(File.Exists(h.Memory("config.dat")));
            }
        }

        [Fact]
        public void ProductionRunOnMemoryWithoutLogsReformatsIt()
        {
            using (FormHarness h = new FormHarness(new Station("", "old.txt", "old")))
            {
                // Deleting logperm.bin from memory is what makes the run report corrupted memory
                // and reformat.
                File.Delete(h.Memory("logperm.bin"));
                // Ctrl+Shift+F1 shows the Test tab, where the run clicks Format Memory.
                h.Call("AGPSIIUtitlity_KeyDown", h.Form, new KeyEventArgs(Keys.F1 | Keys.Control | Keys.Shift));
                h.Get<TabControl>("tabControl1").SelectedTab = h.Get<TabPage>("tabPageTest");
                h.Click("buttonRunTestMode");
                // The warning is the only message, and the format goes on until the status label
                // reports DONE.
                Assert.StartsWith("Corrupted Memory! Reformatting...", h.Messages.Single());
                h.Pump(() => h.Get<ToolStripStatusLabel>("toolStripStatusLabelStatus").Text == "Formatting Memory DONE");
                Assert.False(File.Exists(h.Memory("old.txt")));
            }
        }

        //! A working directory with the programmer stand-ins, one FTDI device (COM1) and firmware.
        private static void Programmers(FormHarness h)
        {
            // install.sh sets up the programmer tools in the harness directory; the programmed
            // EEPROM text of COM1 later appears beside it as COM1.eeprom.
            System.Diagnostics.Process.Start("sh", "\"" + Path.Combine(FormHarness.Root, "stubs", "programmers", "install.sh") + "\" \"" + h.Dir + "\"").WaitForExit();
            File.WriteAllText(Path.Combine(h.Dir, "COM1"), "");
            // The two FTDI templates differ only in Product_Description, which later shows as
            // Description= in the programmed EEPROM.
            string template = "<FT_EEPROM><USB_String_Descriptors><Manufacturer>Maker</Manufacturer><Product_Description>{0}</Product_Description></USB_String_Descriptors></FT_EEPROM>";
            // Only files whose names carry the board's version are offered: for Guardian the (G)
            // images are picked while app_V(M)5.0.bin and both readme.txt files are passed over.
            foreach (string[] f in new[] {
                new[] { "st\\guardian_bootloader", "boot_V(G)4.1.bin", "\0P\0 \u0001\u0001\0\u0008boot" },
                new[] { "st\\guardian", "app_V(G)4.3 B2.bin", "application" },
                new[] { "st\\guardian", "app_V(M)5.0.bin", "other board" },
                new[] { "st\\guardian", "readme.txt", "no version" },
                new[] { "st\\guardian_bootloader", "readme.txt", "no version" },
                new[] { "4evr", "msp.txt", "@F000\n31 40\nq\n" },
                new[] { "ftdi", "station.xml", string.Format(template, "AGPSII") },
                new[] { "ftdi\\xbee", "adapter.xml", string.Format(template, "XBee Adapter") },
                new[] { "xbee\\apc", "apc.xpro", "apc profile" } })
            {
                Directory.CreateDirectory(Firmware + f[0]);
                File.WriteAllText(Path.Combine(Firmware + f[0], f[1]), f[2]);
            }
        }

        private static void RemoveFirmware()
        {
            // Deletes, with their contents, the directories beside the program whose names start
            // with the Firmware\ prefix that Programmers writes under.
            foreach (string d in Directory.GetDirectories(AppDomain.CurrentDomain.BaseDirectory).Where(d => Path.GetFileName(d).StartsWith("Firmware\\")))
                Directory.Delete(d, true);
        }

        private static Color[] Status(FormHarness h)
        {
            return Parts.SelectMany(p => new[] { h.Get<Label>("labelProgStatus" + p).BackColor, h.Get<Label>("labelProgStatus" + p + "2").BackColor }).ToArray();
        }

        private static string Output(FormHarness h)
        {
            return h.Get<TextBox>("textBoxProgramOutput").Text;
        }

        [Fact]
        public void BoardChoiceFillsFirmwareAndProgramAllProgramsItsChips()
        {
            using (FormHarness h = new FormHarness())
            {
                try
                {
                    Programmers(h);
                    // Choosing the board in the first list selects it in the second too and fills
                    // each chip's firmware box; the XBee box stays empty for Guardian.
                    h.Get<ListBox>("listBoxFirmwareChoice").SelectedItem = "Guardian";
                    Assert.Equal("Guardian", h.Get<ListBox>("listBoxFirmwareChoice2").SelectedItem);
                    Assert.NotNull(h.Get<PictureBox>("pictureBoxPCBFirmwareSelection2").Image);
                    Assert.Equal(new[] { "boot_V(G)4.1.bin", "app_V(G)4.3 B2.bin", "msp.txt", "station.xml", "" },
                        new[] { "STBootloader", "STApp", "MSP", "FTDI", "XBee" }.Select(p => h.Get<TextBox>("textBox" + p + "Firmware").Text));
                    // Program All must turn all eight status labels green. The ST flash image
                    // holds the application from offset 0x4000 to its end, the MSP flash holds
                    // msp.txt unchanged, and the FTDI EEPROM carries the AGPSII description.
                    h.Click("buttonRunProgramAll");
                    Assert.All(Status(h), c => Assert.Equal(Color.Green, c));
                    byte[] flash = File.ReadAllBytes(Path.Combine(h.Dir, "ST-LINK", "STM32.flash"));
                    Assert.Equal("application", System.Text.Encoding.ASCII.GetString(flash, 0x4000, flash.Length - 0x4000));
                    Assert.Equal("@F000\n31 40\nq\n", File.ReadAllText(Path.Combine(h.Dir, "MSP430Flasher", "MSP430.flash")));
                    Assert.Contains("Description=AGPSII", File.ReadAllLines(Path.Combine(h.Dir, "COM1.eeprom")));
                    // Each check button reports through its own message box, in the order clicked.
                    foreach (string check in new[] { "ST", "MSP", "FTDI" })
                        h.Click("buttonCheck" + check + "Programmer");
                    Assert.Equal(new[] { "ST-LINK connected\nST chip found\n", "MSP-FET Connected\nMSP Chip Found", "FTDI Device Found\nFTDI programmed as a Guardian/Mini/Beacon\n" }, h.Messages);
                    // The output box is cleared so the lines checked below come only from the
                    // three resets.
                    h.Click("buttonProgramOutputClear");
                    foreach (string reset in new[] { "ST", "MSP", "FTDI" })
                        h.Click("buttonReset" + reset + "Chip");
                    Assert.Contains("Running from 0x08000101", Output(h));
                    Assert.Contains("Device reset, running its program.", Output(h));
                    Assert.Contains("FTDI cycle port: FT_OK", Output(h));
                }
                finally
                {
                    RemoveFirmware();
                }
            }
        }

        [Fact]
        public void XBeeAdapterNeedsItsPortAndIsProgrammedOnTheChosenOne()
        {
            using (FormHarness h = new FormHarness())
            {
                try
                {
                    Programmers(h);
                    h.Get<ListBox>("listBoxFirmwareChoice").SelectedItem = "APC XBee";
                    // For APC XBee the MSP labels report the XBee, so in Status the MSP pair is
                    // the XBee result.
                    Assert.Equal("XBee", h.Get<Label>("labelProgStatusMSP2").Text);
                    ComboBox port = h.Get<ComboBox>("comboBoxXBeeCOMPort");
                    // SelectedIndex -1 clears the choice of port.
                    port.SelectedIndex = -1;
                    // The P key runs Program All on the Program tab; without a port the XBee fails.
                    h.Call("AGPSIIUtitlity_KeyDown", h.Form, new KeyEventArgs(Keys.F2 | Keys.Control | Keys.Shift));
                    h.Get<TabControl>("tabControl1").SelectedTab = h.Get<TabPage>("tabPageProgram");
                    h.Call("AGPSIIUtitlity_KeyDown", h.Form, new KeyEventArgs(Keys.P));
                    // Worked case: Skip(4) leaves MSP, MSP2, FTDI, FTDI2; the two XBee labels go
                    // red while the FTDI adapter is still programmed, with the XBee Adapter
                    // description.
                    Assert.Equal(new[] { Color.Red, Color.Red, Color.Green, Color.Green }, Status(h).Skip(4).ToArray());
                    Assert.Contains("Description=XBee Adapter", File.ReadAllLines(Path.Combine(h.Dir, "COM1.eeprom")));
                    // A port from the list the form fills, with a module on it.
                    port.SelectedIndex = 0;
                    // The module file is named after the chosen port's file name under XBee in the
                    // harness directory; it starts empty, so the profile text found in it
                    // afterwards was written by Program All.
                    string module = Path.Combine(h.Dir, "XBee", Path.GetFileName((string)port.SelectedItem) + ".xbee");
                    File.WriteAllText(module, "");
                    h.Click("buttonRunProgramAll");
                    Assert.All(Status(h).Skip(4), c => Assert.Equal(Color.Green, c));
                    Assert.Equal("apc profile", File.ReadAllText(module));
                }
                finally
                {
                    RemoveFirmware();
                }
            }
        }
    }
}
