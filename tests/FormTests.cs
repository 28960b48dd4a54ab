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
