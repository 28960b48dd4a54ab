using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace AGPSIIUtility
{
    /// <summary>
    /// Makes a countdown file from a WAV file. The station gets the countdown file unconverted,
    /// so it is converted here as the other messages are before upload (mono, 16 kHz, 8 or 16
    /// bits) and kept as &lt;name&gt;.advcount in the countdown folder.
    /// </summary>
    public partial class AudioEdit : Form
    {
        public AudioEdit()
        {
            InitializeComponent();
        }

        private void buttonBrowse_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.InitialDirectory = AppDomain.CurrentDomain.BaseDirectory;
            openFileDialog.Filter = "WAV Audio File|*.wav";
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                textBoxSource.Text = openFileDialog.FileName;
                textBoxName.Text = Path.GetFileNameWithoutExtension(openFileDialog.FileName);
            }
        }

        private void buttonMake_Click(object sender, EventArgs e)
        {
            const string tmpFilename = "tmp_cntdwn.wav";
            // 8-bit WAV samples are unsigned, 16-bit ones signed.
            string arguments = "\"" + textBoxSource.Text + "\" -e " + (checkBox8Bit.Checked ? "unsigned-integer -b 8" : "signed-integer -b 16") + " -r 16000 -D " + tmpFilename + " remix 1";
            var pStartInfo = new ProcessStartInfo("sox\\sox.exe", arguments)
            {
                RedirectStandardError = true,
                UseShellExecute = false,
                CreateNoWindow = true
            };
            Process p = Process.Start(pStartInfo);
            string errorMessage = p.StandardError.ReadToEnd();
            p.WaitForExit();
            if (p.ExitCode != 0)
            {
                MessageBox.Show("Error converting audio file:\n\n" + errorMessage);
                return;
            }
            // The folder comboBoxCountdown lists (DIRECTORY_MESSAGE_COUNTDOWN).
            File.Copy(tmpFilename, Path.Combine("Audio Files\\Countdown", textBoxName.Text + ".advcount"), true);
            File.Delete(tmpFilename);
            Close();
        }
    }
}
