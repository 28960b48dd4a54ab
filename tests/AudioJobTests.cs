/*
 * Drives the main form's audio jobs end to end against a station directory. WAV tones are made
 * with sox and placed in the message folders or picked through answered dialogs. The form's
 * buttons are clicked through Run, which waits for the status text and for the form to be enabled
 * again. Results are read back from the station's memory folder: Named looks up the stored name in
 * audio.xml, and Wav reads the header and peak level. Tests built on new Station() take the
 * is_POAS branch; the others give the station audio.xml with Catalogue, and there spaces in names
 * become underscores.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Windows.Forms;
using AGPSII;
using Xunit;

namespace Tests
{
    /// <summary>The audio jobs on the main form: message slots, upload and download all, zipped profiles, audio tools.</summary>
    [Collection("Station")]
    public class AudioJobTests
    {
        /// <summary>
        /// Maps each message name the station knows to the file that holds it, so Named(h,
        /// "walk.wav") reads back which file the Walk slot was given; cntdwn.wav points at a
        /// .advcount file rather than a WAV.
        /// </summary>
        internal const string Catalogue = "<Audios><Audio name=\"locator.wav\" fullname=\"locator.wav\" /><Audio name=\"ack.wav\" fullname=\"ack.wav\" />"
            + "<Audio name=\"location.wav\" fullname=\"location.wav\" /><Audio name=\"walk.wav\" fullname=\"walk.wav\" />"
            + "<Audio name=\"fdw.wav\" fullname=\"fdw.wav\" /><Audio name=\"cntdwn.wav\" fullname=\"countdown.advcount\" /></Audios>";
        /// <summary>
        /// The five message folders under Audio Files, in the order Filled writes them; each
        /// folder's lower-cased name plus " tone.wav" gives its file, e.g. Walk gives "walk
        /// tone.wav".
        /// </summary>
        private static readonly string[] Slots = { "Locator", "Acknowledgement", "Location", "Walk", "Clearance" };

        //! A 0.3 s stereo 44.1 kHz tone made by sox, at the given amplitude.
        private static string Tone(string path, double volume = 1)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            // sox synthesizes from no input (-n) as 16-bit samples. The invariant culture writes a
            // volume of 0.1 as "0.1" under any locale.
            Process p = Process.Start(new ProcessStartInfo("sox", string.Format(System.Globalization.CultureInfo.InvariantCulture,
                "-n -r 44100 -c 2 -b 16 \"{0}\" synth 0.3 sine 440 vol {1}", path, volume)) { UseShellExecute = false });
            p.WaitForExit();
            // A nonzero exit fails here, rather than later at a missing file.
            Assert.Equal(0, p.ExitCode);
            return path;
        }

        //! Channels, sample rate, bits per sample and peak level (0-127) of an 8- or 16-bit PCM WAV file.
        private static int[] Wav(byte[] b)
        {
            // Assumes the canonical 44-byte header: channels at offset 22, rate at 24, bits at 34,
            // samples from 44. The peak is the high byte's distance from silence. For example, a
            // 16-bit tone at volume 0.1 peaks near 3277, and 3277 >> 8 = 12.
            int bits = BitConverter.ToInt16(b, 34), peak = 0;
            // Steps one sample of one channel at a time, so both stereo channels are measured; a
            // trailing partial sample is skipped.
            for (int i = 44; i + bits / 8 <= b.Length; i += bits / 8)
                peak = Math.Max(peak, bits == 8 ? Math.Abs(b[i] - 128) : Math.Abs(BitConverter.ToInt16(b, i) >> 8));
            return new[] { BitConverter.ToInt16(b, 22), BitConverter.ToInt32(b, 24), bits, peak };
        }

        private static int[] Wav(string path)
        {
            return Wav(File.ReadAllBytes(path));
        }

        //! Runs a job and the message loop until the status bar shows done and the form is enabled again.
        private static void Run(FormHarness h, Action job, string done)
        {
            ToolStripStatusLabel status = h.Get<ToolStripStatusLabel>("toolStripStatusLabelStatus");
            // Clearing the label first keeps a DONE left by an earlier job from ending the wait
            // before this job has started.
            status.Text = "";
            job();
            // Waiting on Enabled as well keeps the next step from starting while the job still
            // holds the form.
            h.Pump(() => status.Text == done && h.Form.Enabled);
        }

        private static string Named(FormHarness h, string slot)
        {
            // Returns the fullname of the entry whose name is the slot; First throws when there is
            // no such entry, which fails the test.
            return System.Xml.Linq.XDocument.Load(h.Memory("audio.xml")).Descendants("Audio").First(a => (string)a.Attribute("name") == slot).Attribute("fullname").Value;
        }

        //! The harness with one tone in each of the five WAV message folders.
        private static FormHarness Filled(Station st)
        {
            // The tones are written before the harness builds the form, so they are in place from
            // the start.
            foreach (string slot in Slots)
                Tone(Path.Combine(st.Dir, "Audio Files\\" + slot, slot.ToLower() + " tone.wav"));
            return new FormHarness(st);
        }

        [Fact]
        public void ConvertToMonoWaveWritesMono16kHzAtTheAskedSampleSize()
        {
            using (FormHarness h = new FormHarness())
            {
                // At volume 0.1 the 16-bit source peaks near 12 on Wav's scale.
                string src = Tone(Path.Combine(h.Dir, "in.wav"), 0.1), out8 = Path.Combine(h.Dir, "8.wav"), out16 = Path.Combine(h.Dir, "16.wav");
                Assert.Equal(0, h.Call("convert_to_mono_wave", src, out8, 8, 16000, true, 100));
                Assert.Equal(0, h.Call("convert_to_mono_wave", src, out16, 16, 16000, false, 100));
                Assert.Equal(new[] { 1, 16000, 8 }, Wav(out8).Take(3));
                Assert.Equal(new[] { 1, 16000, 16 }, Wav(out16).Take(3));
                // Only the 8-bit call passes true, and only its output comes back near full scale;
                // the 16-bit one keeps the source's 8-16.
                Assert.InRange(Wav(out8)[3], 120, 128);
                Assert.InRange(Wav(out16)[3], 8, 16);
                // Invoking through reflection wraps the form's exception, so the sox failure text
                // is on InnerException.
                Exception e = Assert.Throws<System.Reflection.TargetInvocationException>(() => h.Call("convert_to_mono_wave", "missing.wav", out8, 16, 16000, false, 100));
                Assert.StartsWith("sox returned with status code", e.InnerException.Message);
            }
        }

        [Fact]
        public void SlotPutOnCatalogueStationIsNamedInAudioXmlAndPlaysSavesAndDeletes()
        {
            // This station is given audio.xml with Catalogue. Message files go into slot folders,
            // plus one loose file at the top of the station directory.
            Station st = new Station("", "audio.xml", Catalogue);
            Tone(Path.Combine(st.Dir, "Audio Files\\Walk", "walk now.wav"), 0.1);
            Tone(Path.Combine(st.Dir, "Audio Files\\Locator", "loc.wav"), 0.1);
            Tone(Path.Combine(st.Dir, "beep.wav"));
            Directory.CreateDirectory(Path.Combine(st.Dir, "Audio Files\\Acknowledgement"));
            Directory.CreateDirectory(Path.Combine(st.Dir, "Audio Files\\Countdown"));
            // opusenc turns beep.wav into the only .opus message; this station takes it unchanged,
            // compared byte for byte below.
            Process.Start("opusenc", "--quiet \"" + Path.Combine(st.Dir, "beep.wav") + "\" \"" + Path.Combine(st.Dir, "Audio Files\\Acknowledgement", "beep.opus") + "\"").WaitForExit();
            File.WriteAllText(Path.Combine(st.Dir, "Audio Files\\Countdown", "count.advcount"), "count data");
            // A longer local copy of audio.xml than the station's must not leave stale bytes behind.
            File.WriteAllText(AppDomain.CurrentDomain.BaseDirectory + "Audio Files\\audio.xml", Catalogue.Replace("fullname=\"", "fullname=\"longer_"));
            using (FormHarness h = new FormHarness(st))
            {
                h.Connect();
                ComboBox countdown = h.Get<ComboBox>("comboBoxCountdown");
                // The countdown list offers the .advcount file from the Countdown folder.
                countdown.SelectedIndex = countdown.FindStringExact("count.advcount");
                // With both boxes checked, the Walk put below comes out 8-bit and near full scale.
                h.Get<CheckBox>("checkBoxAudioFileSize").Checked = true;
                h.Get<CheckBox>("checkBoxNormalizeAudio").Checked = true;
                // Each put is its own job and must reach DONE before the next click.
                foreach (string slot in new[] { "Walk", "Locator", "Ack", "Countdown" })
                    Run(h, () => h.Click("buttonPut" + slot), "DONE");
                // The space in "walk now.wav" becomes an underscore on this station.
                Assert.Equal("walk_now.wav", Named(h, "walk.wav"));
                Assert.Equal("loc.wav", Named(h, "locator.wav"));
                Assert.Equal("beep.opus", Named(h, "ack.wav"));
                // The file named by the cntdwn.wav entry holds the countdown text unchanged.
                Assert.Equal("count data", File.ReadAllText(h.Memory(Named(h, "cntdwn.wav"))));
                Assert.Equal(new[] { 1, 16000, 8 }, Wav(h.Memory("walk_now.wav")).Take(3));
                // Normalized, except the locator, which never is.
                Assert.InRange(Wav(h.Memory("walk_now.wav"))[3], 120, 128);
                Assert.InRange(Wav(h.Memory("loc.wav"))[3], 8, 16);
                Assert.Equal(File.ReadAllBytes(Path.Combine(st.Dir, "Audio Files\\Acknowledgement", "beep.opus")), File.ReadAllBytes(h.Memory("beep.opus")));

                Run(h, () => h.Click("buttonPlayWalk"), "DONE");
                // Play sends the stored name, not the local "walk now.wav".
                Assert.Equal("Playing walk_now.wav", st.Next("Playing "));
                string saved = Path.Combine(st.Dir, "saved.wav");
                // The save dialog that Get opens takes this path from Files.
                h.Files.Enqueue(saved);
                Run(h, () => h.Click("buttonGetWalk"), "DONE");
                Assert.Equal(File.ReadAllBytes(h.Memory("walk_now.wav")), File.ReadAllBytes(saved));
                // Delete asks first and the harness answers OK. No DONE is awaited, so the wait is
                // for the file to be gone and the form enabled.
                h.Click("buttonDeleteAck");
                h.Pump(() => !File.Exists(h.Memory("beep.opus")) && h.Form.Enabled);
                // The confirmation was the only message, with the stored name after a blank line.
                Assert.Equal("Delete the audio file?\n\nbeep.opus", h.Messages.Single());
            }
        }

        [Fact]
        public void SlotPutOnStationWithoutCatalogueUsesTheSlotNameAndRefusesOpus()
        {
            // A station with no catalogue, on which the form's is_POAS holds.
            Station st = new Station();
            Tone(Path.Combine(st.Dir, "Audio Files\\Walk", "my walk.wav"));
            Directory.CreateDirectory(Path.Combine(st.Dir, "Audio Files\\Acknowledgement"));
            File.WriteAllText(Path.Combine(st.Dir, "Audio Files\\Acknowledgement", "beep.opus"), "opus");
            Directory.CreateDirectory(Path.Combine(st.Dir, "Audio Files\\Location"));
            // Text in a .wav file, which sox cannot read.
            File.WriteAllText(Path.Combine(st.Dir, "Audio Files\\Location", "bad.wav"), "not audio");
            using (FormHarness h = new FormHarness(st))
            {
                h.Connect();
                Assert.True(h.Agps.is_POAS);
                // A file sox cannot read is not sent, and neither is a catalogue naming it; no selection sends nothing.
                ComboBox location = h.Get<ComboBox>("comboBoxExtendedPress");
                // comboBoxExtendedPress lists the Location folder's files.
                location.SelectedIndex = location.FindStringExact("bad.wav");
                Run(h, () => h.Click("buttonPutExtendedPress"), "DONE");
                Assert.StartsWith("Error converting audio file", h.Messages.Single());
                Assert.False(File.Exists(h.Memory("audio.xml")));
                location.SelectedIndex = -1;
                // Clicked outside Run, because no job starts and no DONE would come.
                h.Click("buttonPutExtendedPress");
                Run(h, () => h.Click("buttonPutWalk"), "DONE");
                // This station stores the Walk message under the slot's name, walk.wav, while
                // audio.xml keeps the local name with its space.
                Assert.Equal(new[] { 1, 16000, 16 }, Wav(h.Memory("walk.wav")).Take(3));
                Assert.Equal("my walk.wav", Named(h, "walk.wav"));
                Run(h, () => h.Click("buttonPlayWalk"), "DONE");
                Assert.Equal("Playing walk.wav", st.Next("Playing "));
                // The refusal is immediate, so no Run; nothing reaches ack.wav.
                h.Click("buttonPutAck");
                Assert.Contains(".opus audio files are not supported", h.Messages.Last());
                Assert.False(File.Exists(h.Memory("ack.wav")));

                string saved = Path.Combine(st.Dir, "saved.wav");
                h.Files.Enqueue(saved);
                Run(h, () => h.Click("buttonGetWalk"), "DONE");
                Assert.Equal(File.ReadAllBytes(h.Memory("walk.wav")), File.ReadAllBytes(saved));
                h.Click("buttonDeleteWalk");
                h.Pump(() => !File.Exists(h.Memory("walk.wav")) && h.Form.Enabled);
            }
        }

        [Fact]
        public void FolderIsWatchedAndAddFileToListPicksAFileElsewhere()
        {
            using (FormHarness h = new FormHarness())
            {
                ComboBox walk = h.Get<ComboBox>("comboBoxWalk");
                string other = Tone(Path.Combine(h.Dir, "elsewhere", "other.wav"));
                foreach (string pick in new[] { Tone(Path.Combine(h.Dir, "elsewhere", "bad.wav.wav")), other })
                {
                    // Choosing the list's last entry and committing opens a file dialog; each pass
                    // answers it with the next path.
                    walk.SelectedIndex = walk.Items.Count - 1;
                    h.Files.Enqueue(pick);
                    h.Call("audio_combobox_SelectionChangeCommitted", walk, EventArgs.Empty);
                }
                // The doubled extension is refused with a message; the second file is accepted.
                Assert.Equal("Invalid FileName! bad.wav.wav", h.Messages.Single());
                Assert.Equal("other.wav", walk.Text);
                // For a file outside the folder the form keeps the full path, not just the name.
                Assert.Equal(other, h.Get<System.Collections.Generic.Dictionary<string, string>>("audiofiless_")["Walk"]);
                Tone(Path.Combine(h.Dir, "Audio Files\\Walk", "new.wav"));
                // A file added to the Walk folder afterwards shows up in the list without any
                // click.
                h.Pump(() => walk.FindStringExact("new.wav") >= 0);
            }
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void UploadAllThenDownloadAllBackIntoTheMessageFolders(bool poas)
        {
            // A station file whose name holds another's does not count as that file.
            Station st = poas ? new Station() : new Station("", "audio.xml", Catalogue, "old_clearance_tone.wav", "old");
            // The station's config.dat holds VIBIntensity_pct 37, which Download All must bring
            // into the form.
            MemoryStream config = new MemoryStream();
            new Configuration { VIBIntensity_pct = 37 }.Encode(config);
            File.WriteAllBytes(Path.Combine(st.Dir, "memory", "config.dat"), config.ToArray());
            using (FormHarness h = Filled(st))
            {
                h.Connect();
                Run(h, () => h.Click("buttonUploadAll"), "Uploading Audio DONE");
                // On the is_POAS station the local name keeps its space; on the catalogue station
                // it gets an underscore.
                Assert.Equal(poas ? "walk tone.wav" : "walk_tone.wav", Named(h, "walk.wav"));
                // The Clearance message is stored as fdw.wav on the is_POAS station, and under its
                // local name otherwise.
                Assert.Equal(new[] { 1, 16000, 16 }, Wav(h.Memory(poas ? "fdw.wav" : "clearance_tone.wav")).Take(3));

                // Removing the local tones lets the download be seen writing them back.
                foreach (string slot in Slots)
                    File.Delete(Path.Combine(h.Dir, "Audio Files\\" + slot, slot.ToLower() + " tone.wav"));
                // Waits for the folder watch to shrink the Walk list to two items, so the download
                // lands in an emptied folder.
                h.Pump(() => h.Get<ComboBox>("comboBoxWalk").Items.Count == 2);
                Run(h, () => h.Click("buttonDownloadAll"), "Downloading Profile DONE");
                Assert.Equal(37, h.Get<NumericUpDown>("numericUpDownVIBIntensity").Value);
                // No countdown message was ever uploaded, so that is the only entry reported
                // missing.
                Assert.Equal("countdown audio     \tNot Found" + Environment.NewLine, h.Messages.Single());
                string local = Path.Combine(h.Dir, "Audio Files\\Location", "location_tone.wav");
                // Whatever name the station stores it under, the location message comes back as
                // location_tone.wav with the same bytes.
                Assert.Equal(File.ReadAllBytes(h.Memory(poas ? "location.wav" : "location_tone.wav")), File.ReadAllBytes(local));
                h.Pump(() => h.Get<ComboBox>("comboBoxExtendedPress").Text == "location_tone.wav");

                // A dropped link fails the upload and its one retry; DONE comes after the error only.
                h.Agps.DisconnectNoReboot();
                ToolStripStatusLabel status = h.Get<ToolStripStatusLabel>("toolStripStatusLabelStatus");
                System.Collections.Generic.List<string> seen = new System.Collections.Generic.List<string>();
                // Records each status text and the moment the error box is answered, in order, to
                // compare positions below.
                status.TextChanged += (s, e) => seen.Add(status.Text);
                h.AtMessage = () => seen.Add("error shown");
                Run(h, () => h.Click("buttonUploadAll"), "Uploading Audio DONE");
                Assert.StartsWith("Error putting all files", h.Messages.Last());
                Assert.True(seen.IndexOf("error shown") < seen.IndexOf("Uploading Audio DONE"), string.Join(" | ", seen));
            }
        }

        [Fact]
        public void CancelStopsUploadAllBeforeTheNextFile()
        {
            using (FormHarness h = Filled(new Station("", "audio.xml", Catalogue)))
            {
                h.Connect();
                // Cancel is clicked right after starting, inside the same job action, so it lands
                // while the upload runs.
                Run(h, () => { h.Click("buttonUploadAll"); h.Click("buttonCancelUpload"); }, "Uploading Audio DONE");
                // Any count from 0 to 4 passes: the test fixes only that the upload stopped before
                // all five files.
                Assert.InRange(Directory.GetFiles(Path.Combine(h.Station.Dir, "memory"), "*tone.wav").Length, 0, Slots.Length - 1);
                Assert.False(h.Get<Button>("buttonCancelUpload").Enabled);
            }
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void ZippedProfileLoadsSettingsAndMessagesThenGoesToTheStation(bool poas)
        {
            Station st = poas ? new Station() : new Station("", "audio.xml", Catalogue, "old_zwalk.wav", "old");
            string zip = Path.Combine(st.Dir, "profile.zip"), tone = Tone(Path.Combine(st.Dir, "z.wav"));
            // The zip holds the settings as site.agps and one Walk message under the folder path
            // the form uses.
            using (ZipArchive z = ZipFile.Open(zip, ZipArchiveMode.Create))
            {
                using (Stream s = z.CreateEntry("site.agps").Open())
                    new Configuration { VIBIntensity_pct = 44 }.Encode(s);
                z.CreateEntryFromFile(tone, Path.Combine("Audio Files\\Walk", "zwalk.wav"));
            }
            using (FormHarness h = new FormHarness(st))
            {
                h.Files.Enqueue(zip);
                // The load button's file dialog takes the zip path from Files.
                Run(h, () => h.Click("loadbuttonprofile"), "DONE");
                Assert.Equal(44, h.Get<NumericUpDown>("numericUpDownVIBIntensity").Value);
                h.Pump(() => h.Get<ComboBox>("comboBoxWalk").Text == "zwalk.wav");
                // The zip has no Acknowledgement message, so that slot shows No file.
                Assert.Equal("No file", h.Get<ComboBox>("comboBoxAck").Text);
                // The working directory is not the program's folder: the message is recorded where it was unpacked.
                Assert.Equal(File.ReadAllBytes(tone), File.ReadAllBytes(h.Get<System.Collections.Generic.Dictionary<string, string>>("audiofiless_")["Walk"]));

                // The station is connected only after the profile is loaded; the send then uploads
                // both the settings and the message.
                h.Connect();
                // The finishing status text differs by station kind.
                Run(h, () => h.Click("sendprofiletostn"), poas ? "Uploading Profile DONE" : "Uploading DONE");
                Assert.Equal("zwalk.wav", Named(h, "walk.wav"));
                // The is_POAS station stores the message under the slot name, the catalogue
                // station under the zip's name.
                Assert.Equal(new[] { 1, 16000, 16 }, Wav(h.Memory(poas ? "walk.wav" : "zwalk.wav")).Take(3));
                Assert.Equal(44, Configuration.Decode(new MemoryStream(File.ReadAllBytes(h.Memory("config.dat")))).VIBIntensity_pct);
            }
        }

        [Fact]
        public void AudioToolsConvertFoldersToOpusAndToStationFiles()
        {
            using (FormHarness h = new FormHarness())
            {
                // src gets Walk and Ack subfolders; opus and conv start empty.
                string src = Path.Combine(h.Dir, "src"), opus = Path.Combine(h.Dir, "opus"), conv = Path.Combine(h.Dir, "conv");
                Tone(Path.Combine(src, "Walk", "w1.wav"));
                Tone(Path.Combine(src, "Ack", "a1.wav"));
                Directory.CreateDirectory(opus);
                Directory.CreateDirectory(conv);
                Tone(Path.Combine(h.Dir, "Audio Files\\Walk", "my w.wav"));
                // Waits for the Walk list to show this file, whose name later appears in the
                // generated audio.xml.
                h.Pump(() => h.Get<ComboBox>("comboBoxWalk").Text == "my w.wav");
                // Only the empty opus folder is queued, so it becomes the source and the job stops
                // with the no-files message.
                h.Folders.Enqueue(opus);
                h.Click("buttonOpusConvert");
                Assert.Equal("No .wav files found in the selected folder.\n", h.Messages.Single());

                // Source, then destination: each subfolder's WAV comes out as .opus under the same
                // subfolder name.
                h.Folders.Enqueue(src);
                h.Folders.Enqueue(opus);
                Run(h, () => h.Click("buttonOpusConvert"), "Converting AUDIOS DONE");
                foreach (string f in new[] { "Walk/w1.opus", "Ack/a1.opus" })
                    Assert.Equal("OpusHead", System.Text.Encoding.ASCII.GetString(File.ReadAllBytes(Path.Combine(opus, f)), 28, 8));

                // The intensity set here must appear in the generated config.dat.
                h.Get<NumericUpDown>("numericUpDownVIBIntensity").Value = 21;
                h.Folders.Enqueue(Path.Combine(src, "Walk"));
                h.Folders.Enqueue(conv);
                Run(h, () => h.Click("audioconvert"), "Converting AUDIOS DONE");
                // Each output file is UU-encoded line by line; decode joins the decoded lines back
                // into the original bytes.
                Func<string, byte[]> decode = f => File.ReadAllLines(Path.Combine(conv, f)).SelectMany(UUEncoding.DecodeLine).ToArray();
                Assert.Equal(new[] { 1, 16000, 16 }, Wav(decode("w1.wav")).Take(3));
                Assert.Equal(21, Configuration.Decode(new MemoryStream(decode("config.dat"))).VIBIntensity_pct);
                // The Walk entry carries the form's selected file, with its space turned into an
                // underscore.
                Assert.Contains("name=\"walk.wav\" fullname=\"my_w.wav\"", System.Text.Encoding.UTF8.GetString(decode("audio.xml")));
            }
        }
    }
}
