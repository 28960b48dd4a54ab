/*
 * Opens the weekly schedule and the countdown maker from the main form's buttons and drives their
 * controls. The schedule dialog is modal, so EditSchedule edits it from a timer that fires inside
 * the dialog's message loop while Click waits. A cancelled edit must leave the configuration as it
 * was, and only OK applies the changes. The countdown window is still open after Click returns and
 * is found among the open forms.
 */
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using AGPS;
using AGPSII;
using AGPSIIUtility;
using Xunit;

namespace Tests
{
    /// <summary>The dialogs the main form opens from its buttons, driven as a user does.</summary>
    [Collection("Station")]
    public class DialogTests
    {
        private static T Find<T>(Control parent, string name) where T : Control
        {
            // Searches the whole control tree; a name with no match throws at [0].
            return (T)parent.Controls.Find(name, true)[0];
        }

        /// <summary>
        /// Opens the weekly schedule from its button, edits Tuesday and every day, and closes it
        /// with the given button.
        /// </summary>
        private static void EditSchedule(FormHarness h, string button)
        {
            // Click below blocks until the modal dialog closes, so a timer polling every 50 ms
            // does the editing meanwhile.
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                CalenderVolumes dialog = Application.OpenForms.OfType<CalenderVolumes>().FirstOrDefault();
                // Ticks that come before the dialog is open do nothing.
                if (dialog == null)
                    return;
                // Stopped first so a later tick cannot edit the dialog again.
                timer.Stop();
                // Day index 1 edits the Tue fields the test checks; an end hour of 7 becomes
                // TueModeEnd 7 * 60 = 420 minutes.
                Find<ComboBox>(dialog, "comboBoxDay").SelectedIndex = 1;
                Find<NumericUpDown>(dialog, "numericUpDownEndHour").Value = 7;
                Find<VolumeControl>(dialog, "volumeControlNonLocator").Min = 12;
                // Index 7 with Enabled checked sets EvryModeEnabled to 1.
                Find<ComboBox>(dialog, "comboBoxDay").SelectedIndex = 7;
                Find<CheckBox>(dialog, "checkBoxEnabled").Checked = true;
                Find<Button>(dialog, button).PerformClick();
            };
            timer.Start();
            h.Click("volumeconfig");
            timer.Dispose();
        }

        [Fact]
        public void ScheduleEditsReachTheConfigurationOnOkOnly()
        {
            using (FormHarness h = new FormHarness())
            {
                Configuration c = new Configuration();
                // Starting values that the cancelled edit must leave untouched.
                c.TueModeStart = 90;
                c.TueModeEnd = 600;
                c.TuesdayNonLocatorAGC.Min = 30;
                h.Call("ApplyConfiguration_", c);
                EditSchedule(h, "buttonCancel");
                Configuration d = (Configuration)h.Call("GetConfiguration_");
                Assert.Equal(new[] { 90, 600, 30, 0 }, new[] { d.TueModeStart, d.TueModeEnd, d.TuesdayNonLocatorAGC.Min, d.EvryModeEnabled });
                // OK keeps the start of 90 and applies the end hour, the minimum of 12 and the
                // every-day flag.
                EditSchedule(h, "buttonOK");
                d = (Configuration)h.Call("GetConfiguration_");
                Assert.Equal(new[] { 90, 7 * 60, 12, 1 }, new[] { d.TueModeStart, d.TueModeEnd, d.TuesdayNonLocatorAGC.Min, d.EvryModeEnabled });
            }
        }

        [Fact]
        public void CountdownFileIsMade16kHzMonoAndListed()
        {
            using (FormHarness h = new FormHarness())
            {
                string source = Path.Combine(h.Dir, "stereo44k.wav");
                // A stereo 44.1 kHz source, so a mono 16 kHz result shows the conversion happened.
                System.Diagnostics.Process.Start("sox", "-n -r 44100 -c 2 -b 16 " + source + " synth 0.2 sine 440").WaitForExit();
                h.Click("buttonMakeCountFile");
                // Single: the window is open after Click returns, so it is not modal.
                AudioEdit window = Application.OpenForms.OfType<AudioEdit>().Single();
                h.Files.Enqueue(source);
                // Browse takes the source path from Files; Make then writes the countdown file.
                Find<Button>(window, "buttonBrowse").PerformClick();
                Find<Button>(window, "buttonMake").PerformClick();
                h.Pump(() => h.Get<ComboBox>("comboBoxCountdown").Items.Cast<object>().Any(i => i.ToString() == "stereo44k.advcount"));
                // Read relative to the working directory, which is the harness's folder.
                byte[] wav = File.ReadAllBytes(Path.Combine("Audio Files\\Countdown", "stereo44k.advcount"));
                Assert.Equal("RIFF", Encoding.ASCII.GetString(wav, 0, 4));
                // Channels, rate and bits, read from header offsets 22, 24 and 34.
                Assert.Equal(new[] { 1, 16000, 16 }, new[] { (int)System.BitConverter.ToInt16(wav, 22), System.BitConverter.ToInt32(wav, 24), System.BitConverter.ToInt16(wav, 34) });
            }
        }
    }
}
