using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using AGPSII;
using Xunit;

namespace Tests
{
    /// <summary>The main form under Xvfb, as Main builds it.</summary>
    [Collection("Station")]
    public class FormTests
    {

        [Fact]
        public void FormHoldsItsTabsAndCtrlShiftF2TogglesProgramTab()
        {
            using (FormHarness h = new FormHarness())
            {
                TabControl tabs = h.Get<TabControl>("tabControl1");
                Assert.Equal(new[] { "tabPageSetup", "tabPageVolumes", "tabPageAdvanced", "tabPageHelp" }, tabs.TabPages.Cast<TabPage>().Select(t => t.Name).ToArray());
                KeyEventArgs f2 = new KeyEventArgs(Keys.F2 | Keys.Control | Keys.Shift);
                h.Call("AGPSIIUtitlity_KeyDown", h.Form, f2);
                Assert.Contains(h.Get<TabPage>("tabPageProgram"), tabs.TabPages.Cast<TabPage>());
                h.Call("AGPSIIUtitlity_KeyDown", h.Form, f2);
                Assert.DoesNotContain(h.Get<TabPage>("tabPageProgram"), tabs.TabPages.Cast<TabPage>());
            }
        }

        [Fact]
        public void ConfigurationComesBackFromTheForm()
        {
            using (FormHarness h = new FormHarness())
            {
                Configuration c = new Configuration();
                c.Mode = Configuration.APSMode.MUTCD;
                c.fdwMode = (Configuration.FDWMode)2;
                c.ExtendedPressTime_ms = 1500;
                c.VIBIntensity_pct = 42;
                c.NightModeEnabled = 1;
                c.NightModeStart = 21 * 60 + 15;
                c.DayLocatorAGC.A = 11; c.DayLocatorAGC.B = 22; c.DayLocatorAGC.Min = 3; c.DayLocatorAGC.Max = 90;
                c.WalkMsgAGC.Max = 77;
                c.FreshWalk = 1;
                c.wir = 1;
                h.Call("ApplyConfiguration_", c);
                Configuration d = (Configuration)h.Call("GetConfiguration_");
                Assert.Equal(c.Mode, d.Mode);
                Assert.Equal(c.fdwMode, d.fdwMode);
                Assert.Equal(1500, d.ExtendedPressTime_ms);
                Assert.Equal(42, d.VIBIntensity_pct);
                Assert.Equal(c.NightModeStart, d.NightModeStart);
                Assert.Equal(new[] { 11, 22, 3, 90 }, new[] { d.DayLocatorAGC.A, d.DayLocatorAGC.B, d.DayLocatorAGC.Min, d.DayLocatorAGC.Max });
                Assert.Equal(77, d.WalkMsgAGC.Max);
                Assert.Equal(1, d.FreshWalk);
                Assert.Equal(1, d.wir);
            }
        }

        [Fact]
        public void EachModeHidesItsControlsAndKeepsItsValues()
        {
            using (FormHarness h = new FormHarness())
            {
                ComboBox mode = h.Get<ComboBox>("comboBoxMode");
                string[] lists = { "hidden_in_mode_off_", "hidden_in_mode_mutcd_", "hidden_in_mode_rrfb_", "hidden_in_mode_beacon_", "hidden_in_mode_tac_", "hidden_in_mode_test_" };
                for (int i = 0; i < 6; i++)
                {
                    mode.SelectedIndex = i;
                    Assert.All(h.Get<List<Control>>(lists[i]), c => Assert.False(FormHarness.Shown(c), lists[i] + " shows " + c.Name));
                }
                mode.SelectedIndex = 1;
                h.Get<NumericUpDown>("numericUpDownEPTime").Value = 1234;
                mode.SelectedIndex = 2;
                mode.SelectedIndex = 1;
                Assert.Equal(1234, h.Get<NumericUpDown>("numericUpDownEPTime").Value);
            }
        }

        [Fact]
        public void ConnectShowsVersionsReloadAndSaveToStation()
        {
            using (FormHarness h = new FormHarness(new Station()))
            {
                h.Connect();
                Assert.Equal("BL: V2.0 A: V(G)7.3 B12", h.Get<ToolStripStatusLabel>("toolStripStatusLabel1").Text.Trim());
                h.Get<NumericUpDown>("numericUpDownVIBIntensity").Value = 33;
                h.Click("buttonSaveToStation");
                h.Pump(() => System.IO.File.Exists(System.IO.Path.Combine(h.Station.Dir, "memory", "config.dat")));
                h.Get<NumericUpDown>("numericUpDownVIBIntensity").Value = 50;
                h.Click("buttonReload");
                h.Pump(() => h.Get<NumericUpDown>("numericUpDownVIBIntensity").Value == 33);
            }
        }
    }
}
