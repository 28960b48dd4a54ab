using System;
using System.Reflection;
using System.Windows.Forms;

namespace AGPSIIUtility
{
    /// <summary>
    /// Shows the title, version, copyright and description attributes of this assembly. A
    /// missing attribute leaves its line empty.
    /// </summary>
    public partial class AboutBox1 : Form
    {
        public AboutBox1()
        {
            InitializeComponent();
            string title = Attribute_<AssemblyTitleAttribute>()?.Title;
            this.Text = "About " + title;
            this.labelProductName.Text = title;
            this.labelVersion.Text = "Version " + Assembly.GetExecutingAssembly().GetName().Version;
            this.labelCopyright.Text = Attribute_<AssemblyCopyrightAttribute>()?.Copyright;
            this.textBoxDescription.Text = Attribute_<AssemblyDescriptionAttribute>()?.Description;
        }

        private static T Attribute_<T>() where T : Attribute
        {
            return (T)Attribute.GetCustomAttribute(Assembly.GetExecutingAssembly(), typeof(T));
        }
    }
}
