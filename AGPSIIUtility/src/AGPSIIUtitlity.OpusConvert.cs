/*
 * Finds every .wav file under a chosen folder and, on a BackgroundWorker, converts each one in two
 * steps: convert_to_mono_wave writes a shared temporary wave file, then opusenc.exe turns that
 * file into an .opus file under a second chosen folder. The button handler builds the worker and
 * wires its progress and completion handlers to the status bar and progress bar. Controls are
 * re-enabled when the worker finishes, or straight away when no files are found or the destination
 * dialog is cancelled. Two checkbox handlers keep the location options mutually exclusive and load
 * preset timing values. Dispose releases the designer components.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using System.Collections.Generic; // for List<>

using AGPSII;

namespace AGPSIIUtility
{
  /// <summary>
  /// Summary description for AGPSIIUtitlity.
  /// </summary>
  public partial class AGPSIIUtitlity : System.Windows.Forms.Form
  {
    private void buttonOpusConvert_Click(object sender, EventArgs e)
    {
      toolStripProgressBar1.Value = toolStripProgressBar1.Minimum;

      FolderBrowserDialog fbdg = new FolderBrowserDialog();
      fbdg.Description = "select the path containing .wav audio files";
      if (fbdg.ShowDialog() == DialogResult.OK)
      {
        // Controls are disabled only after a source folder is chosen. Every later branch either
        // re-enables them itself or leaves that to the worker's completion handler.
        DisableUtilityControls();

        String folderName = fbdg.SelectedPath;
        String filename = String.Empty;
        String dest_path = String.Empty;
        String destfoldername = String.Empty;
        DirectoryInfo d = new DirectoryInfo(folderName);
        // The search recurses, so .wav files in nested subfolders are gathered too.
        FileInfo[] Files = d.GetFiles("*.wav", SearchOption.AllDirectories);

        if (Files.Length > 0)
        {
          FolderBrowserDialog fbdg1 = new FolderBrowserDialog();
          fbdg1.Description = "select the destination to save .opus audio files";
          if (fbdg1.ShowDialog() == DialogResult.OK)
          {
            destfoldername = fbdg1.SelectedPath;
            List<FileInfo> fileInfoL = new List<FileInfo>();
            fileInfoL.Clear();
            foreach (FileInfo file in Files)
            {
              fileInfoL.Add(file);
            }
            // bgw_g is a form field, so each click replaces the worker it refers to.
            bgw_g = null;
            bgw_g = new BackgroundWorker();
            bgw_g.WorkerReportsProgress = true;
            bgw_g.WorkerSupportsCancellation = true;
            bgw_g.DoWork += delegate (object _s, DoWorkEventArgs args)
            {
              string tmpwavfile = "tmp.wav";
              Int32 result_c = -2;
              int done = 0;
              // The list comes from args.Argument, which is the fileInfoL passed to
              // RunWorkerAsync.
              foreach (FileInfo item in (List<FileInfo>)(args.Argument))
              {
                // The status label belongs to the UI thread, so this loop, running on the worker
                // thread, sets it through Invoke.
                MethodInvoker invoker1 = () => { toolStripStatusLabelStatus.Text = "Converting " + item.Name; };
                if (this.InvokeRequired)
                  this.Invoke(invoker1);

                Boolean normalize = true;
                // Names starting with "Tone" are passed with normalize false; all others with true.
                if (item.Name.StartsWith("Tone", StringComparison.CurrentCultureIgnoreCase) == true)
                  normalize = false;

                // A checked size box gives 8; otherwise it gives 16.
                int sampleSize = (checkBoxAudioFileSize.Checked == true) ? 8 : 16;

                filename = item.FullName;
                DirectoryInfo dirInfo = new DirectoryInfo(item.DirectoryName);
                // Only the file's immediate parent folder name is kept. For example, src\a\b\x.wav
                // goes to dest\b\x.opus, so source folders with the same name map to one
                // destination folder.
                String destDirectionName = Path.Combine(destfoldername, dirInfo.Name);
                if (Directory.Exists(destDirectionName) == false)
                  Directory.CreateDirectory(destDirectionName);
                dest_path = Path.Combine(destDirectionName, Path.ChangeExtension(item.Name, ".opus"));
                if (item.Name.EndsWith(".wav", StringComparison.CurrentCultureIgnoreCase))
                {
                  // The result is reset to -2 so that when the first step throws and is caught,
                  // the value stays non-zero and the opus step is skipped.
                  result_c = -2;
                  try
                  {
                    result_c = convert_to_mono_wave(filename, tmpwavfile, sampleSize, 16000, normalize, 100);
                  }
                  catch (InvalidOperationException ex)
                  {
                    MessageBox.Show("Error converting audio file:\n\n" + ex.Message);
                  }
                  // Encoding runs only when the first step returns zero.
                  if (result_c == 0)
                  {
                    try
                    {
                      result_c = convert_wave_to_opus(tmpwavfile, dest_path);
                    }
                    catch (InvalidOperationException ex)
                    {
                      MessageBox.Show("Error converting audio file:\n\n" + ex.Message);
                    }
                  }
                }
                // tmp.wav is a relative path shared by every file and is removed after each one,
                // whether or not conversion succeeded.
                if (File.Exists(tmpwavfile))
                  File.Delete(tmpwavfile);
                // Integer division gives the percentage. For example, 3 files report 33, 66 and
                // then 100.
                bgw_g.ReportProgress(++done * 100 / ((List<FileInfo>)(args.Argument)).Count);
              }
            };
            bgw_g.ProgressChanged += delegate (object _s, ProgressChangedEventArgs args)
            {
              toolStripProgressBar1.Value = args.ProgressPercentage;
              Progress.Text = "Progress:" + args.ProgressPercentage.ToString() + "%";
            };
            bgw_g.RunWorkerCompleted += delegate (object s, RunWorkerCompletedEventArgs args)
            {
              // Error holds only exceptions that escaped DoWork, such as a failed directory
              // creation. Conversion failures of type InvalidOperationException are caught inside
              // the loop and never reach here.
              if (args.Error != null)
              {
                MessageBox.Show("Error converting all files:\n\n" + args.Error.ToString());
              }
              toolStripStatusLabelStatus.Text = "Converting AUDIOS DONE";
              toolStripProgressBar1.Value = toolStripProgressBar1.Minimum;
              Progress.Text = "Progress:";
              EnableUtilityControls();
            };
            bgw_g.RunWorkerAsync(fileInfoL);
          }
          else
          {
            toolStripProgressBar1.Value = toolStripProgressBar1.Minimum;
            Progress.Text = "Progress:";
            EnableUtilityControls();
          }
        }
        else
        {
          MessageBox.Show("No .wav files found in the selected folder.\n");
          toolStripProgressBar1.Value = toolStripProgressBar1.Minimum;
          Progress.Text = "Progress:";
          EnableUtilityControls();
        }
      }
    }

    /// <summary>
    /// Runs opus\opusenc.exe, resolved against the working directory, with a bitrate of 16 and both
    /// paths quoted so spaces survive. Any non-zero exit throws, so the value returned is always 0.
    /// </summary>
    private Int32 convert_wave_to_opus(string source_filename, string out_filename)
    {
      string inFile = ("\"" + source_filename + "\"");
      string kBps = ("--bitrate " + 16.ToString() + " ");
      string outFile = " \"" + out_filename + "\"";

      ProcessStartInfo cmdStartInfo = new ProcessStartInfo("opus\\opusenc.exe", kBps + inFile + outFile);
      cmdStartInfo.RedirectStandardError = true;
      cmdStartInfo.RedirectStandardOutput = true;
      cmdStartInfo.UseShellExecute = false;
      cmdStartInfo.CreateNoWindow = true;

      using (Process cmdProcess = Process.Start(cmdStartInfo))
      {
        // Standard output is read asynchronously and discarded while standard error is read
        // synchronously, so neither pipe can fill and stall the encoder.
        cmdProcess.OutputDataReceived += (s, a) => { };
        cmdProcess.BeginOutputReadLine();
        // ReadToEnd blocks until the encoder closes standard error. The collected text is then
        // added to the exception message.
        string err_str = cmdProcess.StandardError.ReadToEnd();
        cmdProcess.WaitForExit();
        var opus_ret = cmdProcess.ExitCode;
        if (cmdProcess.ExitCode != 0)
        {
          throw new InvalidOperationException(
              "opusenc returned with status code: " + cmdProcess.ExitCode + "\n\n" + err_str);
        }
        return opus_ret;
      }
    }

    /// <summary>
    /// Checking this box clears the other box and loads 150/300/400. Unchecking it restores
    /// 150/50/200.
    /// </summary>
    private void locationBox1_CheckedChanged(object sender, EventArgs e)
    {
      if (locationBox1.Checked == true)
      {
        // Clearing the other box raises its own handler, which writes the defaults. The
        // assignments that follow then overwrite those defaults.
        locationBox2.Checked = false;
        numericUpDownMinClosure.Value = 150;
        numericUpDownMinSyncTime.Value = 300;
        numericUpDownMaxSyncTime.Value = 400;
      }
      else
      {
        numericUpDownMinClosure.Value = 150;
        numericUpDownMinSyncTime.Value = 50;
        numericUpDownMaxSyncTime.Value = 200;
      }
    }

    /// <summary>
    /// Mirrors the first location handler, with the preset 350/100/200.
    /// </summary>
    private void locationBox2_CheckedChanged(object sender, EventArgs e)
    {
      if (locationBox2.Checked == true)
      {
        locationBox1.Checked = false;
        numericUpDownMinClosure.Value = 350;
        numericUpDownMinSyncTime.Value = 100;
        numericUpDownMaxSyncTime.Value = 200;
      }
      else
      {
        numericUpDownMinClosure.Value = 150;
        numericUpDownMinSyncTime.Value = 50;
        numericUpDownMaxSyncTime.Value = 200;
      }
    }

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose( bool disposing )
    {
      // components holds designer-created resources and can be null, so it is disposed only on an
      // explicit Dispose when it exists.
      if( disposing && (components != null) )
      {
        components.Dispose();
      }
      base.Dispose( disposing );
    }
  }
}
