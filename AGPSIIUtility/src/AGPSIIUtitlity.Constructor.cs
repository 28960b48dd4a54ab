/*
 * Sets up the main form when it is created. It first picks which tabs and logging features are on
 * from product_type. If logging is on, it loads saved counters and starts a repeating log timer.
 * It then wires every audio message's buttons, combo box and directory watcher, and binds the
 * mode, clearance-mode, serial-port and speed combo boxes. Next it fills the control groups by
 * connection state, APS mode and programming activity, so they can be switched together, and
 * applies a starting configuration. Last it restores a saved password and window layout and calls
 * SetState_(false), after every list and binding it may touch is in place.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Timers;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Xml;

using AGPSII;
using AGPSIIProgram;

namespace AGPSIIUtility
{
    public partial class AGPSIIUtitlity : Form
    {
        public AGPSII.AGPSII agps_ = new AGPSII.AGPSII();
        private AGPSIIProgram.Program prog_ = new AGPSIIProgram.Program();

        /// <summary>
        /// Starts as the MUTCD mode value stored as an int, so it can be compared with the Key
        /// values bound to comboBoxMode.
        /// </summary>
        private int prevapsmode = (int)APSMODE_TYPE.APS_MUTCD;

        /// <summary>
        /// Each list below groups controls that are switched as a set. Only the constructor fills
        /// them, and one control can sit in several lists, for example label2 is in both the off
        /// and test lists.
        /// </summary>
        private List<Control> avalible_while_connected_ = new List<Control>();
        private List<Control> hidden_in_mode_mutcd_ = new List<Control>();
        private List<Control> grey_in_mode_mutcd_ = new List<Control>();
        private List<Control> hidden_in_mode_beacon_ = new List<Control>();
        private List<Control> grey_in_mode_beacon_ = new List<Control>();
        private List<Control> hidden_in_mode_off_ = new List<Control>();
        private List<Control> grey_in_mode_off_ = new List<Control>();
        private List<Control> hidden_in_mode_rrfb_ = new List<Control>();
        private List<Control> grey_in_mode_rrfb_ = new List<Control>();
        private List<Control> hidden_in_mode_tac_ = new List<Control>();
        private List<Control> hidden_in_mode_test_ = new List<Control>();
        private List<Control> hidden_audio_buttons_ = new List<Control>();
        private List<Control> hardware_settings_controls_ = new List<Control>();
        private List<Control> utility_controls_ = new List<Control>();

        /// <summary>
        /// Six buttons each, added in the same order: locator, ack, extended press, walk,
        /// clearance, countdown.
        /// </summary>
        private List<Button> all_audio_buttons_put = new List<Button>();
        private List<Button> all_audio_buttons_get = new List<Button>();

        /// <summary>
        /// Each list is paired with its message's combo box through SetupAudioComboBoxes_ in the
        /// constructor.
        /// </summary>
        private List<FileInfo> locator_audio_files_ = new List<FileInfo>();
        private List<FileInfo> ack_audio_files_ = new List<FileInfo>();
        private List<FileInfo> extendedpress_audio_files_ = new List<FileInfo>();
        private List<FileInfo> walk_audio_files_ = new List<FileInfo>();
        private List<FileInfo> clearance_audio_files_ = new List<FileInfo>();
        private List<FileInfo> countdown_audio_files_ = new List<FileInfo>();
        /// <summary>
        /// PC and station speeds are 19200 and 115200. XBee speeds are 9600, 19200 and 57600. The
        /// lists become combo box data sources, so their order is the order shown.
        /// </summary>
        private List<int> PC_COMSpeedList = new List<int>();
        private List<int> Station_COMSpeedList = new List<int>();
        private List<int> Xbee_COMSpeedList = new List<int>();
        /// <summary>
        /// UpdatePCCOMPorts and UpdateXBeeCOMPorts run before these lists are bound to the port
        /// combo boxes.
        /// </summary>
        private List<string> PC_COM_Ports_Active = new List<string>();
        private List<string> XBee_COM_Ports_Active = new List<string>();
        /// <summary>
        /// Each name here becomes a counter in log_data_ that starts at 0.
        /// </summary>
        private List<string> log_data_names = new List<string>();
        private List<Control> disable_controls_while_programming_ = new List<Control>();

        /// <summary>
        /// All file paths start empty until a file is chosen.
        /// </summary>
        private string firmware_file_full_name_ = "";
        private string factory_firmware_file_full_name_ = "";
        private string temp_file_full_name_ = "";

        private string firmware_file_st_bootloader_full_name_ = "";
        private string firmware_file_st_app_full_name_ = "";
        private string firmware_file_msp_full_name_ = "";
        private string firmware_file_xbee_full_name_ = "";
        private string firmware_file_ftdi_full_name_ = "";

        private string load_files_file_full_name_ = "";

        /// <summary>
        /// Built from the working directory at the moment the form is constructed, not from the
        /// executable's folder.
        /// </summary>
        private String password_file_ = Directory.GetCurrentDirectory() + "\\save";
        /// <summary>
        /// Both files live in a PedConnex folder under the user's Personal (Documents) folder. The
        /// constructor creates that folder from log_file_'s path, which also covers log_data_file_.
        /// </summary>
        private String log_file_ = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "PedConnex", "log.txt");
        private String log_data_file_ = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "PedConnex", "logData.txt");
        private String hw_profile = "";

        private Dictionary<String, String> audiofiless_ = new Dictionary<String, String>();
        /// <summary>
        /// Holds the three log interval parts and every counter in log_data_names, looked up by
        /// name.
        /// </summary>
        private Dictionary<String, int> log_data_ = new Dictionary<String, int>();

        XmlDocument doc = new XmlDocument();

        System.ComponentModel.BackgroundWorker bgw_g = new System.ComponentModel.BackgroundWorker();

        /// <summary>
        /// Order matters here: designer controls must exist before any of them is used, the mode
        /// lists must be full before APSModeSetActiveItems, and SetState_(false) comes last.
        /// </summary>
        public AGPSIIUtitlity()
        {


            // Creates every designer control. Each statement below that touches a control depends
            // on this having run first.
            InitializeComponent();

            this.Text = "PedConnex" + "\u2122" + "";


            // All three listed types turn logging on. Experimental also enables the testing,
            // program and misc tabs, while production enables testing and program but not misc.
            // Any other value has no case, so the flags keep whatever values they already hold.
            switch (product_type)
            {
                case ProdcutType.PT_Normal:
                    enable_logging = true;
                    break;
                case ProdcutType.PT_EXPERIMENTAL:
                    enable_logging = true;
                    TAB_TESTING_ENABLED = true;
                    TAB_PROGRAM_ENABLED = true;
                    TAB_MISC_ENABLED = true;
                    break;
                case ProdcutType.PT_PRODUCTION:
                    enable_logging = true;
                    TAB_TESTING_ENABLED = true;
                    TAB_PROGRAM_ENABLED = true;
                    break;
            }

            if (enable_logging)
            {
                // CreateDirectory also creates any missing parent folders, so the PedConnex folder
                // exists before LoadLog or Log touch the files.
                if (!Directory.Exists(Path.GetDirectoryName(log_file_)))
                {                  
                    Directory.CreateDirectory(Path.GetDirectoryName(log_file_));
                }

                // Default interval of 1 h 0 min 0 s. These keys exist before LoadLog runs, and
                // whatever values are in log_data_ afterwards set the timer period below.
                log_data_.Add("log_interval_time_hr", 1);
                log_data_.Add("log_interval_time_min", 0);
                log_data_.Add("log_interval_time_sec", 0);

                log_data_names.Add("restarts");
                log_data_names.Add("clean_close");
                log_data_names.Add("ftdi_prog");
                log_data_names.Add("ftdi_fail");
                log_data_names.Add("msp_prog");
                log_data_names.Add("msp_fail");
                log_data_names.Add("st_boot_prog");
                log_data_names.Add("st_boot_fail");
                log_data_names.Add("st_app_prog");
                log_data_names.Add("st_app_fail");
                log_data_names.Add("mem_fail");
                log_data_names.Add("maps_prog");
                log_data_names.Add("guardian_prog");
                log_data_names.Add("apb2_prog");

                // Dictionary.Add throws ArgumentException on a repeated key. Each name in
                // log_data_names must therefore be unique and must differ from the three interval
                // keys.
                foreach (String s in log_data_names)
                {
                    log_data_.Add(s, 0);
                }

                LoadLog();

                // The increment comes after LoadLog, so each startup adds one to whatever count is
                // in log_data_ at this point.
                log_data_["restarts"] = log_data_["restarts"] + 1;

                Log("Program Startup.");

                System.Timers.Timer myTimer = new System.Timers.Timer();
                // The period is ((hours*60 + minutes)*60 + seconds)*1000 ms, worked out in int.
                // With the defaults 1, 0, 0 this is (60*60)*1000 = 3,600,000 ms, one hour. A total
                // of zero or less makes the Interval setter throw ArgumentException.
                myTimer.Interval = ((log_data_["log_interval_time_hr"] * 60 + log_data_["log_interval_time_min"]) * 60 + log_data_["log_interval_time_sec"]) * 1000;
                // System.Timers.Timer without a SynchronizingObject raises Elapsed on a
                // thread-pool thread, so onLogTimedEvent runs off the UI thread.
                myTimer.Elapsed += new System.Timers.ElapsedEventHandler(onLogTimedEvent);
                // AutoReset true makes the event repeat every period instead of firing once.
                myTimer.AutoReset = true;
                myTimer.Enabled = true;
            }

            // Each message gets put, play, get and delete buttons, the file name used for it, and
            // its combo box. Extended press uses location.wav and clearance uses fdw.wav.
            SetupAudioButtons_(buttonPutLocator, buttonPlayLocator, buttonGetLocator, buttonDeleteLocator, "locator.wav", comboBoxLocator);
            SetupAudioButtons_(buttonPutAck, buttonPlayAck, buttonGetAck, buttonDeleteAck, "ack.wav", comboBoxAck);
            SetupAudioButtons_(buttonPutExtendedPress, buttonPlayExtendedPress, buttonGetExtendedPress, buttonDeleteExtendedPress, "location.wav", comboBoxExtendedPress);
            SetupAudioButtons_(buttonPutWalk, buttonPlayWalk, buttonGetWalk, buttonDeleteWalk, "walk.wav", comboBoxWalk);
            SetupAudioButtons_(buttonPutClearance, buttonPlayClearance, buttonGetClearance, buttonDeleteClearance, "fdw.wav", comboBoxClearance);
            SetupAudioButtons_(buttonPutCountdown, buttonPlayCountdown, buttonGetCountdown, buttonDeleteCountdown, "cntdwn.wav", comboBoxCountdown);

            // Pairs each message's file list with the combo box that shows it.
            SetupAudioComboBoxes_(locator_audio_files_, comboBoxLocator);
            SetupAudioComboBoxes_(ack_audio_files_, comboBoxAck);
            SetupAudioComboBoxes_(extendedpress_audio_files_, comboBoxExtendedPress);
            SetupAudioComboBoxes_(walk_audio_files_, comboBoxWalk);
            SetupAudioComboBoxes_(clearance_audio_files_, comboBoxClearance);
            SetupAudioComboBoxes_(countdown_audio_files_, comboBoxCountdown);

            // These two lists keep all put and all get buttons together so they can be handled as
            // groups.
            all_audio_buttons_put.Add(buttonPutLocator);
            all_audio_buttons_put.Add(buttonPutAck);
            all_audio_buttons_put.Add(buttonPutExtendedPress);
            all_audio_buttons_put.Add(buttonPutWalk);
            all_audio_buttons_put.Add(buttonPutClearance);
            all_audio_buttons_put.Add(buttonPutCountdown);

            all_audio_buttons_get.Add(buttonGetLocator);
            all_audio_buttons_get.Add(buttonGetAck);
            all_audio_buttons_get.Add(buttonGetExtendedPress);
            all_audio_buttons_get.Add(buttonGetWalk);
            all_audio_buttons_get.Add(buttonGetClearance);
            all_audio_buttons_get.Add(buttonGetCountdown);


            // Each help button is tied to one document name. The names starting with Doc\\ point
            // into a Doc subfolder.
            SetupHelpButtons_(buttonUtilityManual, "906-0022_PedConnex_User_Manual_Rev_F.pdf");
            SetupHelpButtons_(buttonLicense, "license.pdf");
            SetupHelpButtons_(buttonReadme, "readme.txt");
            SetupHelpButtons_(buttonManualGuardian, "Doc\\906-0057-Guardian-User-Manual-Rev-C.pdf");
            SetupHelpButtons_(buttonManualBeacon, "Doc\\906-0024-APS-Audible-Beacon-Device-User-Manual-Rev-A.pdf");
            SetupHelpButtons_(buttonWiringGuideGuardian, "Doc\\906-0025-Guardian-Wiring-Quick-Guide-Rev-G.pdf");
            SetupHelpButtons_(buttonWiringGuideMini, "Doc\\906-0026-Guardian-Mini-Wiring-Quick-Guide-Rev-E.pdf");
            SetupHelpButtons_(buttonWiringGuideBeacon, "Doc\\906-0021-Beacon-Wiring-Quick-Guide-Rev-E.pdf");

            // Watches each message folder with the "*" filter and links it to that message's combo
            // box. The location folder goes with the extended press box, matching location.wav
            // above.
            _makeDirectoryWatcher(comboBoxLocator, DIRECTORY_MESSAGE_LOCATOR, "*");
            _makeDirectoryWatcher(comboBoxAck, DIRECTORY_MESSAGE_ACK, "*");
            _makeDirectoryWatcher(comboBoxExtendedPress, DIRECTORY_MESSAGE_LOCATION, "*");
            _makeDirectoryWatcher(comboBoxWalk, DIRECTORY_MESSAGE_WALK, "*");
            _makeDirectoryWatcher(comboBoxClearance, DIRECTORY_MESSAGE_CLEARANCE, "*");
            _makeDirectoryWatcher(comboBoxCountdown, DIRECTORY_MESSAGE_COUNTDOWN, "*");

            // DisplayMember and ValueMember are set before DataSource, so the boxes show the enum
            // name and return its int value as soon as they are bound.
            comboBoxMode.DisplayMember = "Value";
            comboBoxMode.ValueMember = "Key";
            comboBoxClearanceMode.DisplayMember = "Value";
            comboBoxClearanceMode.ValueMember = "Key";
            // Each item is an anonymous object: Key is the enum's int value and Value its name.
            // Enum.GetValues returns them sorted by underlying value.
            comboBoxMode.DataSource = Enum.GetValues(typeof(Configuration.APSMode))
                .Cast<Configuration.APSMode>()
                .Select(p => new { Key = (int)p, Value= p.ToString() })
                .ToList();

            // Picks the second APSMode in value order. The enum needs at least two members, or
            // this throws ArgumentOutOfRangeException.
            comboBoxMode.SelectedIndex = 1;

            comboBoxClearanceMode.DataSource = Enum.GetValues(typeof(Configuration.FDWMode))
                .Cast<Configuration.FDWMode>()
                .Select(p => new { Key = (int)p, Value = p.ToString() })
                .ToList();

            // Picks the FDWMode with the lowest underlying value.
            comboBoxClearanceMode.SelectedIndex = 0;

            PC_COMSpeedList.Add(19200);
            PC_COMSpeedList.Add(115200);

            Station_COMSpeedList.Add(19200);
            Station_COMSpeedList.Add(115200);


            Xbee_COMSpeedList.Add(9600);
            Xbee_COMSpeedList.Add(19200);
            Xbee_COMSpeedList.Add(57600);

            // Refreshed before binding, so the port boxes start with the ports listed at startup.
            UpdatePCCOMPorts();
            UpdateXBeeCOMPorts();

            // Only the BindingSource's DataSource, which is the list object itself, is handed on.
            // The combo box is bound straight to PC_COM_Ports_Active, and the BindingSource is not
            // kept.
            BindingSource source = new BindingSource();
            source.DataSource = PC_COM_Ports_Active;

            comboBoxSerialPort.DataSource = source.DataSource;

            BindingSource source2 = new BindingSource();
            source2.DataSource = XBee_COM_Ports_Active;

            comboBoxXBeeCOMPort.DataSource = source2.DataSource;

            comboBoxSerialSpeed.DataSource = PC_COMSpeedList;
            comboBoxSetStationSpeed.DataSource = Station_COMSpeedList;

            // Both XBee speed boxes are bound to the same list object.
            comboBoxSetXbeeCOMSpeed.DataSource = Xbee_COMSpeedList;
            comboBoxXBeeCOMSpeed.DataSource = Xbee_COMSpeedList;

            // Each value set here is an element of the bound list: 115200 for PC and station, 9600
            // for both XBee boxes.
            comboBoxSerialSpeed.SelectedItem = 115200;
            comboBoxSetStationSpeed.SelectedItem = 115200;
            comboBoxSetXbeeCOMSpeed.SelectedItem = 9600;
            comboBoxXBeeCOMSpeed.SelectedItem = 9600;


            // Connect, disconnect, reload and save-to-station are grouped as the utility controls.
            utility_controls_.Add(buttonConnect);
            utility_controls_.Add(buttonDisconnect);
            utility_controls_.Add(buttonReload);
            utility_controls_.Add(buttonSaveToStation);

            // Groups controls for the connected state. Connect is in utility_controls_ but not
            // here. sendprofiletostn is added twice, so anything that walks this list visits it
            // twice.
            avalible_while_connected_.Add(buttonDisconnect);
            avalible_while_connected_.Add(buttonReload);
            avalible_while_connected_.Add(buttonSaveToStation);

            // volumeconfig joins the same group as the buttons.
            avalible_while_connected_.Add(volumeconfig);

            avalible_while_connected_.Add(buttonPutLocator);
            avalible_while_connected_.Add(buttonPutAck);
            avalible_while_connected_.Add(buttonPutExtendedPress);
            avalible_while_connected_.Add(buttonPutWalk);
            avalible_while_connected_.Add(buttonPutClearance);
            avalible_while_connected_.Add(buttonPutCountdown);

            avalible_while_connected_.Add(buttonGetLocator);
            avalible_while_connected_.Add(buttonGetAck);
            avalible_while_connected_.Add(buttonGetExtendedPress);
            avalible_while_connected_.Add(buttonGetWalk);
            avalible_while_connected_.Add(buttonGetClearance);
            avalible_while_connected_.Add(buttonGetCountdown);

            avalible_while_connected_.Add(buttonDeleteLocator);
            avalible_while_connected_.Add(buttonDeleteAck);
            avalible_while_connected_.Add(buttonDeleteExtendedPress);
            avalible_while_connected_.Add(buttonDeleteWalk);
            avalible_while_connected_.Add(buttonDeleteClearance);
            avalible_while_connected_.Add(buttonDeleteCountdown);

            avalible_while_connected_.Add(buttonPlayAck);
            avalible_while_connected_.Add(buttonPlayLocator);
            avalible_while_connected_.Add(buttonPlayExtendedPress);
            avalible_while_connected_.Add(buttonPlayWalk);
            avalible_while_connected_.Add(buttonPlayClearance);
            avalible_while_connected_.Add(buttonPlayCountdown);

            // Only the countdown delete and play buttons are in this group. The other messages'
            // buttons are not.
            hidden_audio_buttons_.Add(buttonDeleteCountdown);
            hidden_audio_buttons_.Add(buttonPlayCountdown);

            // Time, firmware, test, file, log and profile controls below all join the same group
            // as the audio buttons.
            avalible_while_connected_.Add(buttonSetTime);

            avalible_while_connected_.Add(buttonUpdateFirmware);
            avalible_while_connected_.Add(buttonResetConfiguration);
            avalible_while_connected_.Add(buttonReadAGC);
            avalible_while_connected_.Add(buttonReadDate);
            avalible_while_connected_.Add(buttonSetStationSpeed);
            avalible_while_connected_.Add(buttonVibTest);
            avalible_while_connected_.Add(buttonCmdSend);
            avalible_while_connected_.Add(buttonUploadAll);
            avalible_while_connected_.Add(buttonUploadAll2);
            avalible_while_connected_.Add(buttonDownloadAll);
            avalible_while_connected_.Add(sendprofiletostn);
            avalible_while_connected_.Add(buttonSetPassword);
            avalible_while_connected_.Add(buttonResetFirmware);
            avalible_while_connected_.Add(buttonGetTime);
            avalible_while_connected_.Add(buttonSetTimeMan);
            avalible_while_connected_.Add(buttonPlayTone);
            avalible_while_connected_.Add(playtone1);
            avalible_while_connected_.Add(playtone2);
            avalible_while_connected_.Add(playtone3);
            avalible_while_connected_.Add(buttonMemTest);
            avalible_while_connected_.Add(buttonUploadFactoryFirmware);
            avalible_while_connected_.Add(buttonPutFile);
            avalible_while_connected_.Add(buttonGetFile);
            avalible_while_connected_.Add(buttonRmFile);
            avalible_while_connected_.Add(buttonPutLoadAllFiles);

            avalible_while_connected_.Add(buttonViewLog);
            avalible_while_connected_.Add(buttonDeleteLogHourly);
            avalible_while_connected_.Add(buttonDeleteLogDaily);
            avalible_while_connected_.Add(buttonDeleteLogSensor);

            avalible_while_connected_.Add(sendprofiletostn);
            avalible_while_connected_.Add(loadbuttonprofile);

            avalible_while_connected_.Add(buttonprofile);
            avalible_while_connected_.Add(buttonOpen);

            avalible_while_connected_.Add(rmbutton);
            avalible_while_connected_.Add(buttonPut);

            // Off mode hides the timing, vibration, delay, location, intersection, CC number,
            // option checkbox, volume, detect and IR sensitivity controls.
            hidden_in_mode_off_.Add(label2);
            hidden_in_mode_off_.Add(numericUpDownEPTime);
            hidden_in_mode_off_.Add(label19);
            hidden_in_mode_off_.Add(numericUpDownAckRepeatTime);
            hidden_in_mode_off_.Add(label3);
            hidden_in_mode_off_.Add(numericUpDownLocatorPeriod);
            hidden_in_mode_off_.Add(label4);
            hidden_in_mode_off_.Add(numericUpDownWalkTimeout);
            hidden_in_mode_off_.Add(label23);
            hidden_in_mode_off_.Add(comboBoxClearanceMode);
            hidden_in_mode_off_.Add(label5);
            hidden_in_mode_off_.Add(numericUpDownVIBIntensity);
            hidden_in_mode_off_.Add(label20);
            hidden_in_mode_off_.Add(numericUpDownVibPulseTime);
            hidden_in_mode_off_.Add(label16);
            hidden_in_mode_off_.Add(numericUpDownWalkAudioDelay);
            hidden_in_mode_off_.Add(label17);
            hidden_in_mode_off_.Add(numericUpDownFDWAudioDelay);
            hidden_in_mode_off_.Add(labelLocation);
            hidden_in_mode_off_.Add(textBoxLocation);
            hidden_in_mode_off_.Add(labelIntersection);
            hidden_in_mode_off_.Add(textBoxIntersection);
            hidden_in_mode_off_.Add(labelCCNum);
            hidden_in_mode_off_.Add(textBoxCCNum);
            hidden_in_mode_off_.Add(checkBoxSyncCall);
            hidden_in_mode_off_.Add(checkBoxfreshwalk);
            hidden_in_mode_off_.Add(labelcanada);
            hidden_in_mode_off_.Add(checkBoxrecall);
            hidden_in_mode_off_.Add(checkBoxEpcf);
            hidden_in_mode_off_.Add(checkBoxepaps);
            hidden_in_mode_off_.Add(checkBoxVto);
            hidden_in_mode_off_.Add(checkBoxWIR);
            hidden_in_mode_off_.Add(AGCW);
            hidden_in_mode_off_.Add(WalkVolumeControl);
            hidden_in_mode_off_.Add(FDWVolumeControl);
            hidden_in_mode_off_.Add(detect1);
            hidden_in_mode_off_.Add(detect2);
            hidden_in_mode_off_.Add(detect3);
            hidden_in_mode_off_.Add(numericUpDownoffset);
            hidden_in_mode_off_.Add(numericUpDownslope);
            hidden_in_mode_off_.Add(numericUpDownDelay);
            hidden_in_mode_off_.Add(IRSensitivityBar);

            // Off mode greys these instead of hiding them, including the countdown box.
            grey_in_mode_off_.Add(label8);
            grey_in_mode_off_.Add(label9);
            grey_in_mode_off_.Add(label10);
            grey_in_mode_off_.Add(cntdwnBox);
            grey_in_mode_off_.Add(label22);

            // Test mode hides nearly the same set as off mode. It keeps the location, intersection
            // and CC number fields visible but also hides the offset, slope and delay labels and
            // label27, label29 and label30.
            hidden_in_mode_test_.Add(label2);
            hidden_in_mode_test_.Add(numericUpDownEPTime);
            hidden_in_mode_test_.Add(label19);
            hidden_in_mode_test_.Add(numericUpDownAckRepeatTime);
            hidden_in_mode_test_.Add(label3);
            hidden_in_mode_test_.Add(numericUpDownLocatorPeriod);
            hidden_in_mode_test_.Add(label4);
            hidden_in_mode_test_.Add(numericUpDownWalkTimeout);
            hidden_in_mode_test_.Add(label23);
            hidden_in_mode_test_.Add(comboBoxClearanceMode);
            hidden_in_mode_test_.Add(label5);
            hidden_in_mode_test_.Add(numericUpDownVIBIntensity);
            hidden_in_mode_test_.Add(label20);
            hidden_in_mode_test_.Add(numericUpDownVibPulseTime);
            hidden_in_mode_test_.Add(label16);
            hidden_in_mode_test_.Add(numericUpDownWalkAudioDelay);
            hidden_in_mode_test_.Add(label17);
            hidden_in_mode_test_.Add(numericUpDownFDWAudioDelay);
            hidden_in_mode_test_.Add(checkBoxSyncCall);
            hidden_in_mode_test_.Add(checkBoxfreshwalk);
            hidden_in_mode_test_.Add(labelcanada);
            hidden_in_mode_test_.Add(checkBoxrecall);
            hidden_in_mode_test_.Add(checkBoxEpcf);
            hidden_in_mode_test_.Add(checkBoxWIR);
            hidden_in_mode_test_.Add(checkBoxepaps);
            hidden_in_mode_test_.Add(checkBoxVto);
            hidden_in_mode_test_.Add(AGCW);
            hidden_in_mode_test_.Add(WalkVolumeControl);
            hidden_in_mode_test_.Add(FDWVolumeControl);
            hidden_in_mode_test_.Add(numericUpDownoffset);
            hidden_in_mode_test_.Add(offset);
            hidden_in_mode_test_.Add(slope);
            hidden_in_mode_test_.Add(numericUpDownDelay);
            hidden_in_mode_test_.Add(numericUpDownslope);
            hidden_in_mode_test_.Add(delay);
            hidden_in_mode_test_.Add(label27);
            hidden_in_mode_test_.Add(label30);
            hidden_in_mode_test_.Add(label29);
            hidden_in_mode_test_.Add(IRSensitivityBar);
            hidden_in_mode_test_.Add(detect1);
            hidden_in_mode_test_.Add(detect2);
            hidden_in_mode_test_.Add(detect3);

            // MUTCD hides only the audio delay controls, labelcanada and the two volume controls.
            hidden_in_mode_mutcd_.Add(label16);
            hidden_in_mode_mutcd_.Add(numericUpDownWalkAudioDelay);
            hidden_in_mode_mutcd_.Add(label17);
            hidden_in_mode_mutcd_.Add(numericUpDownFDWAudioDelay);
            hidden_in_mode_mutcd_.Add(labelcanada);
            hidden_in_mode_mutcd_.Add(WalkVolumeControl);
            hidden_in_mode_mutcd_.Add(FDWVolumeControl);

            // Beacon keeps the extended press, walk timeout, clearance mode and audio delay
            // settings visible. It hides the ack, locator, vibration, option checkbox, volume,
            // offset, slope, delay and detect controls.
            hidden_in_mode_beacon_.Add(label19);
            hidden_in_mode_beacon_.Add(numericUpDownAckRepeatTime);
            hidden_in_mode_beacon_.Add(label3);
            hidden_in_mode_beacon_.Add(numericUpDownLocatorPeriod);
            hidden_in_mode_beacon_.Add(label5);
            hidden_in_mode_beacon_.Add(numericUpDownVIBIntensity);
            hidden_in_mode_beacon_.Add(label20);
            hidden_in_mode_beacon_.Add(numericUpDownVibPulseTime);
            hidden_in_mode_beacon_.Add(checkBoxSyncCall);
            hidden_in_mode_beacon_.Add(checkBoxfreshwalk);
            hidden_in_mode_beacon_.Add(labelcanada);
            hidden_in_mode_beacon_.Add(checkBoxrecall);
            hidden_in_mode_beacon_.Add(checkBoxEpcf);
            hidden_in_mode_beacon_.Add(checkBoxepaps);
            hidden_in_mode_beacon_.Add(checkBoxVto);
            hidden_in_mode_beacon_.Add(AGCW);
            hidden_in_mode_beacon_.Add(checkBoxWIR);
            hidden_in_mode_beacon_.Add(WalkVolumeControl);
            hidden_in_mode_beacon_.Add(FDWVolumeControl);
            hidden_in_mode_beacon_.Add(numericUpDownoffset);
            hidden_in_mode_beacon_.Add(offset);
            hidden_in_mode_beacon_.Add(slope);
            hidden_in_mode_beacon_.Add(numericUpDownDelay);
            hidden_in_mode_beacon_.Add(numericUpDownslope);
            hidden_in_mode_beacon_.Add(delay);
            hidden_in_mode_beacon_.Add(label27);
            hidden_in_mode_beacon_.Add(label30);
            hidden_in_mode_beacon_.Add(label29);
            hidden_in_mode_beacon_.Add(IRSensitivityBar);
            hidden_in_mode_beacon_.Add(detect1);
            hidden_in_mode_beacon_.Add(detect2);
            hidden_in_mode_beacon_.Add(detect3);

            // Beacon greys three labels and has no greyed inputs.
            grey_in_mode_beacon_.Add(label7);
            grey_in_mode_beacon_.Add(label8);
            grey_in_mode_beacon_.Add(label10);

            // RRFB hides the FDW delay, ack repeat, clearance mode, most option checkboxes and
            // both volume controls. It keeps sync call and walk audio delay.
            hidden_in_mode_rrfb_.Add(label17);
            hidden_in_mode_rrfb_.Add(numericUpDownFDWAudioDelay);
            hidden_in_mode_rrfb_.Add(label19);
            hidden_in_mode_rrfb_.Add(numericUpDownAckRepeatTime);
            hidden_in_mode_rrfb_.Add(label23);
            hidden_in_mode_rrfb_.Add(comboBoxClearanceMode);
            hidden_in_mode_rrfb_.Add(checkBoxfreshwalk);
            hidden_in_mode_rrfb_.Add(labelcanada);
            hidden_in_mode_rrfb_.Add(checkBoxrecall);
            hidden_in_mode_rrfb_.Add(checkBoxEpcf);
            hidden_in_mode_rrfb_.Add(checkBoxepaps);
            hidden_in_mode_rrfb_.Add(checkBoxVto);
            hidden_in_mode_rrfb_.Add(AGCW);
            hidden_in_mode_rrfb_.Add(checkBoxWIR);
            hidden_in_mode_rrfb_.Add(WalkVolumeControl);
            hidden_in_mode_rrfb_.Add(FDWVolumeControl);

            // RRFB greys the countdown box and its label.
            grey_in_mode_rrfb_.Add(label22);
            grey_in_mode_rrfb_.Add(cntdwnBox);

            // TAC has a hide list but no grey list, and neither does test mode.
            hidden_in_mode_tac_.Add(label17);
            hidden_in_mode_tac_.Add(numericUpDownFDWAudioDelay);
            hidden_in_mode_tac_.Add(label16);
            hidden_in_mode_tac_.Add(numericUpDownWalkAudioDelay);
            hidden_in_mode_tac_.Add(checkBoxrecall);
            hidden_in_mode_tac_.Add(checkBoxEpcf);
            hidden_in_mode_tac_.Add(checkBoxepaps);
            hidden_in_mode_tac_.Add(checkBoxVto);
            hidden_in_mode_tac_.Add(AGCW);
            hidden_in_mode_tac_.Add(checkBoxWIR);
            hidden_in_mode_tac_.Add(WalkVolumeControl);
            hidden_in_mode_tac_.Add(FDWVolumeControl);

            // These are the controls switched off together while programming runs: the program
            // group, the run and test buttons, memory format and both firmware choice lists.
            disable_controls_while_programming_.Add(groupBoxProgram);
            disable_controls_while_programming_.Add(buttonRunProgramAll);
            disable_controls_while_programming_.Add(buttonRunProgramAll2);
            disable_controls_while_programming_.Add(buttonRunTestMode);
            disable_controls_while_programming_.Add(buttonMemFormat);
            disable_controls_while_programming_.Add(listBoxFirmwareChoice);
            disable_controls_while_programming_.Add(listBoxFirmwareChoice2);
            // Runs after every mode list above is full, so it can act on the complete groups.
            APSModeSetActiveItems();

            // The hardware settings box is checked only while this starting configuration is
            // applied, then cleared again.
            checkBoxEnableHardwareSettings.Checked = true;
            Configuration test_cfg = new Configuration();
            // A default Configuration whose night AGC pairs for locator and non-locator are both
            // set to A=60, B=90 before it is applied.
            test_cfg.NightLocatorAGC.A = 60;
            test_cfg.NightLocatorAGC.B = 90;
            test_cfg.NightNonLocatorAGC.A = 60;
            test_cfg.NightNonLocatorAGC.B = 90;
            ApplyConfiguration_(test_cfg);
            checkBoxEnableHardwareSettings.Checked = false;

            // The checkbox state at this point, after InitializeComponent, decides whether the
            // window starts maximized.
            if (checkBoxStartMaximized.Checked)
            {
                this.WindowState = FormWindowState.Maximized;
            }
            else
            {
                this.WindowState = FormWindowState.Normal;
            }

            // Only the first line of the file is read. An empty file gives null, which the TextBox
            // shows as empty text, and so does a line this user's key does not unprotect. The
            // remember box is checked whenever the file exists, whatever it holds.
            if (File.Exists(password_file_))
            {
                StreamReader sr = new StreamReader(password_file_);

                string saved = sr.ReadLine();
                try
                {
                    // The saved line must be Base64 of DPAPI output protected for the same Windows
                    // user, with no extra entropy, and it is decoded as UTF-8. Bad Base64 raises
                    // FormatException and a failed unprotect raises CryptographicException. Both
                    // are ignored, and any other exception leaves the constructor.
                    textBoxSetPassword.Text = saved == null ? null : Encoding.UTF8.GetString(ProtectedData.Unprotect(Convert.FromBase64String(saved), null, DataProtectionScope.CurrentUser));
                }
                catch (Exception e) when (e is FormatException || e is CryptographicException) { }

                sr.Close();

                checkBoxRemeberPassword.Checked = true;
            }

            // RotateFlip turns the image in place by 180 degrees. The same Image object is then
            // shown in both picture boxes.
            System.Drawing.Image theImage = AGPSIIUtility.Properties.Resources.MAPS_R2_PCB;
            theImage.RotateFlip(RotateFlipType.Rotate180FlipNone);
            pictureBoxPCBFirmwareSelection.Image = theImage;
            pictureBoxPCBFirmwareSelection2.Image = theImage;

            // Moving to index 1 and back to 0 makes SelectedIndexChanged fire for index 0 even if
            // 0 was already selected, because setting the current index again raises no event. The
            // first list needs at least two items for this to work.
            listBoxFirmwareChoice.SelectedIndex = 1;
            listBoxFirmwareChoice.SelectedIndex = 0;
            listBoxFirmwareChoice2.SelectedIndex = 0;


            // Called last, once every group and binding it may use has been set up.
            SetState_(false);
        }


    }
}
