/*
 * Event handlers for the station-settings part of the main form, each turning a button, checkbox
 * or slider action into calls on the shared agps_ station object and then updating controls with
 * the result. Most handlers that talk to the station follow one pattern: they disable the whole
 * form, make the station call inside a new BackgroundWorker's DoWork, and restore the form in
 * RunWorkerCompleted, where an exception from DoWork arrives as args.Error and is shown in a
 * message box. The log viewer downloads four station files one after another through a single
 * reused MemoryStream and writes them into one CSV. The other handlers keep a checkbox group
 * exclusive, fill preset values from a slider, store a password with Windows data protection, and
 * open help documents named in button tags.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace AGPSIIUtility {

public partial class AGPSIIUtitlity : Form {
    /// <summary>
    /// Sends the password typed in textBoxSetPassword to the station on a worker thread, then
    /// reports the result and updates the remembered-password file. The form stays disabled from
    /// the first line until the last step of the completion handler, so a second click or another
    /// station command cannot start while this one runs.
    /// </summary>
    private void buttonSetPassword_Click(object sender, EventArgs e) {
        Enabled = false;
        BackgroundWorker set_pw_bgw = new BackgroundWorker();
        // DoWork runs on a pool thread, and its Result is the bool from SetPassword, which the
        // completion handler casts back. The text is passed in through RunWorkerAsync rather than
        // read from the control here, because controls belong to the UI thread.
        set_pw_bgw.DoWork += (_, args) => { // args is DoWorkEventArgs
            if (args.Argument != null) {
                args.Result = agps_.SetPassword(args.Argument.ToString());
            }
        };
        // RunWorkerCompleted runs back on the UI thread, so it can touch controls. An exception
        // thrown by SetPassword arrives as args.Error, and reading args.Result in that case would
        // rethrow it, so Error is checked first.
        set_pw_bgw.RunWorkerCompleted += (_, args) => { // args is RunWorkerCompletedEventArgs
            if (args.Error != null)
            {
                MessageBox.Show("Error Setting Station Password:\n\n" + args.Error.ToString());
            }
            else if ((bool)args.Result)
            {
                MessageBox.Show("Password Set!");
            }
            else
            {
                // The rejected text is cleared before the remember step below reads
                // textBoxSetPassword.Text.
                textBoxSetPassword.Clear();
                MessageBox.Show("Bad Password!\n\nPassword must be 1-16 characters containing A-Z, a-z, and 0-9 only.");
            }

            // The remember step runs whatever the outcome above. When the box is ticked, the
            // current text is stored only if CheckPassword accepts it. When it is unticked, any
            // stored file is removed. File.Delete does not throw when the file is absent, so
            // unticking without a saved password just does nothing.
            if (checkBoxRemeberPassword.Checked)
            {
                string pw = textBoxSetPassword.Text;
                if (agps_.CheckPassword(pw))
                {
                    StreamWriter sw = new StreamWriter(password_file_);
                    // The stored form is the UTF-8 bytes encrypted with DPAPI under the
                    // CurrentUser scope, so only the same Windows user account can decrypt them,
                    // written as one Base64 line. No extra entropy is given, so reading it back
                    // needs ProtectedData.Unprotect with null entropy and the same scope.
                    sw.WriteLine(Convert.ToBase64String(ProtectedData.Protect(Encoding.UTF8.GetBytes(pw), null, DataProtectionScope.CurrentUser)));
                    sw.Close();
                }
            }
            else
            {
                File.Delete(password_file_);
            }
            Enabled = true;

        };
        set_pw_bgw.RunWorkerAsync(textBoxSetPassword.Text);
    }
    /// <summary>
    /// Ticking the box saves the current password at once, in the same Base64 DPAPI format the
    /// set-password handler uses. An invalid password clears the box and warns instead of saving.
    /// The checkbox stays ticked in that case, so a later successful set through
    /// buttonSetPassword_Click will save the password. Unticking deletes the stored file.
    /// </summary>
    private void checkBoxRemeberPassword_CheckedChanged(object sender, EventArgs e) {
        if (checkBoxRemeberPassword.Checked) {
            string pw = textBoxSetPassword.Text;
            if (agps_.CheckPassword(pw)) {
                StreamWriter sw = new StreamWriter(password_file_);
                sw.WriteLine(Convert.ToBase64String(ProtectedData.Protect(Encoding.UTF8.GetBytes(pw), null, DataProtectionScope.CurrentUser)));
                sw.Close();
            } else {
                textBoxSetPassword.Clear();
                MessageBox.Show("Bad Password!\n\nPassword must be 1-16 characters containing A-Z, a-z, and 0-9 only.");
            }
        } else {
            File.Delete(password_file_);
        }
    }
    /// <summary>
    /// Enter in the password box works as a shortcut. It clicks Set Password when agps_ reports a
    /// connection and clicks Connect otherwise, so both actions run through the buttons' own click
    /// handlers.
    /// </summary>
    private void textBoxSetPassword_KeyPress(object sender, KeyPressEventArgs e) {
        // if user hits Enter
        if (e.KeyChar == (char)Keys.Enter) {
            if (agps_.is_connected) {// and connected
                buttonSetPassword.PerformClick();
            } else {// else connect
                buttonConnect.PerformClick();
            }
        }
    }
    /// <summary>
    /// Sets the station clock to the PC's local time. DateTime.Now is read inside DoWork just
    /// before SetTime, so the time sent is taken after the worker starts, not at the moment of the
    /// click.
    /// </summary>
    private void buttonSetTime_Click(object sender, EventArgs e) {
        Enabled = false;
        toolStripProgressBar1.Value = toolStripProgressBar1.Minimum;
        BackgroundWorker bgw = new BackgroundWorker();
        bgw.WorkerReportsProgress = true;
        bgw.DoWork += (_, arg) => { // arg is DoWorkEventArgs
            agps_.SetTime(DateTime.Now);
            // for 1 second; report progress every 10 ms
            for (var i = 0; i <= 100; i++) {
                // After SetTime returns, the loop makes 101 reports, 0 through 100, with a 10 ms
                // sleep before each. The bar therefore fills over roughly one second no matter how
                // long SetTime itself took, so it shows a fixed delay, not the command's progress.
                Thread.Sleep(10);
                bgw.ReportProgress(i);
            }
        };
        // ProgressChanged is raised on the UI thread, which is why the bar and labels can be
        // updated here. ReportProgress works only because WorkerReportsProgress was set to true
        // above; otherwise it throws InvalidOperationException.
        bgw.ProgressChanged += (_, args) => {
            toolStripProgressBar1.Value = args.ProgressPercentage;
            toolStripStatusLabelStatus.Text = "Setting station time to current time. . . ,";
            Progress.Text = "Progress:" + args.ProgressPercentage.ToString() + "%";
        };
        // Runs after both success and failure. In either case the form is re-enabled and the bar,
        // status and progress labels are reset.
        bgw.RunWorkerCompleted += (_, args) => {
            if (args.Error != null)
            {
                MessageBox.Show("Error setting time:\n\n" + args.Error.ToString());
            }
            Enabled = true;
            toolStripProgressBar1.Value = toolStripProgressBar1.Minimum;
            toolStripStatusLabelStatus.Text = "DONE";
            Progress.Text = "Progress:";
        };
        bgw.RunWorkerAsync();
    }
    /// <summary>
    /// Reads the station clock in the background and copies it into both pickers, followed by the
    /// same one-second progress loop. The result is stored before the loop starts, so it reaches
    /// RunWorkerCompleted as args.Result.
    /// </summary>
    private void buttonGetTime_Click(object sender, EventArgs e) {
        this.Enabled = false;
        BackgroundWorker gettimeworker = new BackgroundWorker();
        gettimeworker.WorkerReportsProgress = true;
        gettimeworker.DoWork += (_, args) => { // args is DoWorkEventArgs
            args.Result = agps_.GetTime();
            for (int i = 0; i <= 100; i++)
            {
                System.Threading.Thread.Sleep(10);
                gettimeworker.ReportProgress(i);
            }
        };
        gettimeworker.ProgressChanged += (_, args) =>
        {
            toolStripProgressBar1.Value = args.ProgressPercentage;
            toolStripStatusLabelStatus.Text = "Fetching station time. . . ,";
            Progress.Text = "Progress:" + args.ProgressPercentage.ToString() + "%";
        };
        gettimeworker.RunWorkerCompleted += (_, args) =>
        {
            if (args.Error != null) {
                MessageBox.Show("Error reading time:\n\n" + args.Error.ToString());
            }
            else {
                // Both pickers receive the same full value. buttonSetTimeMan_Click later uses only
                // the date part of one and the time-of-day part of the other.
                dateTimePickerTime.Value = (DateTime)args.Result;
                dateTimePickerDate.Value = (DateTime)args.Result;
            }
            Enabled = true;
            toolStripProgressBar1.Value = toolStripProgressBar1.Minimum;
            toolStripStatusLabelStatus.Text = "DONE";
            Progress.Text = "Progress:";
        };
        gettimeworker.RunWorkerAsync();
    }

    /// <summary>
    /// Compares station time with PC time directly on the UI thread, without a worker, so an
    /// exception from GetTime propagates out of this click handler. GetTime is called first, so
    /// Time1 holds the PC time taken just after the station replied.
    /// </summary>
    private void buttonTimeTest_Click(object sender, EventArgs e) {
        Enabled = false;
        Time2.Value = agps_.GetTime();
        Time1.Value = DateTime.Now;
        Enabled = true;
    }
    /// <summary>
    /// Sends a time chosen by the user. The date comes from dateTimePickerDate with its time set to
    /// midnight, and the time of day comes from dateTimePickerTime with its date ignored. For
    /// example, a date picker holding some day at 09:00 and a time picker holding another day at
    /// 14:30:15 give the first day at 14:30:15. The value is built on the UI thread and handed to
    /// the worker through RunWorkerAsync.
    /// </summary>
    private void buttonSetTimeMan_Click(object sender, EventArgs e) {
        Enabled = false;
        //the combination of the date and time of day set in the individual pickers
        DateTime newtime =  dateTimePickerDate.Value.Date + dateTimePickerTime.Value.TimeOfDay;
        toolStripProgressBar1.Value = toolStripProgressBar1.Minimum;
        BackgroundWorker bgw = new BackgroundWorker();
        bgw.WorkerReportsProgress = true;
        bgw.DoWork += (_, args) => { // args is DoWorkEventArgs
            // The argument is the boxed DateTime passed to RunWorkerAsync(newtime), so this cast
            // matches. The loop after it is the same fixed one-second delay.
            agps_.SetTime((DateTime)args.Argument);
                // for 1 second; report progress every 10 ms
                for (var i = 0; i <= 100; i++) {
                    System.Threading.Thread.Sleep(10);
                    bgw.ReportProgress(i);
                }
        };
        bgw.ProgressChanged += (_, args) => {
            toolStripProgressBar1.Value = args.ProgressPercentage;
            toolStripStatusLabelStatus.Text = "Setting station time . . . ,";
            Progress.Text = "Progress:" + args.ProgressPercentage.ToString() + "%";
        };
        bgw.RunWorkerCompleted += (_, args) => {
            if (args.Error != null)
            {
                MessageBox.Show("Error setting time:\n\n" + args.Error.ToString());
            }
            Enabled = true;
            toolStripProgressBar1.Value = toolStripProgressBar1.Minimum;
            toolStripStatusLabelStatus.Text = "DONE";
            Progress.Text = "Progress:";
        };
        bgw.RunWorkerAsync(newtime);
    }
    /// <summary>
    /// Switches the three station-info text boxes between editable and read-only each time the
    /// checkbox changes, following its state.
    /// </summary>
    private void checkBoxEditStationInfo_CheckedChanged(object sender, EventArgs e) {
        if (checkBoxEditStationInfo.Checked) {
            textBoxLocation.ReadOnly = false;
            textBoxIntersection.ReadOnly = false;
            textBoxCCNum.ReadOnly = false;
        } else {
            textBoxLocation.ReadOnly = true;
            textBoxIntersection.ReadOnly = true;
            textBoxCCNum.ReadOnly = true;
        }
    }
    /// <summary>
    /// Fills the IR on-time, off-time and delay inputs from a preset table indexed by
    /// IRSensitivityBar, whatever the sender is. Levels 1 to 11 keep the delay at 100 and raise the
    /// times; only level 12 uses delay 120. For example, level 4 sets on-time 8 and off-time 10,
    /// and level 9 sets 20 and 40. Any value outside 1 to 12 falls to the default, which equals
    /// level 1. Setting NumericUpDown.Value outside its Minimum to Maximum range throws
    /// ArgumentOutOfRangeException, so each control's range must admit every value in this table.
    /// </summary>
    private void trackBar1_Scroll(object sender, EventArgs e) {
        switch (IRSensitivityBar.Value) {
            case 1:
                IRontime.Value = 2;
                IRofftime.Value = 4;
                numericUpDownDelay.Value = 100;
                break;
            case 2:
                IRontime.Value = 3;
                IRofftime.Value = 5;
                numericUpDownDelay.Value = 100;
                break;
            case 3:
                IRontime.Value = 5;
                IRofftime.Value = 7;
                numericUpDownDelay.Value = 100;
                break;
            case 4:
                IRontime.Value = 8;
                IRofftime.Value =10;
                numericUpDownDelay.Value = 100;
                break;
            case 5:
                IRontime.Value = 10;
                IRofftime.Value =12;
                numericUpDownDelay.Value = 100;
                break;
            case 6:
                IRontime.Value = 12;
                IRofftime.Value =14;
                numericUpDownDelay.Value = 100;
                break;
            case 7:
                IRontime.Value = 16;
                IRofftime.Value =18;
                numericUpDownDelay.Value = 100;
                break;
            case 8:
                IRontime.Value = 20;
                IRofftime.Value =30;
                numericUpDownDelay.Value = 100;
                break;
            case 9:
                IRontime.Value = 20;
                IRofftime.Value =40;
                numericUpDownDelay.Value = 100;
                break;
            case 10:
                IRontime.Value = 20;
                IRofftime.Value =50;
                numericUpDownDelay.Value = 100;
                break;
            case 11:
                IRontime.Value = 20;
                IRofftime.Value =60;
                numericUpDownDelay.Value = 100;
                break;
            case 12:
                IRontime.Value = 20;
                IRofftime.Value =80;
                numericUpDownDelay.Value = 120;
                break;
            default:
                IRontime.Value = 2;
                IRofftime.Value =4;
                numericUpDownDelay.Value = 100;
                break;
        }
    }
    /// <summary>
    /// detect1, detect2 and detect3 act as a mutually exclusive group: checking one unchecks the
    /// other two. Unchecking raises their CheckedChanged handlers too, but those act only when
    /// their own box becomes checked, so there is no loop. While isfromloadconfig is true the
    /// offset and slope presets are skipped, so values just loaded from a configuration are not
    /// overwritten when the loader ticks a box.
    /// </summary>
    private void detect1_CheckedChanged(object sender, EventArgs e) {
        if (detect1.Checked) {
            if (!isfromloadconfig) {
                // This preset depends on the mode. Combo index 4 gives offset 10, and any other
                // index, including -1 for no selection, gives 8. Slope is 15000 either way.
                if (comboBoxMode.SelectedIndex == 4) {
                    numericUpDownoffset.Value = 10;
                } else {
                    numericUpDownoffset.Value = 8;
                }
                numericUpDownslope.Value = 15000;
            }
            detect2.Checked = false;
            detect3.Checked = false;
        }
    }
    /// <summary>
    /// Second preset: offset 30 and slope 11000, applied only outside configuration loading, with
    /// the same exclusivity as the first.
    /// </summary>
    private void detect2_CheckedChanged(object sender, EventArgs e) {
        if (detect2.Checked) {
            if (!isfromloadconfig) {
                numericUpDownoffset.Value = 30;
                numericUpDownslope.Value = 11000;
            }
            detect1.Checked = false;
            detect3.Checked = false;
        }
    }
    /// <summary>
    /// Third preset: offset 60 and slope 10000, with the same exclusivity and loading rule as the
    /// first.
    /// </summary>
    private void detect3_CheckedChanged(object sender, EventArgs e) {
        if (detect3.Checked) {
            if (!isfromloadconfig) {
                numericUpDownoffset.Value = 60;
                numericUpDownslope.Value = 10000;
            }
            detect1.Checked = false;
            detect2.Checked = false;
        }
    }
    /// <summary>
    /// Sends "rset hp " followed by the text of textBoxhp exactly as typed, and shows the station's
    /// reply in the status bar. If the argument were null, Result would stay null, and the
    /// completion handler would only re-enable the form.
    /// </summary>
    private void buttonHP_Click(object sender, EventArgs e) {
        Enabled = false;
        BackgroundWorker set_hp_bgw = new BackgroundWorker();
        set_hp_bgw.DoWork += (_, args) => { // args is DoWorkEventArgs
            if (args.Argument != null) {
                args.Result = agps_.SendCmd("rset hp " + args.Argument.ToString());
            }
        };
        set_hp_bgw.RunWorkerCompleted += (_, args) =>
        { // args is RunWorkerCompletedEventArgs
            if (args.Error != null)
            {
                MessageBox.Show("Error sending command:\n\n" + args.Error.ToString());
            } else if (args.Result != null) {
                //OK \n or Err:
                toolStripStatusLabelStatus.Text = args.Result.ToString();
            }
            Enabled = true;
        };
        set_hp_bgw.RunWorkerAsync(textBoxhp.Text);
    }
    /// <summary>
    /// Same pattern as the hp handler, but sends "rset id " followed by the text of textBoxID.
    /// </summary>
    private void buttonID_Click(object sender, EventArgs e) {
        Enabled = false;
        BackgroundWorker set_id_bgw = new BackgroundWorker();
        set_id_bgw.DoWork += (_, args) => { // args is DoWorkEventArgs
            if (args.Argument != null)
            {
                args.Result = agps_.SendCmd("rset id " + args.Argument.ToString());
            }
        };
        set_id_bgw.RunWorkerCompleted += (_, args) =>
        { // args is RunWorkerCompletedEventArgs
            if (args.Error != null)
            {
                MessageBox.Show("Error sending command:\n\n" + args.Error.ToString());
            } else if (args.Result != null){
                //OK \n or Err:
                toolStripStatusLabelStatus.Text = args.Result.ToString();
            }
            Enabled = true;
        };
        set_id_bgw.RunWorkerAsync(textBoxID.Text);
    }
    /// <summary>
    /// Sends the fixed command "rset wr" with no value and shows the reply in the status bar, so
    /// nothing is passed to RunWorkerAsync.
    /// </summary>
    private void buttonWR_Click(object sender, EventArgs e) {
        Enabled = false;
        BackgroundWorker set_wr_bgw = new BackgroundWorker();
        set_wr_bgw.DoWork += (_, args) => { // args is DoWorkEventArgs
            args.Result = agps_.SendCmd("rset wr");
        };
        set_wr_bgw.RunWorkerCompleted += (_, args) =>
        { // args is RunWorkerCompletedEventArgs
            if (args.Error != null)
            {
                MessageBox.Show("Error sending command:\n\n" + args.Error.ToString());
            }
            else if (args.Result != null)
            {
                //OK \n or Err:
                toolStripStatusLabelStatus.Text = args.Result.ToString();
            }
            Enabled = true;
        };
        set_wr_bgw.RunWorkerAsync();
    }
    /// <summary>
    /// Reads the current hp value by sending "rset hp" with no argument. Only the first line of the
    /// reply is parsed: it is cut at the first newline and split on spaces, and when the first
    /// token is exactly "OK" the second token goes into textBoxhp. For example, a reply beginning
    /// "OK 25\n" puts 25 in the box. The Substring and index steps assume the reply contains a
    /// newline and, after OK, a second token. The full reply is shown in the status bar either way.
    /// </summary>
    private void buttonreadhp_Click(object sender, EventArgs e) {
        Enabled = false;
        BackgroundWorker read_hp_bgw = new BackgroundWorker();
        read_hp_bgw.DoWork += (_, args) => { // args is DoWorkEventArgs
             args.Result = agps_.SendCmd("rset hp");
        };
        read_hp_bgw.RunWorkerCompleted += (_, args) => { // args is RunWorkerCompletedEventArgs
            if (args.Error != null)
            {
                MessageBox.Show("Error sending command:\n\n" + args.Error.ToString());
            }
            else if (args.Result != null)
            {
                //first line OK or Ok, second line key value
                string[] splitresult = args.Result.ToString().Substring(0, args.Result.ToString().IndexOf("\n")).Split(' ');
                // The comparison is case-sensitive, so a first line starting with "Ok" leaves the
                // box unchanged but is still shown in the status bar.
                if (splitresult[0] == "OK")
                {
                    textBoxhp.Text = splitresult[1];
                }
                toolStripStatusLabelStatus.Text = args.Result.ToString();

            }
            Enabled = true;
        };
        read_hp_bgw.RunWorkerAsync();
    }
    /// <summary>
    /// Mirror of the hp read for "rset id": the second token of an "OK" first line is written into
    /// textBoxID.
    /// </summary>
    private void buttonreadid_Click(object sender, EventArgs e) {
        Enabled = false;
        BackgroundWorker read_id_bgw = new BackgroundWorker();
        read_id_bgw.DoWork += (_, args) => { // args is DoWorkEventArgs
            args.Result = agps_.SendCmd("rset id");
        };
        read_id_bgw.RunWorkerCompleted += (_, args) => { // args is RunWorkerCompletedEventArgs
            if (args.Error != null)
            {
                MessageBox.Show("Error sending command:\n\n" + args.Error.ToString());
            }
            else if (args.Result != null)
            {
                //first line OK or Ok, second line key value
                string[] splitresult = args.Result.ToString().Substring(0, args.Result.ToString().IndexOf("\n")).Split(' ');
                if (splitresult[0] == "OK")
                {
                    textBoxID.Text = splitresult[1];
                }
                toolStripStatusLabelStatus.Text = args.Result.ToString();

            }
            Enabled = true;
        };
        read_id_bgw.RunWorkerAsync();
    }
    /// <summary>
    /// Changes the station's serial speed to the item chosen in comboBoxSetStationSpeed. The item
    /// is turned into a string on the UI thread and parsed with int.Parse inside DoWork, so a
    /// non-numeric item arrives as args.Error holding a FormatException instead of throwing from
    /// the click handler.
    /// </summary>
    private void buttonSetStationSpeed_Click(object sender, EventArgs e) {
        Enabled = false;
        BackgroundWorker setspeedworker = new BackgroundWorker();
        setspeedworker.DoWork += (_, args) =>
        { // args is DoWorkEventArgs
            agps_.SetUSBSpeed(int.Parse((String)args.Argument));
        };
        setspeedworker.RunWorkerCompleted += (_, args) =>
        { // args is RunWorkerCompletedEventArgs
            if (args.Error != null) {
                MessageBox.Show("Error setting station COM speed:\n\n" + args.Error.ToString());
            }
            Enabled = true;
        };
        setspeedworker.RunWorkerAsync(comboBoxSetStationSpeed.SelectedItem.ToString());
    }
    /// <summary>
    /// Refreshes the PC port list every time the combo box is clicked, so ports attached after
    /// start-up appear in it.
    /// </summary>
    private void comboBoxSerialPort_Click(object sender, EventArgs e) {
        UpdatePCCOMPorts();
    }
    /// <summary>
    /// Follows the checkbox state: DisableControls locks the hardware settings panel when it is
    /// unticked, and EnableControlsAndChildren unlocks the panel and its nested controls when it is
    /// ticked.
    /// </summary>
    private void checkBoxEnableHardwareSettings_CheckedChanged_1(object sender, EventArgs e) {
        if (!checkBoxEnableHardwareSettings.Checked) {
            DisableControls(tableLayoutPanelHardwareSettinsControls);
        } else {
            EnableControlsAndChildren(tableLayoutPanelHardwareSettinsControls);
        }
    }
    /// <summary>
    /// Downloads the station's four logs and writes them, decoded, into one CSV the user chooses;
    /// nothing happens if the save dialog is cancelled. A size of 10 is used for any log not found
    /// in the station's directory listing. errorMsg and exit are captured by the worker lambdas.
    /// errorMsg collects one line per missing log and is read by the completion handler after the
    /// worker ends. exit is reused for each log to skip decoding when that log's download failed.
    /// </summary>
    private void buttonViewLog_Click(object sender, EventArgs e) {
        string errorMsg = "";
        bool exit = false;
        int filepermsize = 10;
        int fileperhsize = 10;
        int fileperdsize = 10;
        int fileperssize = 10;
        SaveFileDialog fd = new SaveFileDialog();
        fd.InitialDirectory = AppDomain.CurrentDomain.BaseDirectory;
        fd.RestoreDirectory = true;
        fd.CheckPathExists = true;
        fd.Filter = FILTER_STRING_CSV;
        fd.FileName = "stationLog.csv";
        fd.DefaultExt = "csv";
        fd.AddExtension = true;
        if (fd.ShowDialog() == DialogResult.OK) {
            toolStripStatusLabelStatus.Text = "Getting Station Log";
            Enabled = false;
            toolStripProgressBar1.Value = toolStripProgressBar1.Minimum;
            BackgroundWorker bgw = new BackgroundWorker();
            bgw.WorkerReportsProgress = true;
            bgw.DoWork += (_, arg) => { // arg is DoWorkEventArgs
            // The "ls" reply is split into lines by turning each newline into '*' and splitting on
            // it, and the loop starts at index 5, so the first five lines are skipped. Each
            // remaining line that contains a log file name, matched case-insensitively, is split
            // on '|', and its field 1 is parsed as that file's size, which is later passed to
            // GetFile. For example, a line containing logday.bin with 2048 as its second
            // '|'-separated field sets fileperdsize to 2048. A size field that is not an integer
            // makes int.Parse throw, which ends the worker with args.Error.
            string[] fileinfo = agps_.SendCmd("ls").Replace("\n", "*").Split('*');
                for (int i = 5; i < fileinfo.Length; i++) {
                    if (fileinfo[i].ToLower().Contains("logperm.bin")) {
                        string[] first_line = fileinfo[i].Split('|');
                        filepermsize = int.Parse(first_line[1]);
                    }
                    if (fileinfo[i].ToLower().Contains("loghour.bin")) {
                        string[] second_line = fileinfo[i].Split('|');
                        fileperhsize = int.Parse(second_line[1]);
                    }
                    if (fileinfo[i].ToLower().Contains("logday.bin")) {
                        string[] third_line = fileinfo[i].Split('|');
                        fileperdsize = int.Parse(third_line[1]);
                    }
                    if (fileinfo[i].ToLower().Contains("logsen.bin")) {
                        string[] fourth_line = fileinfo[i].Split('|');
                        fileperssize = int.Parse(fourth_line[1]);
                    }
                }
                // One MemoryStream receives every download in turn. GetFile reports progress
                // through the callback, which forwards it to the bar via ReportProgress. A
                // FileNotFoundException is caught, noted in errorMsg and sets exit, so that
                // section gets a header but no rows. Other exceptions from this first download end
                // the worker with args.Error.
                MemoryStream ms = new MemoryStream();
                try{
                    agps_.GetFile("logperm.bin", ms, (int progress) => {
                        bgw.ReportProgress(progress);
                    }, filepermsize);
                }
                catch (FileNotFoundException){
                    errorMsg += "No permanent log file found\n";
                    exit = true;
                }
                try{
                    // FileMode.Create overwrites an existing file. The StreamWriter is never
                    // disposed itself, so the explicit Flush after each section moves buffered
                    // text into file_stream. The last Flush must stay inside the using block, or
                    // the end of the file would be lost when file_stream closes.
                    using (FileStream file_stream = new FileStream(fd.FileName, FileMode.Create)){
                        StreamWriter sw = new StreamWriter(file_stream);
                        // Fixed explanatory header describing the columns, written before any log
                        // data.
                        sw.WriteLine("This log contains: lifetime totals(Permanent Log); an Hourly Log; and a Daily Log.");
                        sw.WriteLine("The Hourly Log shows the occurances within that hour except for reboots which is a lifetime total.");
                        sw.WriteLine("The Permanent and Daily Logs show lifetime totals.");
                        sw.WriteLine("The Hourly and Daily Logs will wrap back around to zero if they go over 65535.");
                        sw.WriteLine(",Date: Month/Day/Year.");
                        sw.WriteLine(",Hour: The hour of the day in 24 hour format. Midnight = 0.");
                        sw.WriteLine(",Reboots: The number of times the station has booted up.");
                        sw.WriteLine(",Conflicts: The Walk and Don't Walk lights are on at the same time for 350ms.");
                        sw.WriteLine(",PPBPresses: The number of times the button is pressed.");
                        sw.WriteLine(",SyncCalls: The number of times the station was synced to activate with other stations.");
                        sw.WriteLine(",ServicedCalls: The number of times the Walk cycle was activated.");
                        sw.WriteLine(",ShortPress: The number of times the button was held down under the extended press time.");
                        sw.WriteLine(",ExtendedPress: The number of times the button was held down over the extended press time.");
                        sw.WriteLine(",Ext Sense: The number of times the button detects extended IR signal");
                        sw.WriteLine(",Short Sense: The number of times the button detects short IR signal");
                        sw.WriteLine(",Raw Amb: Ambient light sensor values");
                        sw.WriteLine(",Duty Cycle: Duty cycle of the IR led");
                        sw.WriteLine(",Sensor Calls: The number of times the button detects IR hand signals");
                        sw.WriteLine(",UpTimeHours: The number of hours the station has been in normal operation.");
                        sw.WriteLine();
                        sw.WriteLine("Permanent Log:");
                        if (!exit){
                            agps_.DecodeLog_(ms, sw);
                        }
                        sw.Flush();
                        // After decoding, the stream is rewound and truncated to empty, so the
                        // next GetFile writes from offset 0 and the next DecodeLog_ sees only the
                        // new file's bytes.
                        ms.Seek(0, SeekOrigin.Begin);
                        ms.SetLength(0);
                        sw.WriteLine();
                        sw.WriteLine("Hourly Log:");
                        // exit is reset before each download, so a missing earlier log does not
                        // stop this one from being decoded.
                        exit = false;
                        try{
                            agps_.GetFile("loghour.bin", ms, (int progress) => {
                                bgw.ReportProgress(progress);
                            }, fileperhsize);
                        }
                        catch (FileNotFoundException){
                            errorMsg += "No hourly log file found\n";
                            exit = true;
                        }
                        if (!exit){
                            agps_.DecodeLog_(ms, sw);
                        }
                        sw.Flush();
                        ms.Seek(0, SeekOrigin.Begin);
                        ms.SetLength(0);
                        sw.WriteLine();
                        sw.WriteLine("Daily Log:");
                        // Same reset as for the hourly log, before the daily log download.
                        exit = false;
                        try{
                            agps_.GetFile("logday.bin", ms, (int progress) => {
                                bgw.ReportProgress(progress);
                            }, fileperdsize);
                        }
                        catch (FileNotFoundException){
                            errorMsg += "No daily log file found\n";
                            exit = true;
                        }
                        if (!exit){
                            agps_.DecodeLog_(ms, sw);
                        }
                        // Seek back to the beginning so our next GetFile call will put everything back in order
                        sw.Flush();
                        ms.Seek(0, SeekOrigin.Begin);
                        ms.SetLength(0);
                        sw.WriteLine();
                        sw.WriteLine("Sensor Log:");
                        // Same reset again, before the sensor log download.
                        exit = false;
                        try{
                            agps_.GetFile("logsen.bin", ms, (int progress) => {
                                bgw.ReportProgress(progress);
                            }, fileperssize);
                        }
                        catch (FileNotFoundException){
                            errorMsg += "No sensor log file found\n";
                            exit = true;
                        }
                        if (!exit){
                            agps_.DecodeLog_(ms, sw);
                        }
                        // Seek back to the beginning so our next GetFile call will put everything back in order
                        sw.Flush();
                        ms.Seek(0, SeekOrigin.Begin);
                        ms.SetLength(0);
                    }
                }
                catch (IOException){
                    // Any IOException raised inside the file block, such as the CSV being locked
                    // by another program, is caught here and shown from the worker thread. The
                    // worker then completes without args.Error, so the completion handler shows
                    // only errorMsg, if it is non-empty.
                    MessageBox.Show("Problem accessing file!\nIt could be open in another program.");
                }
            };
            bgw.ProgressChanged += (_, args) => {
                toolStripProgressBar1.Value = args.ProgressPercentage;
            };
            bgw.RunWorkerCompleted += (_, args) => { // args is RunWorkerCompletedEventArgs
            // Shows the collected missing-log messages first, then any unhandled exception. In
            // every case it fills the bar to Maximum and re-enables the form, whether or not the
            // CSV was written.
            if (errorMsg.Length > 0){
                MessageBox.Show("Log File Error:\n\n" + errorMsg);
            }
            if (args.Error != null){
                MessageBox.Show("Error getting log:\n\n" + args.Error.ToString());
            }
            Enabled = true;
            toolStripStatusLabelStatus.Text = "Done";
            toolStripProgressBar1.Value = toolStripProgressBar1.Maximum;
            };
            bgw.RunWorkerAsync();
        }
    }
    /// <summary>
    /// Deletes the station's hourly log file in the background. The bar is cleared at the start and
    /// set to Maximum when done, even if DeleteFile threw.
    /// </summary>
    private void buttonDeleteLogHourly_Click(object sender, EventArgs e) {
        BackgroundWorker resetLogWorker = new BackgroundWorker();
        Enabled = false;
        toolStripProgressBar1.Value = toolStripProgressBar1.Minimum;
        resetLogWorker.DoWork += (_, __) => {
            agps_.DeleteFile("loghour.bin");
        };
        resetLogWorker.RunWorkerCompleted += (_, args) => {
            if (args.Error != null)
            {
                MessageBox.Show("Error resetting log:\n\n" + args.Error.ToString());
            }
            Enabled = true;
            toolStripProgressBar1.Value = toolStripProgressBar1.Maximum;
        };
        resetLogWorker.RunWorkerAsync();
    }
    /// <summary>
    /// Same as the hourly reset, but for logday.bin.
    /// </summary>
    private void buttonDeleteLogDaily_Click(object sender, EventArgs e) {
        BackgroundWorker resetLogWorker = new BackgroundWorker();
        Enabled = false;
        toolStripProgressBar1.Value = toolStripProgressBar1.Minimum;
        resetLogWorker.DoWork += (_, __) => {
            agps_.DeleteFile("logday.bin");
        };
        resetLogWorker.RunWorkerCompleted += (_, args) => {
            if (args.Error != null)
            {
                MessageBox.Show("Error resetting log:\n\n" + args.Error.ToString());
            }
            Enabled = true;
            toolStripProgressBar1.Value = toolStripProgressBar1.Maximum;
        };
        resetLogWorker.RunWorkerAsync();
    }
    /// <summary>
    /// Same as the hourly reset, but for logsen.bin.
    /// </summary>
    private void buttonDeleteLogSensor_Click(object sender, EventArgs e) {
        BackgroundWorker resetLogWorker = new BackgroundWorker();
        Enabled = false;
        toolStripProgressBar1.Value = toolStripProgressBar1.Minimum;
        resetLogWorker.DoWork += (_, __) => {
            agps_.DeleteFile("logsen.bin");
        };
        resetLogWorker.RunWorkerCompleted += (_, args) => {
            if (args.Error != null)
            {
                MessageBox.Show("Error resetting log:\n\n" + args.Error.ToString());
            }
            Enabled = true;
            toolStripProgressBar1.Value = toolStripProgressBar1.Maximum;
        };
        resetLogWorker.RunWorkerAsync();
    }
    /// <summary>
    /// Opens the AudioEdit window non-modally with Show, so the main form stays usable beside it.
    /// </summary>
    private void buttonMakeCountFile_Click(object sender, EventArgs e) {
        AudioEdit count_file_from_wav = new AudioEdit();
        count_file_from_wav.Show();
    }


    /// <summary>
    /// Stores a help document's file name in the button's Tag and subscribes the shared opener, so
    /// one handler serves every help button. Calling this twice for the same button subscribes
    /// twice, and each click then opens the document twice.
    /// </summary>
    private void SetupHelpButtons_(Button button, String filename) {
        button.Tag = filename;
        button.Click += OpenDocumentFromTag;
    }
    /// <summary>
    /// Appends the button's Tag to the application's base directory by plain string concatenation
    /// and passes the result to Process.Start. A null or empty Tag does nothing. A missing file, or
    /// any exception from Process.Start, shows a message instead of throwing.
    /// </summary>
    private void OpenDocumentFromTag(object sender, EventArgs e) {
        string path = (string)((Button)sender).Tag;
        if (!String.IsNullOrEmpty(path)) {

            path = AppDomain.CurrentDomain.BaseDirectory +  path;
            if (File.Exists(path)) {
                try {
                    System.Diagnostics.Process.Start(path);
                } catch (Exception) {

                    MessageBox.Show("There was a problem accessing the file.");
                }
            } else {
                MessageBox.Show("File does not exist.");
            }
        }
    }
    /// <summary>
    /// Shows the about box modally; ShowDialog blocks this handler until the box is closed.
    /// </summary>
    private void buttonAboutUtility_Click(object sender, EventArgs e) {
        AboutBox1 about_box = new AboutBox1();
        about_box.ShowDialog();
    }
}
}
