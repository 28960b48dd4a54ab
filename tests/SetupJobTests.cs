/*
 * Exercises the main form's setup jobs through FormHarness: start-up, connecting and its failures,
 * loading and saving configuration, modes and check boxes, password, time, station speed and
 * closing. Results are read from controls, from the message boxes the harness collects, from files
 * in station memory and from private fields read by reflection. Message clicks a control and waits
 * for the new message box. Application settings and the saved password persist beyond a form, so
 * tests that change them set them back in finally blocks, and static schedule values are reset by
 * applying a blank Configuration.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AGPSII;
using AGPSIIUtility;
using Xunit;

namespace Tests
{
    /// <summary>The setup jobs of the main form: start, connect, configuration, password, time, speed, close.</summary>
    [Collection("Station")]
    public class SetupJobTests
    {
        /// <summary>
        /// The generated settings class is looked up by name and its static Default instance read;
        /// indexing it by setting name reads or writes values that any new form sees.
        /// </summary>
        private static readonly System.Configuration.ApplicationSettingsBase Settings = (System.Configuration.ApplicationSettingsBase)
            typeof(AGPSIIUtitlity).Assembly.GetType("AGPSIIUtility.Properties.Settings").GetProperty("Default").GetValue(null);

        //! Waits for the message box that a click ends with, and returns its text.
        private static string Message(FormHarness h, string control)
        {
            // The count is taken before the click so the wait ends only on a message raised by
            // this click, and only once the form is enabled again.
            int n = h.Messages.Count;
            h.Click(control);
            h.Pump(() => h.Messages.Count > n && h.Form.Enabled);
            return h.Messages.Last();
        }

        [Fact]
        public void StartsMaximizedWithSplashAndCtrlShiftF1F12ToggleTestAndMiscTabs()
        {
            using (FormHarness h = new FormHarness())
            {
                // A form built while StartMaximized is true asks to start maximized; the setting
                // goes back to false in finally so later forms start normal.
                Settings["StartMaximized"] = true;
                try
                {
                    // Without a window manager Mono shows no window maximized: a form not shown keeps the request.
                    using (AGPSIIUtitlity f = new AGPSIIUtitlity())
                        Assert.Equal(FormWindowState.Maximized, f.WindowState);
                }
                finally
                {
                    Settings["StartMaximized"] = false;
                }
                CheckBox no_splash = h.Get<CheckBox>("checkBoxDisableSplashScreen");
                no_splash.Checked = false;
                bool seen = false;
                // The timer samples the open forms every 20 ms from its start while Load runs, and
                // seen only ever turns true. OpenForms can change while the timer thread
                // enumerates it, which throws InvalidOperationException, so that sample is
                // skipped.
                using (new System.Threading.Timer(_ => { try { seen |= Application.OpenForms.OfType<FormSplashScreen>().Any(); } catch (InvalidOperationException) { } }, null, 0, 20))
                    h.Call("AGPSIIUtitlity_Load", h.Form, EventArgs.Empty);
                // With the splash disabled again, no splash form may remain open after Load.
                no_splash.Checked = true;
                Assert.True(seen);
                Assert.Empty(Application.OpenForms.OfType<FormSplashScreen>());
                TabControl tabs = h.Get<TabControl>("tabControl1");
                // Each of Ctrl+Shift+F1 and Ctrl+Shift+F12 adds its tab on the first press and
                // removes it on the second.
                foreach (var t in new[] { Tuple.Create(Keys.F1, "tabPageTest"), Tuple.Create(Keys.F12, "tabPageMisc") })
                {
                    KeyEventArgs key = new KeyEventArgs(t.Item1 | Keys.Control | Keys.Shift);
                    Assert.DoesNotContain(h.Get<TabPage>(t.Item2), tabs.TabPages.Cast<TabPage>());
                    h.Call("AGPSIIUtitlity_KeyDown", h.Form, key);
                    Assert.Contains(h.Get<TabPage>(t.Item2), tabs.TabPages.Cast<TabPage>());
                    h.Call("AGPSIIUtitlity_KeyDown", h.Form, key);
                    Assert.DoesNotContain(h.Get<TabPage>(t.Item2), tabs.TabPages.Cast<TabPage>());
                }
            }
        }

        [Fact]
        public void ConnectReportsWrongPasswordNoAnswerAndRefusedPortShowsVersionsAndCtrlSpaceToggles()
        {
            using (FormHarness h = new FormHarness(new Station("--password abc")))
            {
                TextBox password = h.Get<TextBox>("textBoxSetPassword");
                // A wrong password draws Wrong Password! before the right one is set.
                password.Text = "xyz";
                Assert.Contains("Wrong Password!", Message(h, "buttonConnect"));
                password.Text = "abc";
                // The station process is found through its private p_ field and halted with
                // SIGSTOP so it stops answering; SIGCONT in finally lets it go on even if the
                // assertion fails.
                int station = ((Process)typeof(Station).GetField("p_", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(h.Station)).Id;
                Process.Start("kill", "-STOP " + station).WaitForExit();
                try { Assert.Contains("could not communicate with station", Message(h, "buttonConnect")); }
                finally { Process.Start("kill", "-CONT " + station).WaitForExit(); }
                KeyEventArgs ctrl_space = new KeyEventArgs(Keys.Space | Keys.Control);
                ToolStripStatusLabel versions = h.Get<ToolStripStatusLabel>("toolStripStatusLabel1");
                // The label is emptied first so the wait can tell when Ctrl+Space has connected
                // and written the bootloader and application versions.
                versions.Text = "";
                h.Call("AGPSIIUtitlity_KeyDown", h.Form, ctrl_space);
                h.Pump(() => h.Agps.is_connected && versions.Text != "");
                Assert.Equal("BL: V2.0 A: V(G)7.3 B12", versions.Text.Trim());
                // A second Ctrl+Space disconnects and puts back the Not connected text.
                h.Call("AGPSIIUtitlity_KeyDown", h.Form, ctrl_space);
                Assert.False(h.Agps.is_connected);
                Assert.Equal("Not connected...", versions.Text);
                // Without the COM5 file in the station directory the port is refused and
                // connecting fails outright.
                File.Delete(Path.Combine(h.Station.Dir, "COM5"));
                Assert.Contains("Could not connect to station.", Message(h, "buttonConnect"));
            }
        }

        [Fact]
        public void ConnectRefusesObsoleteFirmware()
        {
            // An application version of V(G)4.1 B0 is refused, and the form stays in its
            // disconnected state.
            using (FormHarness h = new FormHarness(new Station("--appversion \"V(G)4.1 B0\"")))
            {
                Assert.Contains("not supported", Message(h, "buttonConnect"));
                Assert.False(h.Agps.is_connected);
                Assert.Equal("Not connected...", h.Get<ToolStripStatusLabel>("toolStripStatusLabel1").Text);
            }
        }

        [Fact]
        public void ReloadAppliesDefaultsForATinyConfigAndReportsAMissingOne()
        {
            // config.dat holds only the four characters tiny; the audio catalogue is shared with
            // the audio tests.
            using (FormHarness h = new FormHarness(new Station("", "config.dat", "tiny", "audio.xml", AudioJobTests.Catalogue)))
            {
                h.Connect();
                NumericUpDown vib = h.Get<NumericUpDown>("numericUpDownVIBIntensity");
                // 33 is set first so that 60 appearing after Reload can only come from the
                // defaults applied to this config.
                vib.Value = 33;
                h.Click("buttonReload");
                h.Pump(() => h.Form.Enabled && vib.Value == 60);
                // Download all applies the same defaults.
                vib.Value = 33;
                h.Click("buttonDownloadAll");
                h.Pump(() => h.Form.Enabled && h.Get<ToolStripStatusLabel>("toolStripStatusLabelStatus").Text == "Downloading Profile DONE");
                Assert.Equal(60, vib.Value);
                // With config.dat deleted, Reload reports an error instead of applying defaults.
                File.Delete(h.Memory("config.dat"));
                Assert.StartsWith("Error getting file", Message(h, "buttonReload"));
            }
        }

        [Fact]
        public void SaveToStationSetsThePcTimeAndReportsASecondFailure()
        {
            using (FormHarness h = new FormHarness(new Station()))
            {
                h.Connect();
                // The station clock is set far in the past so that the auto PC time option has to
                // move it to within a few seconds of now.
                h.Agps.SetTime(new DateTime(2001, 2, 3, 4, 5, 6));
                h.Get<CheckBox>("checkBoxAutoPCTime").Checked = true;
                // The ampersand in the intersection must come back unchanged when config.dat is
                // decoded.
                h.Get<TextBox>("textBoxIntersection").Text = "Main & 1st";
                h.Click("buttonSaveToStation");
                h.Pump(() => h.Form.Enabled && File.Exists(h.Memory("config.dat")));
                Assert.InRange((DateTime.Now - h.Agps.GetTime()).TotalSeconds, -2, 5);
                Assert.Equal("Main & 1st", Configuration.Decode(File.OpenRead(h.Memory("config.dat"))).Intersection);
                // With the link dropped the save fails. AtMessage records the status label when
                // the message box appears; the label was cleared, so any DONE set before the
                // message would show. Only one message box appears though the save is tried again.
                h.Agps.DisconnectNoReboot();
                ToolStripStatusLabel status = h.Get<ToolStripStatusLabel>("toolStripStatusLabelStatus");
                status.Text = "";
                string shown = null;
                h.AtMessage = () => shown = status.Text;
                Assert.StartsWith("Error sending configuration file", Message(h, "buttonSaveToStation"));
                Assert.Single(h.Messages);
                Assert.Equal("", shown); // no DONE while the retry ran
            }
        }

        [Fact]
        public void AgpsFileKeepsItsValuesAndAGarbledOneIsReported()
        {
            using (FormHarness h = new FormHarness())
            {
                NumericUpDown walk = h.Get<NumericUpDown>("numericUpDownWalkTimeout");
                NumericUpDown offset = h.Get<NumericUpDown>("numericUpDownoffset");
                NumericUpDown slope = h.Get<NumericUpDown>("numericUpDownslope");
                h.Get<CheckBox>("detect1").Checked = true;
                walk.Value = 9;
                offset.Value = 25;
                slope.Value = 12345;
                string file = Path.Combine(h.Dir, "site.agps");
                // The queued path answers the save dialog opened by buttonprofile; the wait ends
                // when the file exists.
                h.Files.Enqueue(file);
                h.Click("buttonprofile");
                h.Pump(() => h.Form.Enabled && File.Exists(file));
                // Controls are changed after saving so that loading must restore detect1, walk 9,
                // offset 25 and slope 12345.
                h.Get<CheckBox>("detect2").Checked = true;
                walk.Value = 5;
                h.Files.Enqueue(file);
                h.Click("buttonLoadFromComputer");
                h.Pump(() => h.Form.Enabled && walk.Value == 9);
                Assert.True(h.Get<CheckBox>("detect1").Checked);
                Assert.Equal(new decimal[] { 25, 12345 }, new[] { offset.Value, slope.Value });
                // A file of plain text is not a readable profile, and loading it reports an error.
                File.WriteAllText(file, "garbled");
                h.Files.Enqueue(file);
                Assert.StartsWith("Error loading", Message(h, "buttonLoadFromComputer"));
            }
        }

        [Fact]
        public void EachModeHidesItsControlsHasItsFirstVisitDefaultsGreyLabelsAndClearanceListAndKeepsItsValues()
        {
            using (FormHarness h = new FormHarness())
            {
                ComboBox mode = h.Get<ComboBox>("comboBoxMode");
                ComboBox clearance = h.Get<ComboBox>("comboBoxClearanceMode");
                ComboBox locator = h.Get<ComboBox>("comboBoxLocator");
                // Two locator tones are placed in the Locator audio folder for the combo box to
                // offer.
                foreach (string f in new[] { "Tone_880Hz_100ms_quiet.opus", "beep.opus" })
                    File.WriteAllText(Path.Combine(h.Dir, "Audio Files\\Locator", f), "");
                Func<string, decimal> value = name => h.Get<NumericUpDown>(name).Value;
                // Mode index i matches hidden[i]: 0 off, 1 MUTCD, 2 RRFB, 3 beacon, 4 TAC, 5 test.
                // select switches mode and checks that no control in that mode's list is shown.
                string[] hidden = { "hidden_in_mode_off_", "hidden_in_mode_mutcd_", "hidden_in_mode_rrfb_", "hidden_in_mode_beacon_", "hidden_in_mode_tac_", "hidden_in_mode_test_" };
                Action<int> select = i =>
                {
                    mode.SelectedIndex = i;
                    Assert.All(h.Get<System.Collections.Generic.List<Control>>(hidden[i]), c => Assert.False(FormHarness.Shown(c), hidden[i] + " shows " + c.Name));
                };
                // The first visit to mode 2 sets walk timeout 4, vibration 0 and conflict
                // resolution 1000, greys label22 and offers four clearance modes.
                select(2);
                Assert.Equal(new decimal[] { 4, 0, 1000 }, new[] { value("numericUpDownWalkTimeout"), value("numericUpDownVIBIntensity"), value("numericUpDownConflictResolution") });
                Assert.Equal(System.Drawing.Color.Silver, h.Get<Label>("label22").ForeColor);
                Assert.Equal(4, clearance.Items.Count);
                // Mode 4 has its own defaults, both check boxes ticked, label22 back to black and
                // no DestinationBeacon clearance entry.
                select(4);
                Assert.Equal(new decimal[] { 3000, 350 }, new[] { value("numericUpDownEPTime"), value("numericUpDownConflictResolution") });
                Assert.True(h.Get<CheckBox>("checkBoxSyncCall").Checked && h.Get<CheckBox>("checkBoxfreshwalk").Checked);
                Assert.Equal(System.Drawing.Color.Black, h.Get<Label>("label22").ForeColor);
                Assert.Equal(-1, clearance.FindStringExact("DestinationBeacon"));
                select(3);
                Assert.Equal(3, clearance.Items.Count);
                Assert.Equal(System.Drawing.Color.Silver, h.Get<Label>("label7").ForeColor);
                // In mode 0 the day locator volume starts at 60 with a maximum of 70.
                select(0);
                Assert.Equal(new[] { 60, 70 }, new[] { h.Get<AGPS.VolumeControl>("volumeControlDayLocator").A, h.Get<AGPS.VolumeControl>("volumeControlDayLocator").Max });
                select(1);
                Assert.Equal(System.Drawing.Color.Black, h.Get<Label>("label8").ForeColor);
                Assert.Equal(4, clearance.Items.Count);
                // Another locator picked in MUTCD: test mode takes its own tone.
                locator.SelectedIndex = locator.FindStringExact("beep.opus");
                // Setting SelectedIndex from code does not raise SelectionChangeCommitted, so its
                // handler is called directly to record the choice.
                h.Call("audio_combobox_SelectionChangeCommitted", locator, EventArgs.Empty);
                // Test mode then shows Tone_880Hz_100ms_quiet.opus, not the beep picked in MUTCD.
                select(5);
                Assert.Equal("Tone_880Hz_100ms_quiet.opus", locator.Text);
                select(1);
                // 1234 survives a visit to mode 2 and back: values set in a mode are kept and its
                // first-visit defaults are not applied again.
                h.Get<NumericUpDown>("numericUpDownEPTime").Value = 1234;
                select(2);
                select(1);
                Assert.Equal(1234, value("numericUpDownEPTime"));
            }
        }

        [Fact]
        public void CheckBoxesExcludeEachOtherAndShowTheirVolumes()
        {
            using (FormHarness h = new FormHarness())
            {
                Func<string, CheckBox> box = name => h.Get<CheckBox>(name);
                Control walk_volume = h.Get<Control>("WalkVolumeControl"), fdw_volume = h.Get<Control>("FDWVolumeControl");
                // Ticking epaps shows the walk volume and disables Epcf and freshwalk; freshwalk
                // in turn disables epaps.
                box("checkBoxepaps").Checked = true;
                Assert.True(FormHarness.Shown(walk_volume));
                Assert.False(box("checkBoxEpcf").Enabled || box("checkBoxfreshwalk").Enabled);
                box("checkBoxepaps").Checked = false;
                box("checkBoxfreshwalk").Checked = true;
                Assert.False(box("checkBoxepaps").Enabled);
                box("checkBoxfreshwalk").Checked = false;
                // With clearance mode 2, Epcf shows both volumes and locationBox1; switching to
                // mode 1 hides the walk volume and locationBox1 and unticks it.
                h.Get<ComboBox>("comboBoxClearanceMode").SelectedIndex = 2;
                box("checkBoxEpcf").Checked = true;
                Assert.True(FormHarness.Shown(walk_volume) && FormHarness.Shown(fdw_volume) && FormHarness.Shown(box("locationBox1")));
                Assert.False(box("checkBoxepaps").Enabled);
                box("locationBox1").Checked = true;
                h.Get<ComboBox>("comboBoxClearanceMode").SelectedIndex = 1;
                Assert.False(FormHarness.Shown(walk_volume) || FormHarness.Shown(box("locationBox1")) || box("locationBox1").Checked);
                // Unticking Epcf hides the FDW volume and enables epaps again.
                box("checkBoxEpcf").Checked = false;
                Assert.False(FormHarness.Shown(fdw_volume));
                Assert.True(box("checkBoxepaps").Enabled);
                // recall and Vto disable each other; WIR unticks and disables recall and disables
                // Vto.
                box("checkBoxrecall").Checked = true;
                Assert.False(box("checkBoxVto").Enabled);
                box("checkBoxWIR").Checked = true;
                Assert.False(box("checkBoxrecall").Checked || box("checkBoxrecall").Enabled || box("checkBoxVto").Enabled);
                box("checkBoxWIR").Checked = false;
                box("checkBoxVto").Checked = true;
                Assert.False(box("checkBoxrecall").Enabled);
            }
        }

        [Fact]
        public void WeekdayScheduleGoesToConfigDatAndComesBackWithReload()
        {
            using (FormHarness h = new FormHarness(new Station()))
            {
                h.Connect();
                // CalenderVolumes is set through its type, so the values outlive the form; 7*60+30
                // = 450 is the start the decoded config.dat must carry.
                CalenderVolumes.TueModeEnabled = 1;
                CalenderVolumes.TueModeStart = 7 * 60 + 30;
                CalenderVolumes.TuesdayLocatorAGC_A = 71;
                CalenderVolumes.off = 1;
                h.Click("buttonSaveToStation");
                h.Pump(() => h.Form.Enabled && File.Exists(h.Memory("config.dat")));
                Configuration c = Configuration.Decode(File.OpenRead(h.Memory("config.dat")));
                Assert.Equal(new[] { 1, 450, 71, 1 }, new[] { c.TueModeEnabled, c.TueModeStart, c.TuesdayLocatorAGC.A, c.off });
                // Applying a blank Configuration zeroes TueModeEnabled, so seeing 1 again after
                // Reload proves it came from config.dat. The last call leaves the static schedule
                // blank for later tests.
                h.Call("ApplyConfiguration_", new Configuration());
                Assert.Equal(0, CalenderVolumes.TueModeEnabled);
                h.Click("buttonReload");
                h.Pump(() => h.Form.Enabled && CalenderVolumes.TueModeEnabled == 1);
                Assert.Equal(new[] { 450, 71, 1 }, new[] { CalenderVolumes.TueModeStart, CalenderVolumes.TuesdayLocatorAGC_A, CalenderVolumes.off });
                h.Call("ApplyConfiguration_", new Configuration());
            }
        }

        [Fact]
        public void PasswordIsSetRememberedOverARestartAndRefusedOnceWrong()
        {
            using (FormHarness h = new FormHarness(new Station("--password abc")))
            {
                try
                {
                    TextBox password = h.Get<TextBox>("textBoxSetPassword");
                    // abc is the password the station was started with, so connecting succeeds.
                    password.Text = "abc";
                    h.Connect();
                    // not ok! is refused and the box emptied, while n3w is accepted.
                    password.Text = "not ok!";
                    Assert.StartsWith("Bad Password!", Message(h, "buttonSetPassword"));
                    Assert.Equal("", password.Text);
                    password.Text = "n3w";
                    Assert.Equal("Password Set!", Message(h, "buttonSetPassword"));
                    // The box remembers the old password, which the station no longer takes.
                    password.Text = "abc";
                    h.Get<CheckBox>("checkBoxRemeberPassword").Checked = true;
                    // Closing with remember ticked saves abc, which the new form reads back at
                    // start.
                    h.Call("AGPSIIUtitlity_FormClosing", h.Form, new FormClosingEventArgs(CloseReason.UserClosing, false));
                    using (AGPSIIUtitlity restarted = new AGPSIIUtitlity())
                    {
                        restarted.Show();
                        Func<string, Control> get = name => (Control)typeof(AGPSIIUtitlity).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(restarted);
                        // The restarted form's button is clicked by invoking the protected
                        // Control.OnClick through reflection.
                        Action connect = () => typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(get("buttonConnect"), new object[] { EventArgs.Empty });
                        Assert.Equal("abc", get("textBoxSetPassword").Text);
                        Assert.True(((CheckBox)get("checkBoxRemeberPassword")).Checked);
                        h.Station.Next("Starting application"); // the station restarts after the disconnect
                        connect();
                        // The third message, after Bad Password! and Password Set!, is the
                        // restarted form refusing abc.
                        h.Pump(() => h.Messages.Count == 3);
                        Assert.Contains("Wrong Password!", h.Messages.Last());
                        get("textBoxSetPassword").Text = "n3w";
                        // Connecting with n3w succeeds; the wait also needs the disconnect button
                        // enabled before the form is closed.
                        connect();
                        h.Pump(() => restarted.agps_.is_connected && get("buttonDisconnect").Enabled);
                        restarted.Close();
                    }
                }
                finally
                {
                    h.Get<CheckBox>("checkBoxRemeberPassword").Checked = false; // its handler deletes the saved password
                }
            }
        }

        [Fact]
        public void TimeIsSetFromThePcAndByHandAndReadBack()
        {
            using (FormHarness h = new FormHarness(new Station()))
            {
                h.Connect();
                // From the 2001 clock, buttonSetTime must bring the station to within a few
                // seconds of the PC.
                h.Agps.SetTime(new DateTime(2001, 2, 3, 4, 5, 6));
                h.Click("buttonSetTime");
                h.Pump(() => h.Form.Enabled);
                Assert.InRange((DateTime.Now - h.Agps.GetTime()).TotalSeconds, -2, 5);
                // Manual time comes from two pickers, the date from one and the time of day from
                // the other.
                DateTime t = new DateTime(2024, 5, 17, 13, 45, 20);
                h.Get<DateTimePicker>("dateTimePickerDate").Value = t.Date;
                h.Get<DateTimePicker>("dateTimePickerTime").Value = t;
                h.Click("buttonSetTimeMan");
                h.Pump(() => h.Form.Enabled);
                // The time picker is moved to now so that reading back must rewrite it; the result
                // may be up to 5 seconds after t since the station clock runs on.
                h.Get<DateTimePicker>("dateTimePickerTime").Value = DateTime.Now;
                h.Click("buttonGetTime");
                h.Pump(() => h.Form.Enabled);
                Assert.InRange((h.Get<DateTimePicker>("dateTimePickerTime").Value - t).TotalSeconds, 0, 5);
                Assert.Equal(t.Date, h.Get<DateTimePicker>("dateTimePickerDate").Value.Date);
                // TimeTest puts the station time in Time2, within 6 seconds after t, and the PC
                // time in Time1.
                h.Click("TimeTest");
                Assert.InRange((h.Get<DateTimePicker>("Time2").Value - t).TotalSeconds, 0, 6);
                Assert.InRange((DateTime.Now - h.Get<DateTimePicker>("Time1").Value).TotalSeconds, 0, 2);
            }
        }

        [Fact]
        public void SetStationSpeedWritesTheChosenSpeed()
        {
            using (FormHarness h = new FormHarness(new Station()))
            {
                h.Connect();
                // The chosen speed is written to usbcom.txt as its number and a newline.
                h.Get<ComboBox>("comboBoxSetStationSpeed").SelectedItem = 19200;
                h.Click("buttonSetStationSpeed");
                h.Pump(() => h.Form.Enabled && File.Exists(h.Memory("usbcom.txt")));
                Assert.Equal("19200\n", File.ReadAllText(h.Memory("usbcom.txt")));
            }
        }

        [Fact]
        public void CloseSavesPasswordSettingsAndLogAndDisconnects()
        {
            using (FormHarness h = new FormHarness(new Station()))
            {
                // Private fields give the paths of the saved password file and the log file.
                string saved = h.Get<string>("password_file_"), log = h.Get<string>("log_file_");
                try
                {
                    h.Connect();
                    h.Get<CheckBox>("checkBoxRemeberPassword").Checked = true;
                    h.Get<TextBox>("textBoxSetPassword").Text = "k33p";
                    // Mono binds a check box to its setting once its tab has been shown.
                    h.Get<TabControl>("tabControl1").SelectedTab = h.Get<TabPage>("tabPageAdvanced");
                    Application.DoEvents();
                    h.Get<CheckBox>("checkBoxStartMaximized").Checked = true;
                    // The log length before closing lets the check look only at text the close
                    // appended.
                    long length = new FileInfo(log).Length;
                    h.Call("AGPSIIUtitlity_FormClosing", h.Form, new FormClosingEventArgs(CloseReason.UserClosing, false));
                    Assert.False(h.Agps.is_connected);
                    Assert.NotEqual("k33p", File.ReadAllText(saved).Trim()); // kept protected, not as text
                    Assert.Contains("Program Shutdown.", File.ReadAllText(log).Substring((int)length));
                    // The clean_close counter held in log_data_ must appear as clean_close=value
                    // in the log data file.
                    Assert.Contains("clean_close=" + h.Get<System.Collections.Generic.Dictionary<string, int>>("log_data_")["clean_close"], File.ReadAllLines(h.Get<string>("log_data_file_")));
                    // Reload reads the stored settings back, so StartMaximized being true shows
                    // the close saved them.
                    Settings.Reload();
                    Assert.True((bool)Settings["StartMaximized"]);
                }
                finally
                {
                    // Unticking deletes the saved password, and the setting is saved as false so
                    // later forms start unaffected.
                    h.Get<CheckBox>("checkBoxRemeberPassword").Checked = false;
                    Settings["StartMaximized"] = false;
                    Settings.Save();
                }
            }
        }
    }
}
