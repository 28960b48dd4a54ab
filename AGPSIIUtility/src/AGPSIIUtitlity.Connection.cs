/*
 * Runs the main form's life cycle and its link to the station. It handles startup layout and
 * hidden tabs, keyboard shortcuts, saving the password and log on close, and switching groups of
 * controls on and off by connection state and hardware profile. It also refreshes COM port lists
 * and runs background jobs that connect, read the configuration from the station, send it back,
 * and save or load it as a file. Each long job uses a BackgroundWorker: DoWork talks to agps_ on a
 * worker thread, and ProgressChanged and RunWorkerCompleted update controls on the UI thread. The
 * handlers share agps_, hw_profile, product_type, isfromloadconfig and resend. SetState_ must run
 * after every connect or disconnect so the buttons match agps_.is_connected.
 */
using System;
using System.Windows.Forms;
using System.Resources;
using System.Data;
using System.Text;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;
using AGPSII;
using AGPSIIProgram;
using AGPSIIUtility.Properties;
using System.Security.Cryptography;



namespace AGPSIIUtility
{
    public partial class AGPSIIUtitlity : Form
    {
        #region Setup

        /// <summary>
        /// Product variants that decide which controls stay usable; the code below compares only
        /// against PT_Normal and PT_EXPERIMENTAL.
        /// </summary>
        public enum ProdcutType
        {
            PT_Normal,
            PT_POSTM5,
            PT_AERIS,
            PT_EXPERIMENTAL,
            PT_PRODUCTION,
        }

        /// <summary>
        /// The base handler runs first so the form still gets its normal message processing; only
        /// then is a device-removal notice turned into a disconnect and the disconnected UI state.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);

            if (m.Msg == WM_DEVICECHANGE)
            {
                // For WM_DEVICECHANGE the event code arrives in WParam. The device is not checked,
                // so any completed device removal disconnects the station.
                int i = (int)m.WParam;

                if (i == DBT_DEVICEREMOVECOMPLETE)
                {
                    agps_.Disconnect(); 
                    this.SetState_(false);
                }
            }
        }

        /// <summary>
        /// When the splash is shown it starts at zero opacity, and Refresh paints it before
        /// FadeInOut runs; it is closed once FadeInOut returns.
        /// </summary>
        private void AGPSIIUtitlity_Load(object sender, EventArgs e)
        {
            //Splash screen
            if (!checkBoxDisableSplashScreen.Checked)
            {
                Form splash = new FormSplashScreen();
                splash.Opacity = 0;

                splash.Show();
                splash.Refresh();

                FadeInOut(splash, 1500, 40, 10);

                splash.Close();
            }


            // The form fills the primary screen less 100 pixels each way, so a 1920x1080 screen
            // gives a 1820x980 window.
            this.Width = Screen.PrimaryScreen.Bounds.Width - 100;
            this.Height = Screen.PrimaryScreen.Bounds.Height - 100;

            // Tabs whose flag is off are removed at startup; the Ctrl+Shift shortcuts in the
            // KeyDown handler can add them back.
            if (!this.TAB_TESTING_ENABLED) { this.tabControl1.TabPages.Remove(this.tabPageTest); }
            if (!this.TAB_PROGRAM_ENABLED) { this.tabControl1.TabPages.Remove(this.tabPageProgram); }
            if (!this.TAB_MISC_ENABLED) { this.tabControl1.TabPages.Remove(this.tabPageMisc); }
        }

        void AGPSIIUtitlity_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Save Station password while closing the program, if requested
            if(this.checkBoxRemeberPassword.Checked) {

                string pw = this.textBoxSetPassword.Text;

                // The password is saved only when agps_.CheckPassword accepts it. The StreamWriter
                // overwrites password_file_ with the single line, protected for this user.
                if (agps_.CheckPassword(pw))
                {
                    StreamWriter sw = new StreamWriter(
                        this.password_file_);

                    // The UTF-8 bytes are protected with DPAPI for the current Windows user and no
                    // extra entropy, then Base64-encoded so they fit on one text line; reading
                    // them back must unprotect with null entropy and CurrentUser scope.
                    sw.WriteLine(Convert.ToBase64String(ProtectedData.Protect(Encoding.UTF8.GetBytes(pw), null, DataProtectionScope.CurrentUser)));

                    sw.Close();
                }
            }

            // The station is disconnected on every close, whether or not the password was saved.
            agps_.Disconnect();

            // Log information and save it to disk if logging is enabled.
            if (enable_logging)
            {
                log_data_["clean_close"]++;

                LogDisplayData(null);

                Log("Program Shutdown.", null);

                SaveLog();
            }

            // User settings are saved last and whether or not logging is enabled.
            Properties.Settings.Default.Save();
        }


        /// <summary>
        /// Each shortcut check is a separate if, and the single-Ctrl checks do not test Shift. So
        /// Ctrl+Shift+S also toggles the sensor panel, and Ctrl+P also reaches the P branch.
        /// </summary>
        void AGPSIIUtitlity_KeyDown(object sender, KeyEventArgs e
            )
        {
            // Ctrl+Shift+F1 toggles the Test tab only when TAB_TESTING_ENABLED is false; when it
            // is true the tab always stays. Before the tab is added back, every control's resource
            // text and tooltip are reapplied.
            if (e.Control && e.Shift && e.KeyCode == Keys.F1)
            {
                if (this.TAB_TESTING_ENABLED == false)
                {
                    if (tabControl1.TabPages.Contains(this.tabPageTest))
                    {
                        tabControl1.TabPages.Remove(this.tabPageTest);
                    }
                    else
                    {
                        ResourceManager resources = new ResourceManager(typeof(AGPSIIUtitlity));
                        loopallcontrols(this, resources);
                        tabControl1.TabPages.Add(this.tabPageTest);
                    }
                }
            }

            // The same toggle as above, for the Program tab and TAB_PROGRAM_ENABLED.
            if (e.Control && e.Shift && e.KeyCode == Keys.F2)
            {
                if (TAB_PROGRAM_ENABLED == false)
                {
                    if (tabControl1.TabPages.Contains(this.tabPageProgram))
                    {
                        tabControl1.TabPages.Remove(this.tabPageProgram);
                    }
                    else
                    {
                        ResourceManager resources = new ResourceManager(typeof(AGPSIIUtitlity));
                        loopallcontrols(this, resources);
                        tabControl1.TabPages.Add(this.tabPageProgram);
                    }
                }
            }

            // The same toggle as above, for the Misc tab and TAB_MISC_ENABLED.
            if (e.Control && e.Shift && e.KeyCode == Keys.F12)
            {
                if (TAB_MISC_ENABLED == false)
                {
                    if (tabControl1.TabPages.Contains(this.tabPageMisc))
                    {
                        tabControl1.TabPages.Remove(this.tabPageMisc);
                    }
                    else
                    {
                        ResourceManager resources = new ResourceManager(typeof(AGPSIIUtitlity));
                        loopallcontrols(this, resources);
                        tabControl1.TabPages.Add(this.tabPageMisc);
                    }
                }
            }

            // Ctrl+B, Ctrl+R and Ctrl+S each flip the Visible state of one panel, showing it if
            // hidden and hiding it if shown.
            if (e.Control && e.KeyCode == Keys.B)
            {
                if (this.boottable.Visible == true)
                {
                    this.boottable.Visible = false;
                }
                else
                {
                    this.boottable.Visible = true;
                }
                
            }

            if (e.Control && e.KeyCode == Keys.R)
            {
                if (this.groupBoxRadio.Visible == true)
                {
                    this.groupBoxRadio.Visible = false;
                }
                else
                {
                    this.groupBoxRadio.Visible = true;
                }

            }

            if (e.Control && e.KeyCode == Keys.S)
            {
                if (this.sensortablelayout.Visible == true)
                {
                    this.sensortablelayout.Visible = false;
                }
                else
                {
                    this.sensortablelayout.Visible = true;
                }

            }

            // Connect and disconnect go through the buttons' PerformClick, so the shortcut does
            // nothing while that button is disabled, for example while a connect is still running.
            if (e.Control && e.KeyCode == Keys.Space)
            {
                if (this.agps_.is_connected)
                {
                    this.buttonDisconnect.PerformClick();
                }
                else
                {
                    this.buttonConnect.PerformClick();
                }
            }

            // Uploading is allowed only while agps_ reports a live connection.
            if (e.Control && e.KeyCode == Keys.F && this.agps_.is_connected) //Control F to do an upload
            {
                this.buttonUploadAll.PerformClick();
            }


            // Any P key press, with or without modifiers, runs all programming while the Program
            // or Test tab is selected, through that tab's button: PerformClick skips a hidden one.
            if (e.KeyCode == Keys.P)
            {
                if (this.tabControl1.SelectedTab == this.tabPageProgram || this.tabControl1.SelectedTab == this.tabPageTest)
                {
                    (this.tabControl1.SelectedTab == this.tabPageProgram ? this.buttonRunProgramAll : this.buttonRunProgramAll2).PerformClick();
                }
            }
        }

        
        /// <summary>
        /// Notifies the GUI if its connected or not.
        /// </summary>
        /// <param name="is_connected"></param>
        void SetState_(bool is_connected) {
            // While connected, each control in avalible_while_connected_ is enabled together with
            // all its parents up to the form, but its children are left as they are. The two-wire
            // APB II V3 profile on a Normal product then loses the six station and profile
            // buttons.
            if (is_connected) {
                avalible_while_connected_.ForEach(a => EnableControls(a)); //turn on buttons
                if (hw_profile == HW_NAME_FIRMWARE_APBII_V3 && (product_type == ProdcutType.PT_Normal)) {
                    //special case. APB II V3 will only let you upload new audio files
                    //all other options are disabled

                    this.buttonSaveToStation.Enabled = false;
                    this.buttonReload.Enabled = false;
                    this.buttonDownloadAll.Enabled = false;
                    this.sendprofiletostn.Enabled = false;
                    this.loadbuttonprofile.Enabled = false;
                    this.buttonprofile.Enabled = false;
                }
            }
            else
            {
                // While disconnected, only the listed controls themselves are disabled. The two
                // profile buttons come back because they do not need a station.
                avalible_while_connected_.ForEach(a => a.Enabled = false); //buttons turned off when disconnected
                this.loadbuttonprofile.Enabled = true;
                this.buttonprofile.Enabled = true;
                
            }

            // The connect button is always the opposite of the connection state, so it can't be
            // pressed again while connected.
            this.buttonConnect.Enabled = !is_connected;
        }
        /// <summary>
        /// Walks the whole control tree depth-first. For each control it looks up the resource keys
        /// "&lt;Name&gt;.Text" and "&lt;Name&gt;.ToolTip", and a null lookup leaves that property
        /// unchanged.
        /// </summary>
        void loopallcontrols(Control con, ResourceManager resources)
        {
            foreach (Control c in con.Controls)
            {
                if (c != null)
                {
                    if (resources.GetString(c.Name + ".Text") != null)
                    {
                        c.Text = resources.GetString(c.Name + ".Text");
                    }
                    if (resources.GetString(c.Name + ".ToolTip") != null)
                    {
                        // The form's one ToolTip takes the text, so repeated calls replace it.
                        toolTip1.SetToolTip(c, resources.GetString(c.Name + ".ToolTip"));
                    }
                    loopallcontrols(c, resources);
                }
            }
        }

        /// <summary>
        /// Disables children before the control itself, so every descendant ends up with Enabled
        /// false and not only the top control.
        /// </summary>
        void DisableControls(Control con)
        {
            foreach (Control c in con.Controls) 
                DisableControls(c);
            

            con.Enabled = false;
        }

        /// <summary>
        /// Walks upward, not downward. It enables the control, then its parent, and so on until
        /// Parent is null at the top-level form, so enabling a nested button also enables each
        /// container above it.
        /// </summary>
        void EnableControls(Control con) {
            if (con != null) {
                con.Enabled = true;
                EnableControls(con.Parent);
            }
        }

        /// <summary>
        /// Sets Enabled on every descendant of con, then on every ancestor of con by way of
        /// EnableControls.
        /// </summary>
        void EnableControlsAndChildren(Control con)
        {
            foreach (Control c in con.Controls) {
                if (c != null) {
                    c.Enabled = true;
                    EnableControlsAndChildren(c);
                }
            }
            EnableControls(con.Parent);
        }

        /// <summary>
        /// Shuts down the utility area while programming runs. groupBoxDeviceProgramming2 is
        /// skipped in the testing panel so it stays usable.
        /// </summary>
        void DisableUtilityControls() {
            DisableControls(this.groupBoxAudioSlots);

            this.flowLayoutPanelAdvanced.Enabled = false;

            foreach (Control c in this.flowLayoutPanelTesting.Controls)
                if (c != this.groupBoxDeviceProgramming2)
                    c.Enabled = false;

            foreach (Control c in utility_controls_)
                DisableControls(c);

            foreach (Control c in avalible_while_connected_)
                DisableControls(c);
        }

        /// <summary>
        /// Undoes DisableUtilityControls. For utility_controls_ it uses EnableControls, which
        /// enables each control and its ancestors but not the descendants that DisableControls
        /// turned off.
        /// </summary>
        void EnableUtilityControls() {
            EnableControlsAndChildren(this.groupBoxAudioSlots);

            // The cancel button stays off until an upload starts, even though the rest of the
            // audio group is enabled.
            buttonCancelUpload.Enabled = false; //turn this off by default

            this.flowLayoutPanelAdvanced.Enabled = true;

            foreach (Control c in this.flowLayoutPanelTesting.Controls)
                if (c != this.groupBoxDeviceProgramming2)
                    c.Enabled = true;

            foreach (Control c in utility_controls_)
                EnableControls(c);

            // SetState_ runs again so the connected-only controls follow the live connection
            // instead of staying enabled.
            if (this.agps_.is_connected) 
                SetState_(true);
            else
                SetState_(false);

            // This applies the same two-wire restriction as SetState_. All other combinations get
            // the two profile buttons back, and the four station buttons while connected.
            if (hw_profile == HW_NAME_FIRMWARE_APBII_V3 && (product_type == ProdcutType.PT_Normal)) {
                //special case. APB II V3 will only let you upload new audio files
                //all other options are disabled

                this.buttonSaveToStation.Enabled = false;
                this.buttonReload.Enabled = false;
                this.buttonDownloadAll.Enabled = false;
                this.sendprofiletostn.Enabled = false;
                this.loadbuttonprofile.Enabled = false;
                this.buttonprofile.Enabled = false;

            } else {
                // For every other profile, the four station buttons follow the connection and the
                // two profile buttons are always enabled.
                this.buttonSaveToStation.Enabled = this.agps_.is_connected;
                this.buttonReload.Enabled = this.agps_.is_connected;
                this.buttonDownloadAll.Enabled = this.agps_.is_connected;
                this.sendprofiletostn.Enabled = this.agps_.is_connected;
                this.loadbuttonprofile.Enabled = true;
                this.buttonprofile.Enabled = true;
            }
        }

        /// <summary>
        /// disable true turns every control in disable_controls_while_programming_ off and then
        /// disables the utility area; false reverses both.
        /// </summary>
        void disable_controls_while_programming(bool disable) {
            foreach (Control c in disable_controls_while_programming_)
                c.Enabled = !disable;

            //This is a special case. We always disable/enable utility controls in this method.
            if (disable)
                DisableUtilityControls();

            else
                EnableUtilityControls();
        }

        void UpdatePCCOMPorts()
        {
            // The current choice is kept as text so it can be reselected after the list is
            // rebuilt; with nothing selected it is the empty string, which never matches a port.
            string old_selection = "";
            if (comboBoxSerialPort.SelectedItem != null)
                old_selection = comboBoxSerialPort.SelectedItem.ToString();

            // The list always starts with "Auto" followed by the port names Windows reports now.
            PC_COM_Ports_Active.Clear();
            PC_COM_Ports_Active.Add("Auto");
            PC_COM_Ports_Active.AddRange(SerialPort.GetPortNames().ToList());
            // The DataSource is cleared and then set again to the same list instance so the combo
            // box rebinds to the changed contents.
            comboBoxSerialPort.DataSource = null;

            
            comboBoxSerialPort.DataSource = PC_COM_Ports_Active;

            // A port that has vanished falls back to "Auto". For example, with COM4 selected and
            // only COM3 present, the list becomes Auto, COM3 and Auto is selected.
            if (PC_COM_Ports_Active.Contains(old_selection))
                comboBoxSerialPort.SelectedItem = old_selection;
            else
                comboBoxSerialPort.SelectedItem = "Auto";
        }

        void UpdateXBeeCOMPorts()
        {
            string old_selection = "";
            if (comboBoxXBeeCOMPort.SelectedItem != null)
                old_selection = comboBoxXBeeCOMPort.SelectedItem.ToString();

            // Unlike the PC list, this list holds only the reported port names.
            XBee_COM_Ports_Active.Clear();
            XBee_COM_Ports_Active.AddRange(SerialPort.GetPortNames().ToList());
            comboBoxXBeeCOMPort.DataSource = null;


            comboBoxXBeeCOMPort.DataSource = XBee_COM_Ports_Active;

            if (XBee_COM_Ports_Active.Contains(old_selection))
                comboBoxXBeeCOMPort.SelectedItem = old_selection;
            else
                comboBoxXBeeCOMPort.SelectedItem = "Auto";
        }

        #endregion

        #region Communication

        /// <summary>
        /// Connect to the station in a background worker and notify the UI when that process is complete.
        /// </summary>
        private void buttonConnect_Click(object sender, EventArgs e)
        {
            // The port list is refreshed first so the selected item read for RunWorkerAsync below
            // reflects the ports present now.
            UpdatePCCOMPorts(); // Update COM Ports
            BackgroundWorker worker = new BackgroundWorker();

            buttonConnect.Enabled = false; // Disable connect button until connection completes
            buttonRunTestMode.Enabled = false;
            buttonMemFormat.Enabled = false;
            this.Cursor = Cursors.WaitCursor;


            // Runs on a worker thread, so it talks only to agps_ and sets args.Result; controls
            // are updated in RunWorkerCompleted.
            worker.DoWork += (_,args) => {
                string[] conn_args = (string[]) args.Argument;
                
                try {
                    // conn_args holds port name, speed text and password in that order. A speed
                    // that isn't a number makes int.Parse throw FormatException, which the
                    // ArgumentException catch does not take, so it reaches RunWorkerCompleted as
                    // args.Error and the audio.xml step is skipped.
                    ConnectStatus status = agps_.Connect(conn_args[0], int.Parse(conn_args[1]), conn_args[2]);

                    if (status == ConnectStatus.CS_OK)
                        agps_.HardwareProfile(ref hw_profile, null);

                    args.Result = status;
                } catch (ArgumentException) {
                    // An ArgumentException from the connect step is reported as a serial failure,
                    // so the completion handler shows the USB cable advice.
                    args.Result = ConnectStatus.CS_FTDI_SERIAL_FAILURE;
                }

                //Download audio.xml to a local file
                try {
                    // The audio.xml download is tried after the connect attempt whatever its
                    // status. Any failure falls back to InitAudiofullnamexml.
                    using (FileStream fs = new FileStream(FILE_AUDIO_XML, FileMode.OpenOrCreate)) {
                         agps_.GetFile("audio.xml", fs, null, 100);                        
                    }
                } catch (Exception) {
                    //If we can't get the file, we don't worry too much. This file is optional and for convenience
                    //and we have resources for the default state.

                    //Initialize the full file audio.xml here
                    InitAudiofullnamexml();
                }
            };

            // Runs on the UI thread after DoWork ends. It decides on agps_.is_connected first, and
            // reads args.Result only on the not-connected path after ruling out args.Error.
            worker.RunWorkerCompleted += (_, args) => {
                this.Cursor = Cursors.Default;
                //Re-enable utility buttons
                buttonRunTestMode.Enabled = true;
                buttonMemFormat.Enabled = true;
                if (agps_.is_connected) {
                    SetState_(true);
                    // The status bar shows the bootloader info followed by the application info
                    // from its first 'V' onward.
                    toolStripStatusLabel1.Text = agps_.BootloaderInfo + " A: " + 
                        agps_.ApplicationInfo.Substring(agps_.ApplicationInfo.IndexOf('V'));

                    // A "V(Wi)" application version forces the two-wire profile whatever
                    // HardwareProfile returned. SetState_ above ran before this override, so the
                    // restriction for this case is applied in the switch below.
                    if (agps_.ApplicationInfo.Substring(agps_.ApplicationInfo.IndexOf('V')).Contains("V(Wi)")) 
                        hw_profile = HW_NAME_FIRMWARE_APBII_V3;

                    // Only firmware with major version 7 or later is accepted; older firmware
                    // takes the else branch, which disconnects.
                    if (agps_.MajorVersion >= 7)
                    {
                        // PedConnex doesn't really utilize firmware, but default to AGPSII V2
                        // as to not crash when selecting hardware options
                        string firmware_directory = System.AppDomain.CurrentDomain.BaseDirectory
                                                                     + DIRECTORY_FIRMWARE;

                        string firmware_file = "";

                        // The hardware profile chooses the firmware folder. The two-wire profile
                        // also shows a warning and disables the station and profile buttons for
                        // Normal and Experimental products.
                        switch (hw_profile) {
                            case HW_NAME_FIRMWARE_AGPSII_V3:
                                firmware_directory += DIRECTORY_FIRMWARE_AGPSII_V2;
                                break;
                            case HW_NAME_FIRMWARE_APBII_V3:
                                firmware_directory += DIRECTORY_FIRMWARE_APBII_V2;
                                MessageBox.Show("Use PedConnex to only send audio files.", "2 Wire System!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                if (product_type == ProdcutType.PT_Normal || product_type == ProdcutType.PT_EXPERIMENTAL)
                                {
                                    buttonSaveToStation.Enabled = false;
                                    buttonReload.Enabled = false;
                                    buttonDownloadAll.Enabled = false;
                                    sendprofiletostn.Enabled = false;
                                    loadbuttonprofile.Enabled = false;
                                    buttonprofile.Enabled = false;
                                }
                                break;
                            default:
                                // Any other profile clears the folder path, so Directory.Exists
                                // fails and no firmware file is preselected.
                                firmware_directory = "";
                                break;
                        }

                        // Take the first firmware file, if one is found.
                        if (Directory.Exists(firmware_directory)) {
                            // The first path returned is used; Directory.GetFiles does not
                            // guarantee an order, so with several files the choice is not fixed.
                            string[] files = Directory.GetFiles(firmware_directory);
                            if (files.Length != 0 && !String.IsNullOrEmpty(files[0])) {
                                firmware_file = files[0];
                                this.firmware_file_full_name_ = firmware_file;

                                string file_name = System.IO.Path.GetFileName(this.firmware_file_full_name_); // strips directories

                                this.textBoxUpdateFirmware.Text = file_name;
                            }
                        }
                    }
                    else
                    {
                        // Obsolete firmware is refused. The user is told, the link is dropped and
                        // the UI returns to the disconnected state, and the return skips the rest
                        // of the handler.
                        MessageBox.Show("The APS firmware is not supported by this version of PedConnex.\n" +
                            "Call Tech Support @ (555)555-0100 - option 2 for help.", "Obsolete APS firmware!", MessageBoxButtons.OK, MessageBoxIcon.Warning);                        
                        agps_.Disconnect();
                        toolStripStatusLabel1.Text = "Not connected...";
                        SetState_(false);
                        return;
                    }
                } else {
                    // A failed connect gives the connect button back so the user can retry.
                    buttonConnect.Enabled = true;

                    // An exception that escaped DoWork, such as a bad speed value, lands here; its
                    // message is shown with the cable advice and no status-specific text.
                    if (args.Error != null)  { // This shouldn't occur, but maybe a thrown exception 

                        MessageBox.Show("Could not connect. Check the USB cable.\n\n" + args.Error.Message);
                        return;
                    }

                    string msg = "Station Connection Error: \n\n";
                    if ((ConnectStatus)args.Result != ConnectStatus.CS_OK) {
                        // Try to determine type of station
                        if ((ConnectStatus)args.Result == ConnectStatus.CS_FTDI_SERIAL_FAILURE) {
                            string serialport = "";
                            // After a serial failure the FTDI chip is checked. A zero return with
                            // "Advisor" in the port description means a different station type,
                            // and that message replaces the generic one.
                            if (prog_.ftdi_check_for_chip(ref serialport) == 0 && serialport.Contains("Advisor"))
                            {
                                MessageBox.Show("Wrong Station Type (AGPS).\nUse AGPS Utility for this station.");
                                return;
                            }
                            MessageBox.Show(msg 
                                + "Could not connect to station.\nCheck the USB cable, and make sure the unit is booted up.");

                        } else if ((ConnectStatus)args.Result == ConnectStatus.CS_BOOTLOADER_PASSWORD_FAIL) {
                            MessageBox.Show(msg + "Wrong Password!\nAccess Denied.");

                        } else if ((ConnectStatus)args.Result == ConnectStatus.CS_MAIN_NO_RESPONSE || (ConnectStatus)args.Result == ConnectStatus.CS_MAIN_NO_PROMPT) {
                            MessageBox.Show(msg 
                                + "USB connected to station, but could not communicate with station.\n" 
                                + "Make sure the unit is booted up, or try changing COM speed.");

                        } else if ((ConnectStatus)args.Result == ConnectStatus.CS_BOOTLOADER_BAD_HEADER || (ConnectStatus)args.Result == ConnectStatus.CS_BOOTLOADER_NO_RESPONSE || (ConnectStatus)args.Result == ConnectStatus.CS_BOOTLOADER_NO_PROMPT) {
                            MessageBox.Show(msg 
                                + "Can't communicate with bootloader.\n" 
                                + "Try changing COM speed.");
                        } else {
                            MessageBox.Show(msg + "Unknown Error.");
                        }
                    }
                }
            };

            // The arguments are read from controls here on the UI thread because DoWork can't
            // touch them.
            worker.RunWorkerAsync(new string[] { (string)comboBoxSerialPort.SelectedItem, comboBoxSerialSpeed.SelectedItem.ToString(), textBoxSetPassword.Text });
        }

        /// <summary>
        /// Uses the same three steps as the obsolete-firmware path: drop the link, reset the status
        /// text and disable the connected-only controls.
        /// </summary>
        private void buttonDisconnect_Click(object sender, EventArgs e)
        {
            agps_.Disconnect();
            toolStripStatusLabel1.Text = "Not connected...";
            SetState_(false);
        }
        #endregion

        #region Configuration

        private void buttonReload_Click(object sender, EventArgs e)
        {
            // The whole form is disabled during the read so no other station command can start.
            this.Enabled = false;

            // filesize stays 100 if config.dat is not in the listing, and is passed to GetFile as
            // its size argument.
            int filesize = 100; // Start with 100%, so file list => config.dat can be read properly
            toolStripProgressBar1.Value = toolStripProgressBar1.Minimum;
            BackgroundWorker bgw = new BackgroundWorker();
            bgw.WorkerReportsProgress = true;

            bgw.DoWork += (_, arg) =>
            {
                // The "ls" reply is split into lines; '*' is used as the separator after newlines
                // are replaced.
                string[] _result = agps_.SendCmd("ls").Replace("\n", "*").Split('*');

                // Listing lines are read from index 5 on, each as "name|size|...". The name is
                // compared in lower case, so "CONFIG.DAT|2048" gives filesize 2048; a non-numeric
                // size makes int.Parse throw into args.Error.
                for (int i = 5; i < _result.Length; i++)
                {
                    if (_result[i].Split('|')[0].ToLower() == "config.dat")
                    {
                        string[] file_details = _result[i].Split('|');
                        filesize = int.Parse(file_details[1]);
                    }
                }

                //goto the function that decodes the configuration file and displays them
                MemoryStream mem_stream = new MemoryStream();
                // The callback calls ReportProgress from the worker thread, and the
                // ProgressChanged handler sets the progress bar from it. Values outside the bar's
                // range would make ProgressBar.Value throw.
                agps_.GetFile("config.dat", mem_stream, p =>
                {
                    bgw.ReportProgress(p);
                }, filesize);
                
                // The stream is rewound after writing, because Decode reads from the current
                // position.
                mem_stream.Seek(0, SeekOrigin.Begin);

                // A reply of 5 bytes or less is treated as no configuration, and a new default
                // Configuration is applied instead.
                if (mem_stream.Length > 5)
                    arg.Result = AGPSII.Configuration.Decode(mem_stream);

                else
                    arg.Result =  new  AGPSII.Configuration();
            };

            bgw.ProgressChanged += (_, args) =>
            {
                toolStripProgressBar1.Value = args.ProgressPercentage;
                toolStripStatusLabelStatus.Text = "Reading Config. . . ,";
                Progress.Text = "Progress:" + args.ProgressPercentage.ToString() + "%";
            };

            // On error args.Result is not touched; the message is shown and the form is re-enabled
            // either way.
            bgw.RunWorkerCompleted += (_, args) =>
            {
                if (args.Error == null)
                {
                    // isfromloadconfig is true only while ApplyConfiguration_ runs for a station
                    // read or a file load.
                    isfromloadconfig = true;
                    ApplyConfiguration_((AGPSII.Configuration)args.Result);
                    isfromloadconfig = false;
                }
                else
                    MessageBox.Show("Error getting file:\n\n" + args.Error.ToString());

                toolStripProgressBar1.Value = toolStripProgressBar1.Minimum;
                this.Enabled = true;

                toolStripStatusLabelStatus.Text = "DONE";
                Progress.Text = "Progress:";
            };

            bgw.RunWorkerAsync();
        }

        /// <summary>
        /// The configuration is built from the controls by GetConfiguration_ on the UI thread just
        /// before the worker starts.
        /// </summary>
        private void buttonSaveToStation_Click(object sender, EventArgs e)
        {
            this.Enabled = false;

            toolStripProgressBar1.Value = toolStripProgressBar1.Minimum;
            BackgroundWorker bgw = new BackgroundWorker();
            bgw.WorkerReportsProgress = true;

            // args_ holds the configuration, the station-info checkbox and the auto PC time
            // checkbox, read in that order at the click.
            bgw.DoWork += (_, args) =>
            {
                object[] args_ = (object[])args.Argument;
                agps_.SendConfiguration((AGPSII.Configuration)args_[0], progress => {
                    bgw.ReportProgress(progress);
                }, true);

                // The PC clock is pushed only after the configuration is sent, and only when the
                // checkbox was ticked at the click.
                if ((bool)args_[2]) 
                    agps_.SetTime(DateTime.Now);
                
                
            };
            bgw.ProgressChanged += (_, args) =>
            {
                toolStripProgressBar1.Value = args.ProgressPercentage;
                toolStripStatusLabelStatus.Text = "Sending Config . . .";
                Progress.Text = "Progress:" + args.ProgressPercentage.ToString() + "%";
            };

            // resend counts consecutive failed sends. The first failure makes it 1 and reruns this
            // handler, which builds the configuration from the controls again; the form stays
            // disabled and return skips the clean-up.
            bgw.RunWorkerCompleted += (_, args) => {
                if (args.Error != null)
                {
                    // A second failure in a row makes resend 2, which resets it to 0 and shows the
                    // error before the form is re-enabled. A success at any point also resets it
                    // to 0.
                    resend++;
                    if (resend > 1)
                    {
                        resend = 0;
                        MessageBox.Show("Error sending configuration file:\n\n" + args.Error.ToString());
                    }
                    if (resend == 1)
                    {
                        this.buttonSaveToStation_Click(sender, e);
                        return;
                    }
                }
                else
                    resend = 0;
                toolStripProgressBar1.Value = toolStripProgressBar1.Minimum;
                this.Enabled = true;

                toolStripStatusLabelStatus.Text = "DONE";
                Progress.Text = "Progress:";
            };

            AGPSII.Configuration conf = GetConfiguration_();
            bgw.RunWorkerAsync(new object[] {conf, checkBoxEditStationInfo.Checked, checkBoxAutoPCTime.Checked});
        }

        /// <summary>
        /// The dialog opens in the configs folder under the program directory with "config.agps"
        /// suggested, and the agps extension is added when missing.
        /// </summary>
        private void buttonSaveToComputer_Click(object sender, EventArgs e)
        {
            SaveFileDialog fd = new SaveFileDialog();
            fd.InitialDirectory = System.AppDomain.CurrentDomain.BaseDirectory + DIRECTORY_CONFIGS;
            fd.RestoreDirectory = true;
            fd.CheckPathExists = true;
            fd.Filter = FILTER_STRING_AGPS;
            fd.FileName = "config.agps";
            fd.DefaultExt = "agps";
            fd.AddExtension = true;

            if (fd.ShowDialog() == DialogResult.OK)
            {
                Enabled = false;
                toolStripProgressBar1.Value = toolStripProgressBar1.Minimum;
                BackgroundWorker bgw = new BackgroundWorker() { WorkerReportsProgress = true };

                bgw.DoWork += (_, args) =>
                {
                    // FileMode.Create replaces an existing file. The configuration is read from
                    // the controls on the UI thread and passed in as the worker argument.
                    using (FileStream ofile = new FileStream(fd.FileName, FileMode.Create))
                    {
                        ((AGPSII.Configuration)args.Argument).Encode(ofile, false);
                    }
                };
                bgw.ProgressChanged += (_, args) =>
                {
                    toolStripProgressBar1.Value = args.ProgressPercentage;
                };

                // DoWork never reports progress, so the bar only jumps to its maximum here,
                // whether or not the save failed.
                bgw.RunWorkerCompleted += (_, args) =>
                {
                    if (args.Error != null) MessageBox.Show("Error saving configuration:\n\n" + args.Error.ToString());
                    Enabled = true;
                    toolStripProgressBar1.Value = toolStripProgressBar1.Maximum;
                };

                bgw.RunWorkerAsync(GetConfiguration_());
            }
        }

        /// <summary>
        /// Only one file can be chosen; it is decoded on a worker thread.
        /// </summary>
        private void buttonLoadFromComputer_Click(object sender, EventArgs e)
        {
            OpenFileDialog fd = new OpenFileDialog();
            fd.InitialDirectory = System.AppDomain.CurrentDomain.BaseDirectory + DIRECTORY_CONFIGS;
            fd.Multiselect = false;
            fd.RestoreDirectory = true;
            fd.CheckPathExists = true;
            fd.Filter = FILTER_STRING_AGPS;

            if (fd.ShowDialog() == DialogResult.OK)
            {
                Enabled = false;
                toolStripProgressBar1.Value = toolStripProgressBar1.Minimum;
                BackgroundWorker bgw = new BackgroundWorker() { WorkerReportsProgress = true };

                bgw.DoWork += (_, args) =>
                {
                    // FileMode.Open throws if the file is gone, and the exception reaches
                    // RunWorkerCompleted as args.Error.
                    using (FileStream ifile = new FileStream(fd.FileName, FileMode.Open))
                    {
                        args.Result = AGPSII.Configuration.Decode(ifile);
                    }
                };
                bgw.ProgressChanged += (_, args) =>
                {
                    toolStripProgressBar1.Value = args.ProgressPercentage;
                };

                // On success the decoded configuration is applied just as for a station read; on
                // error the message is shown, and the form is re-enabled either way.
                bgw.RunWorkerCompleted += (_, args) =>
                {
                    if (args.Error == null)
                    {
                        // As for a station read, the file's IR offset and slope are kept.
                        isfromloadconfig = true;
                        ApplyConfiguration_((AGPSII.Configuration)args.Result);
                        isfromloadconfig = false;
                    }
                    else
                        MessageBox.Show("Error loading firmware:\n\n" + args.Error.ToString());

                    Enabled = true;
                    toolStripProgressBar1.Value = toolStripProgressBar1.Maximum;
                };
                bgw.RunWorkerAsync();
            }
        }
#endregion
    }
}
