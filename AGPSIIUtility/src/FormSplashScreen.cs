using System.Windows.Forms;

namespace AGPSIIUtility
{
    /// <summary>
    /// The start-up splash. It only shows the program's name; AGPSIIUtitlity_Load fades it in
    /// and out.
    /// </summary>
    public partial class FormSplashScreen : Form
    {
        private bool painted_;

        public FormSplashScreen()
        {
            InitializeComponent();
            labelName.Text = Application.ProductName;
        }

        /// <summary>
        /// The splash is shown from the main form's Load handler, before the message loop runs,
        /// and Mono maps and paints a window only while messages are processed. They are processed
        /// here until the name is painted, for at most a second.
        /// </summary>
        protected override void SetVisibleCore(bool value)
        {
            base.SetVisibleCore(value);
            for (int i = 0; i < 100 && value && !painted_; i++)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
        }

        private void labelName_Paint(object sender, PaintEventArgs e)
        {
            painted_ = true;
        }
    }
}
