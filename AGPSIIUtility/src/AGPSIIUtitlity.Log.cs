using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace AGPSIIUtility
{
    public partial class AGPSIIUtitlity : Form
    {
        /// <summary>
        /// Reads the counters saved by SaveLog, one "name=value" line each, over the defaults the
        /// constructor put in log_data_. A missing file keeps the defaults.
        /// </summary>
        private void LoadLog()
        {
            if (!File.Exists(log_data_file_))
                return;
            foreach (string line in File.ReadAllLines(log_data_file_))
            {
                string[] parts = line.Split('=');
                int value;
                if (parts.Length == 2 && int.TryParse(parts[1], out value))
                    log_data_[parts[0]] = value;
            }
        }

        //! Writes every counter to log_data_file_, replacing what was there.
        private void SaveLog()
        {
            lock (log_data_)
            {
                File.WriteAllLines(log_data_file_, log_data_.Select(d => d.Key + "=" + d.Value));
            }
        }

        private void Log(string msg)
        {
            Log(msg, null);
        }

        //! Appends a time-stamped line to log_file_, and to output when one is given.
        private void Log(string msg, TextBoxBase output)
        {
            string line = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + msg;
            lock (log_data_)
            {
                File.AppendAllText(log_file_, line + Environment.NewLine);
            }
            if (output != null)
                output.AppendText(line + Environment.NewLine);
        }

        //! Logs the counters as one line.
        private void LogDisplayData(TextBoxBase output)
        {
            string counters;
            lock (log_data_)
            {
                counters = string.Join(", ", log_data_.Select(d => d.Key + ": " + d.Value));
            }
            Log(counters, output);
        }

        //! The save timer: logs the counters and saves them.
        private void onLogTimedEvent(object source, System.Timers.ElapsedEventArgs e)
        {
            LogDisplayData(null);
            SaveLog();
        }
    }
}
