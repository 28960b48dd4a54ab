/*
 * Declares one part of a Windows Forms window class. It holds Win32 device-change message codes,
 * six nested-type state records with six matching flags, a product type, option flags, hardware
 * name strings, and a field for every control in its tabbed layout. Because the class is partial,
 * all of these are instance state shared with every other declaration of the class. None has an
 * initializer, so each bool starts false, resend starts at zero, the typed state fields hold their
 * types' default values, and each control field starts null until it is assigned.
 */
using System;
using System.ComponentModel;
using System.IO.Compression;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.Runtime;

namespace AGPSIIUtility
{
    public partial class AGPSIIUtitlity : Form
    {
        static void showMessage(string msg) { }
#region WM_DEVICECHANGE
        /// <summary>
        /// Windows sends this message number to top-level windows when the hardware device
        /// configuration changes. A Form receives it through WndProc, where Message.Msg equals
        /// 0x0219, and the two codes below are values carried in the message's WParam.
        /// </summary>
        private const int WM_DEVICECHANGE = 0x0219;
        /// <summary>
        /// WParam value for a device that has been inserted and is now available. Message.WParam is
        /// an IntPtr, so it must be converted to int before it is compared with this constant.
        /// </summary>
        private const int DBT_DEVICEARRIVAL = 0x8000;
        /// <summary>
        /// WParam value for a device that has been removed. Because 0x8004 has the 0x8000 bit set,
        /// testing with a mask of DBT_DEVICEARRIVAL would match both codes, so each value must be
        /// compared exactly.
        /// </summary>
        private const int DBT_DEVICEREMOVECOMPLETE = 0x8004;
#endregion
#region Local Class Vars
        /// <summary>
        /// Six state records whose types are nested in this class, which is why they carry the
        /// AGPSIIUtitlity qualifier. Each is a separate field, so assigning one leaves the other
        /// five unchanged.
        /// </summary>
        AGPSIIUtitlity.S_APS_OFF soff;
        AGPSIIUtitlity.S_APS_MUTCD smutcd;
        AGPSIIUtitlity.S_APS_BEACON sbeacon;
        AGPSIIUtitlity.S_APS_RRFB srrfb;
        AGPSIIUtitlity.S_APS_TAC stac;
        AGPSIIUtitlity.S_APS_TEST stest;
        /// <summary>
        /// Six flags, each named after one of the records above: mutcd_init beside smutcd,
        /// beacon_init beside sbeacon, and so on through off_init beside soff. All six start false.
        /// </summary>
        bool mutcd_init;
        bool beacon_init;
        bool rrfb_init;
        bool tac_init;
        bool test_init;
        bool off_init;
        /// <summary>
        /// Holds the default value of the nested ProdcutType until it is assigned.
        /// </summary>
        AGPSIIUtitlity.ProdcutType product_type;
        bool enable_logging;
        /// <summary>
        /// These three upper-case fields are ordinary mutable instance bools, not constants, and
        /// all three start false.
        /// </summary>
        bool TAB_TESTING_ENABLED;
        bool TAB_PROGRAM_ENABLED;
        bool TAB_MISC_ENABLED;
        /// <summary>
        /// loadapsmode, isfromloadprofile and isfromloadconfig are independent bools. Nothing in
        /// their declarations stops more than one of them from being true at the same time.
        /// </summary>
        bool loadapsmode;
        bool isfromloadprofile;
        bool isfromloadconfig;
        /// <summary>
        /// Integer counter starting at zero. In an unchecked context it wraps to a negative number
        /// after passing int.MaxValue (2147483647).
        /// </summary>
        int resend;
#endregion
#region Local class strings
        /// <summary>
        /// These hardware name strings are private const fields. They are fixed at compile time and
        /// can therefore appear directly as switch case labels.
        /// </summary>
        private const string HW_NAME_FIRMWARE_AGPSII_V2 = "AGPSII V2";
        private const string HW_NAME_FIRMWARE_AGPSII_V3 = "AGPSII V3";
        private const string HW_NAME_FIRMWARE_MAPS_V2 = "MAPS V2";
        /// <summary>
        /// The value is plain "APBII" with no version suffix, even though the name ends in V2.
        /// "APBII" is also the leading text of the V3 value, "APBII V3". Any StartsWith or Contains
        /// test against "APBII" would therefore match both, unless the V3 value is tested first.
        /// </summary>
        private const string HW_NAME_FIRMWARE_APBII_V2 = "APBII";
        private const string HW_NAME_FIRMWARE_APBII_V3 = "APBII V3";
#endregion
#region Controls
        /// <summary>
        /// Holds the form's non-visual components. It starts null, so any code that disposes it
        /// must check for null first.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Every control field from here down belongs to the thread that created the form. Work
        /// running on another thread must reach these controls through Invoke or BeginInvoke.
        /// </summary>
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelMain;
        private System.Windows.Forms.Button buttonDisconnect;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        /// <summary>
        /// ToolStripProgressBar.Value must stay between Minimum and Maximum, which default to 0 and
        /// 100. A value outside that range throws ArgumentOutOfRangeException, so any progress
        /// count has to be scaled into the range first.
        /// </summary>
        private System.Windows.Forms.ToolStripProgressBar toolStripProgressBar1;
        private System.Windows.Forms.Button buttonSaveToStation;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.BindingSource settingsBindingSource;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelStatus;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPageSetup;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.GroupBox groupBoxConfig1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel8;
        /// <summary>
        /// NumericUpDown.Value is a decimal. Setting it outside Minimum..Maximum (0 to 100 by
        /// default) throws ArgumentOutOfRangeException, so a value read from elsewhere must be
        /// clamped or checked before it is assigned to this control or any NumericUpDown field
        /// below.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDownWalkTimeout;
        private System.Windows.Forms.NumericUpDown numericUpDownLocatorPeriod;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.CheckBox checkBoxSyncCall;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.NumericUpDown numericUpDownEPTime;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.NumericUpDown numericUpDownWalkAudioDelay;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.NumericUpDown numericUpDownFDWAudioDelay;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.NumericUpDown numericUpDownAckRepeatTime;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox groupBoxAudioSlots;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel7;
        private System.Windows.Forms.Button buttonDeleteWalk;
        private System.Windows.Forms.Button buttonDeleteExtendedPress;
        private System.Windows.Forms.Button buttonDeleteAck;
        private System.Windows.Forms.Button buttonGetAck;
        private System.Windows.Forms.Button buttonPlayAck;
        private System.Windows.Forms.Button buttonDeleteLocator;
        private System.Windows.Forms.Button buttonGetLocator;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        /// <summary>
        /// When nothing is chosen in these slot selectors, ComboBox.SelectedIndex is -1 and
        /// SelectedItem is null. Code that reads them has to handle that empty case.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBoxLocator;
        private System.Windows.Forms.ComboBox comboBoxAck;
        private System.Windows.Forms.ComboBox comboBoxExtendedPress;
        private System.Windows.Forms.ComboBox comboBoxWalk;
        private System.Windows.Forms.Button buttonPlayLocator;
        private System.Windows.Forms.Button buttonPlayExtendedPress;
        private System.Windows.Forms.Button buttonPlayWalk;
        private System.Windows.Forms.Button buttonGetExtendedPress;
        private System.Windows.Forms.Button buttonGetWalk;
        private System.Windows.Forms.Button buttonPutLocator;
        private System.Windows.Forms.Button buttonPutAck;
        private System.Windows.Forms.Button buttonPutExtendedPress;
        private System.Windows.Forms.Button buttonPutWalk;
        private System.Windows.Forms.Label label22;
        /// <summary>
        /// These two selectors are independent of the four above, and each has its own
        /// SelectedIndex, which is -1 when nothing is chosen.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBoxClearance;
        private System.Windows.Forms.ComboBox comboBoxCountdown;
        private System.Windows.Forms.Button buttonPutClearance;
        private System.Windows.Forms.Button buttonPutCountdown;
        private System.Windows.Forms.Button buttonPlayClearance;
        private System.Windows.Forms.Button buttonPlayCountdown;
        private System.Windows.Forms.Button buttonGetClearance;
        private System.Windows.Forms.Button buttonGetCountdown;
        private System.Windows.Forms.Button buttonDeleteClearance;
        private System.Windows.Forms.Button buttonDeleteCountdown;
        private System.Windows.Forms.GroupBox groupBoxConfig2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.ComboBox comboBoxClearanceMode;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.NumericUpDown numericUpDownVibPulseTime;
        private System.Windows.Forms.Label labelLocation;
        private System.Windows.Forms.Label labelIntersection;
        private System.Windows.Forms.Label labelCCNum;
        private System.Windows.Forms.TextBox textBoxLocation;
        private System.Windows.Forms.TextBox textBoxIntersection;
        private System.Windows.Forms.TextBox textBoxCCNum;
        private System.Windows.Forms.TabPage tabPageVolumes;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        /// <summary>
        /// Four instances of AGPS.VolumeControl, a type from the AGPS namespace rather than from
        /// System.Windows.Forms. Each is its own field and its own instance.
        /// </summary>
        private AGPS.VolumeControl volumeControlDayNonLocator;
        private AGPS.VolumeControl volumeControlDayLocator;
        private AGPS.VolumeControl volumeControlNightNonLocator;
        private AGPS.VolumeControl volumeControlNightLocator;
        private System.Windows.Forms.GroupBox groupBoxNightMode;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.Label label12;
        /// <summary>
        /// The NM start time is split across two controls, one for the hour and one for the minute.
        /// For example, 22 and 30 together give 22:30, and neither value alone is a time. Both
        /// Values are decimals and need converting to int to build a TimeSpan.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDownNMStartHour;
        private System.Windows.Forms.NumericUpDown numericUpDownNMStartMinute;
        /// <summary>
        /// CheckBox.Checked is a plain bool. The time controls beside it are separate fields and
        /// keep their values whichever way this box is set.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBoxNightMode;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel13;
        private System.Windows.Forms.Label labelAGCSensitivity;
        private System.Windows.Forms.Label labelAGCSensitivitySlow;
        private System.Windows.Forms.Label labelAGCSensitivityFast;
        private System.Windows.Forms.TabPage tabPageAdvanced;
        private System.Windows.Forms.TabPage tabPageHelp;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel14;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel30;
        private System.Windows.Forms.GroupBox groupBoxProductManuals;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel32;
        private System.Windows.Forms.Button buttonManualWiAPS;
        private System.Windows.Forms.Button buttonManualGuardian;
        private System.Windows.Forms.Button buttonManualBeacon;
        private System.Windows.Forms.GroupBox groupBoxUtilityHelp;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel15;
        private System.Windows.Forms.Button buttonReadme;
        private System.Windows.Forms.Button buttonUtilityManual;
        private System.Windows.Forms.Button buttonLicense;
        private System.Windows.Forms.Button buttonAboutUtility;
        private System.Windows.Forms.GroupBox groupBoxWiringGuides;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel31;
        private System.Windows.Forms.Button buttonWiringGuideWiAPS;
        private System.Windows.Forms.Button buttonWiringGuideGuardian;
        private System.Windows.Forms.Button buttonWiringGuideMini;
        private System.Windows.Forms.Button buttonWiringGuideBeacon;
        private System.Windows.Forms.TabPage tabPageTest;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelTesting;
        private System.Windows.Forms.GroupBox groupBoxFactoryOptions;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel12;
        private System.Windows.Forms.Button buttonMemFormat;
        private System.Windows.Forms.TextBox textBoxFactoryFirmware;
        private System.Windows.Forms.Button buttonUploadFactoryFirmware;
        private System.Windows.Forms.CheckBox checkBoxFormatMemWithTest;
        private System.Windows.Forms.Button buttonFactoryFirmware;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.GroupBox groupBoxRunTests;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
        private System.Windows.Forms.Button buttonRunTestMode;
        private System.Windows.Forms.Button buttonUploadAll2;
        private System.Windows.Forms.Button buttonCancelUpload2;
        private System.Windows.Forms.CheckBox checkBoxUploadAudioWithTest;
        private System.Windows.Forms.CheckBox checkBoxLoadFactoryFirmware;
        private System.Windows.Forms.GroupBox groupBoxHardwareTests;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel24;
        private System.Windows.Forms.Button buttonReadAGC;
        private System.Windows.Forms.Button buttonVibTest;
        private System.Windows.Forms.Button buttonReadDate;
        private System.Windows.Forms.TextBox textBoxReadDate;
        private System.Windows.Forms.TextBox textBoxReadAGC;
        private System.Windows.Forms.Button buttonPlayTone;
        /// <summary>
        /// This NumericUpDown and the TrackBar on the next line use different value types: a
        /// decimal Value here and an int Value on the TrackBar. Keeping them in step needs a
        /// conversion, and each enforces its own Minimum..Maximum range.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDownPlayTone;
        /// <summary>
        /// TrackBar.Value must stay within Minimum..Maximum, which default to 0 and 10. Assigning a
        /// value outside that range throws ArgumentOutOfRangeException.
        /// </summary>
        private System.Windows.Forms.TrackBar trackBarPlayTone;
        private System.Windows.Forms.Button buttonMemTest;
        private System.Windows.Forms.CheckBox checkBoxReadMicContinuous;
        private System.Windows.Forms.GroupBox groupBoxDeviceProgramming2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel33;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel34;
        /// <summary>
        /// ListBox.SelectedIndex is -1 when no firmware entry is selected. This list and
        /// listBoxFirmwareChoice further down are separate controls, so a selection in one does not
        /// affect the other.
        /// </summary>
        private System.Windows.Forms.ListBox listBoxFirmwareChoice2;
        private System.Windows.Forms.Button buttonRunAutoProgram2;
        private System.Windows.Forms.Button buttonRunProgramAll2;
        private System.Windows.Forms.PictureBox pictureBoxPCBFirmwareSelection2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel35;
        private System.Windows.Forms.Label labelProgStatusMSP2;
        private System.Windows.Forms.Label labelProgStatusFTDI2;
        private System.Windows.Forms.Label labelProgStatusSTBoot2;
        private System.Windows.Forms.Label labelProgStatusSTApp2;
        private System.Windows.Forms.TabPage tabPageMisc;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        private System.Windows.Forms.GroupBox groupBoxTesting;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel10;
        private System.Windows.Forms.TextBox textBoxOpenFile;
        private System.Windows.Forms.Button buttonGetFile;
        private System.Windows.Forms.Button buttonPutFile;
        private System.Windows.Forms.Button buttonOpenFile;
        private System.Windows.Forms.TextBox textBoxPutFileName;
        private System.Windows.Forms.Button buttonRmFile;
        private System.Windows.Forms.Button buttonPutLoadAllFiles;
        private System.Windows.Forms.Button buttonOpenLoadAllFiles;
        private System.Windows.Forms.TextBox textBoxLoadAllFiles;
        private System.Windows.Forms.GroupBox groupBoxConsole;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel22;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel23;
        private System.Windows.Forms.CheckBox checkBoxCmdClear;
        private System.Windows.Forms.Button buttonCmdClear;
        /// <summary>
        /// textBoxCmdOutput and textBoxCmdInput are separate TextBoxes. Text placed in one never
        /// appears in the other unless it is copied across.
        /// </summary>
        private System.Windows.Forms.TextBox textBoxCmdOutput;
        private System.Windows.Forms.TextBox textBoxCmdInput;
        private System.Windows.Forms.Button buttonCmdSend;
        private System.Windows.Forms.TabPage tabPageProgram;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelProgram;
        private System.Windows.Forms.GroupBox groupBoxProgram;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private System.Windows.Forms.CheckBox checkBoxFTDIFirmware;
        private System.Windows.Forms.CheckBox checkBoxXBeeFirmware;
        private System.Windows.Forms.CheckBox checkBoxMSPFirmware;
        private System.Windows.Forms.CheckBox checkBoxProgSTAppFirmware;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel37;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Button buttonCheckSTProgrammer;
        private System.Windows.Forms.Button buttonCheckMSPProgrammer;
        private System.Windows.Forms.Button buttonCheckFTDIProgrammer;
        private System.Windows.Forms.Button buttonCheckXBeeProgrammer;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel38;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Button buttonResetFTDIChip;
        private System.Windows.Forms.Button buttonResetMSPChip;
        private System.Windows.Forms.Button buttonResetSTChip;
        private System.Windows.Forms.Button buttonResetXBeeChip;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel39;
        private System.Windows.Forms.Label labelXBeeCOMPortSpeed;
        private System.Windows.Forms.ComboBox comboBoxXBeeCOMPort;
        private System.Windows.Forms.ComboBox comboBoxXBeeCOMSpeed;
        private System.Windows.Forms.CheckBox checkBoxProgSTBootFirmware;
        private System.Windows.Forms.Button buttonProgSTBootFirmware;
        private System.Windows.Forms.TextBox textBoxSTBootloaderFirmware;
        private System.Windows.Forms.Button buttonOpenSTBootloaderFirmware;
        private System.Windows.Forms.Button buttonProgSTAppFirmware;
        private System.Windows.Forms.Button buttonProgMSPFirmware;
        private System.Windows.Forms.Button buttonProgXBeeFirmware;
        private System.Windows.Forms.Button buttonProgFTDIFirmware;
        private System.Windows.Forms.Button buttonOpenMSPFirmware;
        private System.Windows.Forms.TextBox textBoxMSPFirmware;
        private System.Windows.Forms.Button buttonOpenXBeeFirmware;
        private System.Windows.Forms.TextBox textBoxXBeeFirmware;
        private System.Windows.Forms.Button buttonOpenFTDIFirmware;
        private System.Windows.Forms.TextBox textBoxFTDIFirmware;
        private System.Windows.Forms.Button buttonOpenSTAppFirmware;
        private System.Windows.Forms.TextBox textBoxSTAppFirmware;
        private System.Windows.Forms.GroupBox groupBoxFirmwareChoice;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel28;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel29;
        /// <summary>
        /// A separate ListBox from listBoxFirmwareChoice2. It also reports -1 from SelectedIndex
        /// when nothing is selected.
        /// </summary>
        private System.Windows.Forms.ListBox listBoxFirmwareChoice;
        private System.Windows.Forms.Button buttonRunProgramAll;
        private System.Windows.Forms.Button buttonRunAutoProgram;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel36;
        private System.Windows.Forms.Label labelProgStatusFTDI;
        private System.Windows.Forms.Label labelProgStatusMSP;
        private System.Windows.Forms.Label labelProgStatusSTApp;
        private System.Windows.Forms.Label labelProgStatusSTBoot;
        private System.Windows.Forms.PictureBox pictureBoxPCBFirmwareSelection;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel26;
        private System.Windows.Forms.TextBox textBoxProgramOutput;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel27;
        private System.Windows.Forms.Button buttonProgramOutputClear;
        private System.Windows.Forms.Button buttonConnect;
        private System.Windows.Forms.Button buttonReload;
        private System.Windows.Forms.ComboBox comboBoxMode;
        private System.Windows.Forms.CheckBox checkBoxfreshwalk;
        private System.Windows.Forms.Label labelcanada;
        private System.Windows.Forms.CheckBox checkBoxrecall;
        private System.Windows.Forms.Button buttonWiringGuideBBU;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel41;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_Time;
        /// <summary>
        /// DateTimePicker.Value must lie between MinDate and MaxDate, or assigning it throws. Time1
        /// and Time2 each hold a full DateTime independently of each other.
        /// </summary>
        private System.Windows.Forms.DateTimePicker Time1;
        private System.Windows.Forms.DateTimePicker Time2;
        private System.Windows.Forms.Button TimeTest;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label26;
        /// <summary>
        /// Declared as a ToolStripStatusLabel, so it shows text only. The bar-style progress
        /// control is toolStripProgressBar1.
        /// </summary>
        private System.Windows.Forms.ToolStripStatusLabel Progress;
        private System.Windows.Forms.Button volumeconfig;
        private System.Windows.Forms.Label label13;
        /// <summary>
        /// The NM end time is split into hour and minute controls, the same way as the start time.
        /// Nothing at the control level keeps the end time later than the start time.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDownNMEndHour;
        private System.Windows.Forms.NumericUpDown numericUpDownNMEndMinute;
        /// <summary>
        /// Sensitivity is an int on this TrackBar, limited to its Minimum..Maximum range, which
        /// defaults to 0 through 10.
        /// </summary>
        private System.Windows.Forms.TrackBar trackBarAGCSensitivity;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel11;
        private System.Windows.Forms.Button buttonDownloadAll;
        private System.Windows.Forms.Button buttonUploadAll;
        private System.Windows.Forms.Button sendprofiletostn;
        private System.Windows.Forms.Button loadbuttonprofile;
        private System.Windows.Forms.Button buttonprofile;
        private System.Windows.Forms.Button buttonCancelUpload;
        private System.Windows.Forms.CheckBox checkBoxEpcf;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel40;
        private System.Windows.Forms.CheckBox checkBoxVto;
        private System.Windows.Forms.CheckBox checkBoxepaps;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel42;
        /// <summary>
        /// Declared as a CheckBox, so its state is the bool Checked.
        /// </summary>
        private System.Windows.Forms.CheckBox AGCW;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel2;
        private System.Windows.Forms.Button audioconvert;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel43;
        private System.Windows.Forms.NumericUpDown numericUpDownVIBIntensity;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel44;
        private AGPS.VolumeControl WalkVolumeControl;
        private AGPS.VolumeControl FDWVolumeControl;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel45;
        private System.Windows.Forms.Button playtone1;
        private System.Windows.Forms.Button playtone2;
        private System.Windows.Forms.Button playtone3;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelAdvanced;
        private System.Windows.Forms.GroupBox groupBoxFirmware;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel19;
        private System.Windows.Forms.Button buttonUpdateFirmwareOpen;
        private System.Windows.Forms.Button buttonUpdateFirmware;
        private System.Windows.Forms.TextBox textBoxUpdateFirmware;
        private System.Windows.Forms.Button buttonResetConfiguration;
        private System.Windows.Forms.Button memoryformat;
        private System.Windows.Forms.Button buttonResetFirmware;
        private System.Windows.Forms.TableLayoutPanel boottable;
        private System.Windows.Forms.TextBox Bootfimware;
        private System.Windows.Forms.Label Bootlabel;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.GroupBox groupBoxSecurity;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel17;
        private System.Windows.Forms.TextBox textBoxSetPassword;
        private System.Windows.Forms.Button buttonSetPassword;
        private System.Windows.Forms.CheckBox checkBoxRemeberPassword;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel18;
        private System.Windows.Forms.Button buttonSetTime;
        private System.Windows.Forms.CheckBox checkBoxAutoPCTime;
        private System.Windows.Forms.Button buttonSetTimeMan;
        /// <summary>
        /// These two pickers each hold a complete DateTime. To take the date from one and the time
        /// from the other, use Value.Date from dateTimePickerDate and Value.TimeOfDay from
        /// dateTimePickerTime.
        /// </summary>
        private System.Windows.Forms.DateTimePicker dateTimePickerTime;
        private System.Windows.Forms.DateTimePicker dateTimePickerDate;
        private System.Windows.Forms.Button buttonGetTime;
        private System.Windows.Forms.CheckBox checkBoxStartMaximized;
        private System.Windows.Forms.CheckBox checkBoxDisableSplashScreen;
        private System.Windows.Forms.CheckBox checkBoxEditStationInfo;
        private System.Windows.Forms.CheckBox daylightsavingenable;
        private System.Windows.Forms.GroupBox groupBoxConnectionSettings;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel16;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.ComboBox comboBoxSerialPort;
        private System.Windows.Forms.ComboBox comboBoxSerialSpeed;
        private System.Windows.Forms.Button buttonSetStationSpeed;
        private System.Windows.Forms.ComboBox comboBoxSetStationSpeed;
        private System.Windows.Forms.Button buttonSetXbeeCOMSpeed;
        private System.Windows.Forms.ComboBox comboBoxSetXbeeCOMSpeed;
        private System.Windows.Forms.GroupBox groupBoxHardwareSettings;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel25;
        private System.Windows.Forms.CheckBox checkBoxEnableHardwareSettings;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelHardwareSettinsControls;
        /// <summary>
        /// Each hardware timing control keeps its own Minimum..Maximum range.
        /// numericUpDownMinSyncTime and numericUpDownMaxSyncTime are independent controls, so the
        /// controls themselves do not keep the minimum at or below the maximum.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDownButtonDebounceTime;
        private System.Windows.Forms.Label labelButtonDebounceTime;
        private System.Windows.Forms.Label labelMinClosure;
        private System.Windows.Forms.Label labelConflictResolution;
        private System.Windows.Forms.Label labelStateDebounce;
        private System.Windows.Forms.NumericUpDown numericUpDownMinClosure;
        private System.Windows.Forms.NumericUpDown numericUpDownConflictResolution;
        private System.Windows.Forms.NumericUpDown numericUpDownStateDebounce;
        private System.Windows.Forms.Label labelMinSyncTime;
        private System.Windows.Forms.NumericUpDown numericUpDownMinSyncTime;
        private System.Windows.Forms.Label labelMaxSyncTime;
        private System.Windows.Forms.NumericUpDown numericUpDownMaxSyncTime;
        private System.Windows.Forms.GroupBox groupBoxLogging;
        private System.Windows.Forms.Button buttonViewLog;
        private System.Windows.Forms.Button buttonDeleteLogHourly;
        private System.Windows.Forms.Button buttonDeleteLogDaily;
        private System.Windows.Forms.GroupBox groupBoxAudio;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel21;
        private System.Windows.Forms.Button buttonMakeCountFile;
        private System.Windows.Forms.CheckBox checkBoxNormalizeAudio;
        private System.Windows.Forms.TableLayoutPanel sensortablelayout;
        private System.Windows.Forms.GroupBox IRsettings;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel47;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel48;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.GroupBox irledconfig;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel49;
        private System.Windows.Forms.Label ontime;
        private System.Windows.Forms.Label offtime;
        /// <summary>
        /// IRontime and IRofftime are decimal-valued NumericUpDowns. Assigning either a value
        /// outside its range throws, just as with the other NumericUpDown fields.
        /// </summary>
        private System.Windows.Forms.NumericUpDown IRontime;
        private System.Windows.Forms.NumericUpDown IRofftime;
        /// <summary>
        /// An int-valued TrackBar with the same range rule as the other TrackBars: assigning a
        /// value outside Minimum..Maximum throws ArgumentOutOfRangeException.
        /// </summary>
        private System.Windows.Forms.TrackBar IRSensitivityBar;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel50;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label30;
        /// <summary>
        /// Three independent CheckBoxes. Unlike radio buttons, they allow any combination, from
        /// none to all three, to be checked at once.
        /// </summary>
        private System.Windows.Forms.CheckBox detect1;
        private System.Windows.Forms.CheckBox detect2;
        private System.Windows.Forms.CheckBox detect3;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TextBox textBoxFilename;
        private System.Windows.Forms.Button buttonPut;
        private System.Windows.Forms.Button buttonOpen;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel51;
        private System.Windows.Forms.Button rmbutton;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel52;
        private System.Windows.Forms.Button buttonDeleteLogSensor;
        private System.Windows.Forms.LinkLabel linkLabel1;
        private System.Windows.Forms.CheckBox checkBoxLog;
        private System.Windows.Forms.CheckBox checkBoxAudioFileSize;
        private System.Windows.Forms.GroupBox groupBoxRadio;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelRadio;
        private System.Windows.Forms.Button buttonHP;
        private System.Windows.Forms.Button buttonID;
        private System.Windows.Forms.TextBox textBoxID;
        private System.Windows.Forms.TextBox textBoxhp;
        private System.Windows.Forms.Button buttonWR;
        private System.Windows.Forms.Button buttonreadhp;
        private System.Windows.Forms.Button buttonreadid;
        private System.Windows.Forms.CheckBox cntdwnBox;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel9;
        private System.Windows.Forms.CheckBox checkBoxWIR;
        private System.Windows.Forms.Button buttonOpusConvert;
        /// <summary>
        /// A second TabControl nested inside the main one. Its SelectedIndex tracks tabPage1 and
        /// tabPage2 separately from tabControl1.
        /// </summary>
        private System.Windows.Forms.TabControl tabControl2;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel53;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel20;
        private System.Windows.Forms.CheckBox AutoReadConfigcheckBox;
        private System.Windows.Forms.TableLayoutPanel sensordetecttale;
        /// <summary>
        /// numericUpDownDelay, numericUpDownslope and numericUpDownoffset are decimal-valued.
        /// DecimalPlaces defaults to 0, so unless it is changed they display whole numbers,
        /// although Value can still hold a fraction.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDownDelay;
        private System.Windows.Forms.Label delay;
        private System.Windows.Forms.NumericUpDown numericUpDownslope;
        private System.Windows.Forms.Label slope;
        private System.Windows.Forms.Label offset;
        private System.Windows.Forms.NumericUpDown numericUpDownoffset;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel46;
        /// <summary>
        /// Two independent CheckBoxes, so both can be checked, or neither, at the same time.
        /// </summary>
        private System.Windows.Forms.CheckBox locationBox1;
        private System.Windows.Forms.CheckBox locationBox2;
#endregion
    }
}
