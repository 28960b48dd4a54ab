using System.Windows.Forms;

namespace AGPS
{
    /// <summary>
    /// Shows and edits the four values of one volume curve. Each is 0 to 100; setting a value
    /// outside that range throws, as NumericUpDown.Value does.
    /// </summary>
    public partial class VolumeControl : UserControl
    {
        public VolumeControl()
        {
            InitializeComponent();
        }

        public int A
        {
            get { return (int)numericUpDownA.Value; }
            set { numericUpDownA.Value = value; }
        }

        public int B
        {
            get { return (int)numericUpDownB.Value; }
            set { numericUpDownB.Value = value; }
        }

        public int Min
        {
            get { return (int)numericUpDownMin.Value; }
            set { numericUpDownMin.Value = value; }
        }

        public int Max
        {
            get { return (int)numericUpDownMax.Value; }
            set { numericUpDownMax.Value = value; }
        }
    }
}
