namespace AGPSIIUtility
{
    partial class AGPSIIUtitlity
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tableLayoutPanelMain = new System.Windows.Forms.TableLayoutPanel();
            this.buttonConnect = new System.Windows.Forms.Button();
            this.buttonDisconnect = new System.Windows.Forms.Button();
            this.buttonReload = new System.Windows.Forms.Button();
            this.buttonSaveToStation = new System.Windows.Forms.Button();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPageSetup = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.groupBoxConfig1 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel8 = new System.Windows.Forms.TableLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.comboBoxMode = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.numericUpDownWalkTimeout = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.numericUpDownLocatorPeriod = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.numericUpDownEPTime = new System.Windows.Forms.NumericUpDown();
            this.label19 = new System.Windows.Forms.Label();
            this.numericUpDownAckRepeatTime = new System.Windows.Forms.NumericUpDown();
            this.label16 = new System.Windows.Forms.Label();
            this.numericUpDownWalkAudioDelay = new System.Windows.Forms.NumericUpDown();
            this.label17 = new System.Windows.Forms.Label();
            this.numericUpDownFDWAudioDelay = new System.Windows.Forms.NumericUpDown();
            this.checkBoxSyncCall = new System.Windows.Forms.CheckBox();
            this.tableLayoutPanel40 = new System.Windows.Forms.TableLayoutPanel();
            this.checkBoxfreshwalk = new System.Windows.Forms.CheckBox();
            this.labelcanada = new System.Windows.Forms.Label();
            this.checkBoxrecall = new System.Windows.Forms.CheckBox();
            this.checkBoxVto = new System.Windows.Forms.CheckBox();
            this.tableLayoutPanel9 = new System.Windows.Forms.TableLayoutPanel();
            this.AGCW = new System.Windows.Forms.CheckBox();
            this.checkBoxWIR = new System.Windows.Forms.CheckBox();
            this.groupBoxConfig2 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.label23 = new System.Windows.Forms.Label();
            this.comboBoxClearanceMode = new System.Windows.Forms.ComboBox();
            this.tableLayoutPanel46 = new System.Windows.Forms.TableLayoutPanel();
            this.locationBox1 = new System.Windows.Forms.CheckBox();
            this.locationBox2 = new System.Windows.Forms.CheckBox();
            this.tableLayoutPanel43 = new System.Windows.Forms.TableLayoutPanel();
            this.label5 = new System.Windows.Forms.Label();
            this.numericUpDownVIBIntensity = new System.Windows.Forms.NumericUpDown();
            this.label20 = new System.Windows.Forms.Label();
            this.numericUpDownVibPulseTime = new System.Windows.Forms.NumericUpDown();
            this.tableLayoutPanel42 = new System.Windows.Forms.TableLayoutPanel();
            this.checkBoxepaps = new System.Windows.Forms.CheckBox();
            this.checkBoxEpcf = new System.Windows.Forms.CheckBox();
            this.tableLayoutPanel44 = new System.Windows.Forms.TableLayoutPanel();
            this.WalkVolumeControl = new AGPS.VolumeControl();
            this.FDWVolumeControl = new AGPS.VolumeControl();
            this.checkBoxEditStationInfo = new System.Windows.Forms.CheckBox();
            this.labelLocation = new System.Windows.Forms.Label();
            this.textBoxLocation = new System.Windows.Forms.TextBox();
            this.labelIntersection = new System.Windows.Forms.Label();
            this.textBoxIntersection = new System.Windows.Forms.TextBox();
            this.labelCCNum = new System.Windows.Forms.Label();
            this.textBoxCCNum = new System.Windows.Forms.TextBox();
            this.sensortablelayout = new System.Windows.Forms.TableLayoutPanel();
            this.IRsettings = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel47 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel48 = new System.Windows.Forms.TableLayoutPanel();
            this.label27 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.IRSensitivityBar = new System.Windows.Forms.TrackBar();
            this.label30 = new System.Windows.Forms.Label();
            this.tableLayoutPanel50 = new System.Windows.Forms.TableLayoutPanel();
            this.detect1 = new System.Windows.Forms.CheckBox();
            this.detect2 = new System.Windows.Forms.CheckBox();
            this.detect3 = new System.Windows.Forms.CheckBox();
            this.irledconfig = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel49 = new System.Windows.Forms.TableLayoutPanel();
            this.ontime = new System.Windows.Forms.Label();
            this.IRontime = new System.Windows.Forms.NumericUpDown();
            this.offtime = new System.Windows.Forms.Label();
            this.IRofftime = new System.Windows.Forms.NumericUpDown();
            this.sensordetecttale = new System.Windows.Forms.TableLayoutPanel();
            this.label28 = new System.Windows.Forms.Label();
            this.delay = new System.Windows.Forms.Label();
            this.numericUpDownDelay = new System.Windows.Forms.NumericUpDown();
            this.slope = new System.Windows.Forms.Label();
            this.numericUpDownslope = new System.Windows.Forms.NumericUpDown();
            this.offset = new System.Windows.Forms.Label();
            this.numericUpDownoffset = new System.Windows.Forms.NumericUpDown();
            this.groupBoxAudioSlots = new System.Windows.Forms.GroupBox();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.tableLayoutPanel7 = new System.Windows.Forms.TableLayoutPanel();
            this.label8 = new System.Windows.Forms.Label();
            this.comboBoxLocator = new System.Windows.Forms.ComboBox();
            this.buttonPutLocator = new System.Windows.Forms.Button();
            this.buttonPlayLocator = new System.Windows.Forms.Button();
            this.buttonGetLocator = new System.Windows.Forms.Button();
            this.buttonDeleteLocator = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.comboBoxAck = new System.Windows.Forms.ComboBox();
            this.buttonPutAck = new System.Windows.Forms.Button();
            this.buttonPlayAck = new System.Windows.Forms.Button();
            this.buttonGetAck = new System.Windows.Forms.Button();
            this.buttonDeleteAck = new System.Windows.Forms.Button();
            this.label10 = new System.Windows.Forms.Label();
            this.comboBoxExtendedPress = new System.Windows.Forms.ComboBox();
            this.buttonPutExtendedPress = new System.Windows.Forms.Button();
            this.buttonPlayExtendedPress = new System.Windows.Forms.Button();
            this.buttonGetExtendedPress = new System.Windows.Forms.Button();
            this.buttonDeleteExtendedPress = new System.Windows.Forms.Button();
            this.label9 = new System.Windows.Forms.Label();
            this.comboBoxWalk = new System.Windows.Forms.ComboBox();
            this.buttonPutWalk = new System.Windows.Forms.Button();
            this.buttonPlayWalk = new System.Windows.Forms.Button();
            this.buttonGetWalk = new System.Windows.Forms.Button();
            this.buttonDeleteWalk = new System.Windows.Forms.Button();
            this.label22 = new System.Windows.Forms.Label();
            this.comboBoxClearance = new System.Windows.Forms.ComboBox();
            this.buttonPutClearance = new System.Windows.Forms.Button();
            this.buttonPlayClearance = new System.Windows.Forms.Button();
            this.buttonGetClearance = new System.Windows.Forms.Button();
            this.buttonDeleteClearance = new System.Windows.Forms.Button();
            this.cntdwnBox = new System.Windows.Forms.CheckBox();
            this.comboBoxCountdown = new System.Windows.Forms.ComboBox();
            this.buttonPutCountdown = new System.Windows.Forms.Button();
            this.buttonPlayCountdown = new System.Windows.Forms.Button();
            this.buttonGetCountdown = new System.Windows.Forms.Button();
            this.buttonDeleteCountdown = new System.Windows.Forms.Button();
            this.tableLayoutPanel11 = new System.Windows.Forms.TableLayoutPanel();
            this.buttonDownloadAll = new System.Windows.Forms.Button();
            this.buttonUploadAll = new System.Windows.Forms.Button();
            this.sendprofiletostn = new System.Windows.Forms.Button();
            this.loadbuttonprofile = new System.Windows.Forms.Button();
            this.buttonprofile = new System.Windows.Forms.Button();
            this.buttonLoadFromComputer = new System.Windows.Forms.Button();
            this.buttonCancelUpload = new System.Windows.Forms.Button();
            this.tabPageVolumes = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.volumeControlDayLocator = new AGPS.VolumeControl();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.volumeControlDayNonLocator = new AGPS.VolumeControl();
            this.groupBoxNightMode = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.checkBoxNightMode = new System.Windows.Forms.CheckBox();
            this.label12 = new System.Windows.Forms.Label();
            this.numericUpDownNMStartHour = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownNMStartMinute = new System.Windows.Forms.NumericUpDown();
            this.label13 = new System.Windows.Forms.Label();
            this.numericUpDownNMEndHour = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownNMEndMinute = new System.Windows.Forms.NumericUpDown();
            this.tabControl2 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel53 = new System.Windows.Forms.TableLayoutPanel();
            this.volumeControlNightLocator = new AGPS.VolumeControl();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel20 = new System.Windows.Forms.TableLayoutPanel();
            this.volumeControlNightNonLocator = new AGPS.VolumeControl();
            this.tableLayoutPanel13 = new System.Windows.Forms.TableLayoutPanel();
            this.labelAGCSensitivity = new System.Windows.Forms.Label();
            this.labelAGCSensitivitySlow = new System.Windows.Forms.Label();
            this.trackBarAGCSensitivity = new System.Windows.Forms.TrackBar();
            this.labelAGCSensitivityFast = new System.Windows.Forms.Label();
            this.volumeconfig = new System.Windows.Forms.Button();
            this.tabPageAdvanced = new System.Windows.Forms.TabPage();
            this.flowLayoutPanelAdvanced = new System.Windows.Forms.FlowLayoutPanel();
            this.groupBoxConnectionSettings = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel16 = new System.Windows.Forms.TableLayoutPanel();
            this.label6 = new System.Windows.Forms.Label();
            this.comboBoxSerialPort = new System.Windows.Forms.ComboBox();
            this.label18 = new System.Windows.Forms.Label();
            this.comboBoxSerialSpeed = new System.Windows.Forms.ComboBox();
            this.buttonSetStationSpeed = new System.Windows.Forms.Button();
            this.comboBoxSetStationSpeed = new System.Windows.Forms.ComboBox();
            this.buttonSetXbeeCOMSpeed = new System.Windows.Forms.Button();
            this.comboBoxSetXbeeCOMSpeed = new System.Windows.Forms.ComboBox();
            this.groupBoxSecurity = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel17 = new System.Windows.Forms.TableLayoutPanel();
            this.textBoxSetPassword = new System.Windows.Forms.TextBox();
            this.buttonSetPassword = new System.Windows.Forms.Button();
            this.checkBoxRemeberPassword = new System.Windows.Forms.CheckBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel18 = new System.Windows.Forms.TableLayoutPanel();
            this.buttonSetTime = new System.Windows.Forms.Button();
            this.checkBoxAutoPCTime = new System.Windows.Forms.CheckBox();
            this.dateTimePickerDate = new System.Windows.Forms.DateTimePicker();
            this.dateTimePickerTime = new System.Windows.Forms.DateTimePicker();
            this.buttonSetTimeMan = new System.Windows.Forms.Button();
            this.buttonGetTime = new System.Windows.Forms.Button();
            this.daylightsavingenable = new System.Windows.Forms.CheckBox();
            this.tableLayoutPanel_Time = new System.Windows.Forms.TableLayoutPanel();
            this.label15 = new System.Windows.Forms.Label();
            this.Time1 = new System.Windows.Forms.DateTimePicker();
            this.TimeTest = new System.Windows.Forms.Button();
            this.label26 = new System.Windows.Forms.Label();
            this.Time2 = new System.Windows.Forms.DateTimePicker();
            this.groupBoxFirmware = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel19 = new System.Windows.Forms.TableLayoutPanel();
            this.textBoxUpdateFirmware = new System.Windows.Forms.TextBox();
            this.buttonUpdateFirmwareOpen = new System.Windows.Forms.Button();
            this.buttonUpdateFirmware = new System.Windows.Forms.Button();
            this.buttonResetFirmware = new System.Windows.Forms.Button();
            this.buttonResetConfiguration = new System.Windows.Forms.Button();
            this.memoryformat = new System.Windows.Forms.Button();
            this.boottable = new System.Windows.Forms.TableLayoutPanel();
            this.Bootlabel = new System.Windows.Forms.Label();
            this.Bootfimware = new System.Windows.Forms.TextBox();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.groupBoxHardwareSettings = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel25 = new System.Windows.Forms.TableLayoutPanel();
            this.checkBoxEnableHardwareSettings = new System.Windows.Forms.CheckBox();
            this.tableLayoutPanelHardwareSettinsControls = new System.Windows.Forms.TableLayoutPanel();
            this.labelButtonDebounceTime = new System.Windows.Forms.Label();
            this.numericUpDownButtonDebounceTime = new System.Windows.Forms.NumericUpDown();
            this.labelMinClosure = new System.Windows.Forms.Label();
            this.numericUpDownMinClosure = new System.Windows.Forms.NumericUpDown();
            this.labelConflictResolution = new System.Windows.Forms.Label();
            this.numericUpDownConflictResolution = new System.Windows.Forms.NumericUpDown();
            this.labelStateDebounce = new System.Windows.Forms.Label();
            this.numericUpDownStateDebounce = new System.Windows.Forms.NumericUpDown();
            this.labelMinSyncTime = new System.Windows.Forms.Label();
            this.numericUpDownMinSyncTime = new System.Windows.Forms.NumericUpDown();
            this.labelMaxSyncTime = new System.Windows.Forms.Label();
            this.numericUpDownMaxSyncTime = new System.Windows.Forms.NumericUpDown();
            this.groupBoxLogging = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel52 = new System.Windows.Forms.TableLayoutPanel();
            this.buttonViewLog = new System.Windows.Forms.Button();
            this.checkBoxLog = new System.Windows.Forms.CheckBox();
            this.buttonDeleteLogHourly = new System.Windows.Forms.Button();
            this.buttonDeleteLogDaily = new System.Windows.Forms.Button();
            this.buttonDeleteLogSensor = new System.Windows.Forms.Button();
            this.groupBoxAudio = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel21 = new System.Windows.Forms.TableLayoutPanel();
            this.buttonMakeCountFile = new System.Windows.Forms.Button();
            this.checkBoxNormalizeAudio = new System.Windows.Forms.CheckBox();
            this.audioconvert = new System.Windows.Forms.Button();
            this.checkBoxAudioFileSize = new System.Windows.Forms.CheckBox();
            this.buttonOpusConvert = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel51 = new System.Windows.Forms.TableLayoutPanel();
            this.textBoxFilename = new System.Windows.Forms.TextBox();
            this.buttonOpen = new System.Windows.Forms.Button();
            this.buttonPut = new System.Windows.Forms.Button();
            this.rmbutton = new System.Windows.Forms.Button();
            this.tableLayoutPanel41 = new System.Windows.Forms.TableLayoutPanel();
            this.checkBoxStartMaximized = new System.Windows.Forms.CheckBox();
            this.checkBoxDisableSplashScreen = new System.Windows.Forms.CheckBox();
            this.AutoReadConfigcheckBox = new System.Windows.Forms.CheckBox();
            this.groupBoxRadio = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanelRadio = new System.Windows.Forms.TableLayoutPanel();
            this.buttonHP = new System.Windows.Forms.Button();
            this.textBoxhp = new System.Windows.Forms.TextBox();
            this.buttonreadhp = new System.Windows.Forms.Button();
            this.buttonID = new System.Windows.Forms.Button();
            this.textBoxID = new System.Windows.Forms.TextBox();
            this.buttonreadid = new System.Windows.Forms.Button();
            this.buttonWR = new System.Windows.Forms.Button();
            this.tabPageHelp = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel14 = new System.Windows.Forms.TableLayoutPanel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.tableLayoutPanel30 = new System.Windows.Forms.TableLayoutPanel();
            this.groupBoxUtilityHelp = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel15 = new System.Windows.Forms.TableLayoutPanel();
            this.buttonUtilityManual = new System.Windows.Forms.Button();
            this.buttonReadme = new System.Windows.Forms.Button();
            this.buttonLicense = new System.Windows.Forms.Button();
            this.buttonAboutUtility = new System.Windows.Forms.Button();
            this.groupBoxProductManuals = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel32 = new System.Windows.Forms.TableLayoutPanel();
            this.buttonManualWiAPS = new System.Windows.Forms.Button();
            this.buttonManualGuardian = new System.Windows.Forms.Button();
            this.buttonManualBeacon = new System.Windows.Forms.Button();
            this.groupBoxWiringGuides = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel31 = new System.Windows.Forms.TableLayoutPanel();
            this.buttonWiringGuideWiAPS = new System.Windows.Forms.Button();
            this.buttonWiringGuideGuardian = new System.Windows.Forms.Button();
            this.buttonWiringGuideMini = new System.Windows.Forms.Button();
            this.buttonWiringGuideBeacon = new System.Windows.Forms.Button();
            this.buttonWiringGuideBBU = new System.Windows.Forms.Button();
            this.tabPageTest = new System.Windows.Forms.TabPage();
            this.flowLayoutPanelTesting = new System.Windows.Forms.FlowLayoutPanel();
            this.groupBoxFactoryOptions = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel12 = new System.Windows.Forms.TableLayoutPanel();
            this.label25 = new System.Windows.Forms.Label();
            this.textBoxFactoryFirmware = new System.Windows.Forms.TextBox();
            this.buttonFactoryFirmware = new System.Windows.Forms.Button();
            this.buttonUploadFactoryFirmware = new System.Windows.Forms.Button();
            this.buttonMemFormat = new System.Windows.Forms.Button();
            this.checkBoxFormatMemWithTest = new System.Windows.Forms.CheckBox();
            this.groupBoxRunTests = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.buttonRunTestMode = new System.Windows.Forms.Button();
            this.buttonUploadAll2 = new System.Windows.Forms.Button();
            this.buttonCancelUpload2 = new System.Windows.Forms.Button();
            this.checkBoxUploadAudioWithTest = new System.Windows.Forms.CheckBox();
            this.checkBoxLoadFactoryFirmware = new System.Windows.Forms.CheckBox();
            this.groupBoxHardwareTests = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel24 = new System.Windows.Forms.TableLayoutPanel();
            this.buttonReadAGC = new System.Windows.Forms.Button();
            this.textBoxReadAGC = new System.Windows.Forms.TextBox();
            this.checkBoxReadMicContinuous = new System.Windows.Forms.CheckBox();
            this.buttonReadDate = new System.Windows.Forms.Button();
            this.textBoxReadDate = new System.Windows.Forms.TextBox();
            this.buttonVibTest = new System.Windows.Forms.Button();
            this.buttonMemTest = new System.Windows.Forms.Button();
            this.buttonPlayTone = new System.Windows.Forms.Button();
            this.numericUpDownPlayTone = new System.Windows.Forms.NumericUpDown();
            this.trackBarPlayTone = new System.Windows.Forms.TrackBar();
            this.tableLayoutPanel45 = new System.Windows.Forms.TableLayoutPanel();
            this.playtone1 = new System.Windows.Forms.Button();
            this.playtone2 = new System.Windows.Forms.Button();
            this.playtone3 = new System.Windows.Forms.Button();
            this.groupBoxDeviceProgramming2 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel33 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel34 = new System.Windows.Forms.TableLayoutPanel();
            this.listBoxFirmwareChoice2 = new System.Windows.Forms.ListBox();
            this.buttonRunProgramAll2 = new System.Windows.Forms.Button();
            this.buttonRunAutoProgram2 = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel35 = new System.Windows.Forms.TableLayoutPanel();
            this.labelProgStatusSTBoot2 = new System.Windows.Forms.Label();
            this.labelProgStatusSTApp2 = new System.Windows.Forms.Label();
            this.labelProgStatusMSP2 = new System.Windows.Forms.Label();
            this.labelProgStatusFTDI2 = new System.Windows.Forms.Label();
            this.pictureBoxPCBFirmwareSelection2 = new System.Windows.Forms.PictureBox();
            this.tabPageProgram = new System.Windows.Forms.TabPage();
            this.flowLayoutPanelProgram = new System.Windows.Forms.FlowLayoutPanel();
            this.groupBoxProgram = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.checkBoxProgSTBootFirmware = new System.Windows.Forms.CheckBox();
            this.textBoxSTBootloaderFirmware = new System.Windows.Forms.TextBox();
            this.buttonOpenSTBootloaderFirmware = new System.Windows.Forms.Button();
            this.buttonProgSTBootFirmware = new System.Windows.Forms.Button();
            this.checkBoxProgSTAppFirmware = new System.Windows.Forms.CheckBox();
            this.textBoxSTAppFirmware = new System.Windows.Forms.TextBox();
            this.buttonOpenSTAppFirmware = new System.Windows.Forms.Button();
            this.buttonProgSTAppFirmware = new System.Windows.Forms.Button();
            this.checkBoxMSPFirmware = new System.Windows.Forms.CheckBox();
            this.textBoxMSPFirmware = new System.Windows.Forms.TextBox();
            this.buttonOpenMSPFirmware = new System.Windows.Forms.Button();
            this.buttonProgMSPFirmware = new System.Windows.Forms.Button();
            this.checkBoxXBeeFirmware = new System.Windows.Forms.CheckBox();
            this.textBoxXBeeFirmware = new System.Windows.Forms.TextBox();
            this.buttonOpenXBeeFirmware = new System.Windows.Forms.Button();
            this.buttonProgXBeeFirmware = new System.Windows.Forms.Button();
            this.checkBoxFTDIFirmware = new System.Windows.Forms.CheckBox();
            this.textBoxFTDIFirmware = new System.Windows.Forms.TextBox();
            this.buttonOpenFTDIFirmware = new System.Windows.Forms.Button();
            this.buttonProgFTDIFirmware = new System.Windows.Forms.Button();
            this.tableLayoutPanel37 = new System.Windows.Forms.TableLayoutPanel();
            this.label11 = new System.Windows.Forms.Label();
            this.buttonCheckSTProgrammer = new System.Windows.Forms.Button();
            this.buttonCheckMSPProgrammer = new System.Windows.Forms.Button();
            this.buttonCheckFTDIProgrammer = new System.Windows.Forms.Button();
            this.buttonCheckXBeeProgrammer = new System.Windows.Forms.Button();
            this.tableLayoutPanel38 = new System.Windows.Forms.TableLayoutPanel();
            this.label24 = new System.Windows.Forms.Label();
            this.buttonResetFTDIChip = new System.Windows.Forms.Button();
            this.buttonResetMSPChip = new System.Windows.Forms.Button();
            this.buttonResetSTChip = new System.Windows.Forms.Button();
            this.buttonResetXBeeChip = new System.Windows.Forms.Button();
            this.tableLayoutPanel39 = new System.Windows.Forms.TableLayoutPanel();
            this.labelXBeeCOMPortSpeed = new System.Windows.Forms.Label();
            this.comboBoxXBeeCOMPort = new System.Windows.Forms.ComboBox();
            this.comboBoxXBeeCOMSpeed = new System.Windows.Forms.ComboBox();
            this.groupBoxFirmwareChoice = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel28 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel29 = new System.Windows.Forms.TableLayoutPanel();
            this.listBoxFirmwareChoice = new System.Windows.Forms.ListBox();
            this.buttonRunProgramAll = new System.Windows.Forms.Button();
            this.buttonRunAutoProgram = new System.Windows.Forms.Button();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel36 = new System.Windows.Forms.TableLayoutPanel();
            this.labelProgStatusSTBoot = new System.Windows.Forms.Label();
            this.labelProgStatusSTApp = new System.Windows.Forms.Label();
            this.labelProgStatusMSP = new System.Windows.Forms.Label();
            this.labelProgStatusFTDI = new System.Windows.Forms.Label();
            this.pictureBoxPCBFirmwareSelection = new System.Windows.Forms.PictureBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel26 = new System.Windows.Forms.TableLayoutPanel();
            this.textBoxProgramOutput = new System.Windows.Forms.TextBox();
            this.tableLayoutPanel27 = new System.Windows.Forms.TableLayoutPanel();
            this.buttonProgramOutputClear = new System.Windows.Forms.Button();
            this.tabPageMisc = new System.Windows.Forms.TabPage();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.groupBoxTesting = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel10 = new System.Windows.Forms.TableLayoutPanel();
            this.textBoxOpenFile = new System.Windows.Forms.TextBox();
            this.buttonOpenFile = new System.Windows.Forms.Button();
            this.buttonPutFile = new System.Windows.Forms.Button();
            this.textBoxPutFileName = new System.Windows.Forms.TextBox();
            this.buttonGetFile = new System.Windows.Forms.Button();
            this.buttonRmFile = new System.Windows.Forms.Button();
            this.textBoxLoadAllFiles = new System.Windows.Forms.TextBox();
            this.buttonOpenLoadAllFiles = new System.Windows.Forms.Button();
            this.buttonPutLoadAllFiles = new System.Windows.Forms.Button();
            this.groupBoxConsole = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel22 = new System.Windows.Forms.TableLayoutPanel();
            this.textBoxCmdOutput = new System.Windows.Forms.TextBox();
            this.tableLayoutPanel23 = new System.Windows.Forms.TableLayoutPanel();
            this.textBoxCmdInput = new System.Windows.Forms.TextBox();
            this.buttonCmdSend = new System.Windows.Forms.Button();
            this.buttonCmdClear = new System.Windows.Forms.Button();
            this.checkBoxCmdClear = new System.Windows.Forms.CheckBox();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.Progress = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripProgressBar1 = new System.Windows.Forms.ToolStripProgressBar();
            this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.settingsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.tableLayoutPanelMain.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPageSetup.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.groupBoxConfig1.SuspendLayout();
            this.tableLayoutPanel8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownWalkTimeout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLocatorPeriod)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownEPTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAckRepeatTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownWalkAudioDelay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownFDWAudioDelay)).BeginInit();
            this.tableLayoutPanel40.SuspendLayout();
            this.tableLayoutPanel9.SuspendLayout();
            this.groupBoxConfig2.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel46.SuspendLayout();
            this.tableLayoutPanel43.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownVIBIntensity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownVibPulseTime)).BeginInit();
            this.tableLayoutPanel42.SuspendLayout();
            this.tableLayoutPanel44.SuspendLayout();
            this.sensortablelayout.SuspendLayout();
            this.IRsettings.SuspendLayout();
            this.tableLayoutPanel47.SuspendLayout();
            this.tableLayoutPanel48.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.IRSensitivityBar)).BeginInit();
            this.tableLayoutPanel50.SuspendLayout();
            this.irledconfig.SuspendLayout();
            this.tableLayoutPanel49.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.IRontime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.IRofftime)).BeginInit();
            this.sensordetecttale.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDelay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownslope)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownoffset)).BeginInit();
            this.groupBoxAudioSlots.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.tableLayoutPanel7.SuspendLayout();
            this.tableLayoutPanel11.SuspendLayout();
            this.tabPageVolumes.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.groupBoxNightMode.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownNMStartHour)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownNMStartMinute)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownNMEndHour)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownNMEndMinute)).BeginInit();
            this.tabControl2.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tableLayoutPanel53.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tableLayoutPanel20.SuspendLayout();
            this.tableLayoutPanel13.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarAGCSensitivity)).BeginInit();
            this.tabPageAdvanced.SuspendLayout();
            this.flowLayoutPanelAdvanced.SuspendLayout();
            this.groupBoxConnectionSettings.SuspendLayout();
            this.tableLayoutPanel16.SuspendLayout();
            this.groupBoxSecurity.SuspendLayout();
            this.tableLayoutPanel17.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.tableLayoutPanel18.SuspendLayout();
            this.tableLayoutPanel_Time.SuspendLayout();
            this.groupBoxFirmware.SuspendLayout();
            this.tableLayoutPanel19.SuspendLayout();
            this.boottable.SuspendLayout();
            this.groupBoxHardwareSettings.SuspendLayout();
            this.tableLayoutPanel25.SuspendLayout();
            this.tableLayoutPanelHardwareSettinsControls.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownButtonDebounceTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMinClosure)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownConflictResolution)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownStateDebounce)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMinSyncTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMaxSyncTime)).BeginInit();
            this.groupBoxLogging.SuspendLayout();
            this.tableLayoutPanel52.SuspendLayout();
            this.groupBoxAudio.SuspendLayout();
            this.tableLayoutPanel21.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.tableLayoutPanel51.SuspendLayout();
            this.tableLayoutPanel41.SuspendLayout();
            this.groupBoxRadio.SuspendLayout();
            this.tableLayoutPanelRadio.SuspendLayout();
            this.tabPageHelp.SuspendLayout();
            this.tableLayoutPanel14.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.tableLayoutPanel30.SuspendLayout();
            this.groupBoxUtilityHelp.SuspendLayout();
            this.tableLayoutPanel15.SuspendLayout();
            this.groupBoxProductManuals.SuspendLayout();
            this.tableLayoutPanel32.SuspendLayout();
            this.groupBoxWiringGuides.SuspendLayout();
            this.tableLayoutPanel31.SuspendLayout();
            this.tabPageTest.SuspendLayout();
            this.flowLayoutPanelTesting.SuspendLayout();
            this.groupBoxFactoryOptions.SuspendLayout();
            this.tableLayoutPanel12.SuspendLayout();
            this.groupBoxRunTests.SuspendLayout();
            this.tableLayoutPanel6.SuspendLayout();
            this.groupBoxHardwareTests.SuspendLayout();
            this.tableLayoutPanel24.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPlayTone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarPlayTone)).BeginInit();
            this.tableLayoutPanel45.SuspendLayout();
            this.groupBoxDeviceProgramming2.SuspendLayout();
            this.tableLayoutPanel33.SuspendLayout();
            this.tableLayoutPanel34.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.tableLayoutPanel35.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPCBFirmwareSelection2)).BeginInit();
            this.tabPageProgram.SuspendLayout();
            this.flowLayoutPanelProgram.SuspendLayout();
            this.groupBoxProgram.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            this.tableLayoutPanel37.SuspendLayout();
            this.tableLayoutPanel38.SuspendLayout();
            this.tableLayoutPanel39.SuspendLayout();
            this.groupBoxFirmwareChoice.SuspendLayout();
            this.tableLayoutPanel28.SuspendLayout();
            this.tableLayoutPanel29.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.tableLayoutPanel36.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPCBFirmwareSelection)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.tableLayoutPanel26.SuspendLayout();
            this.tableLayoutPanel27.SuspendLayout();
            this.tabPageMisc.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            this.groupBoxTesting.SuspendLayout();
            this.tableLayoutPanel10.SuspendLayout();
            this.groupBoxConsole.SuspendLayout();
            this.tableLayoutPanel22.SuspendLayout();
            this.tableLayoutPanel23.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.settingsBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanelMain
            // 
            this.tableLayoutPanelMain.ColumnCount = 5;
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelMain.Controls.Add(this.buttonConnect, 0, 0);
            this.tableLayoutPanelMain.Controls.Add(this.buttonDisconnect, 1, 0);
            this.tableLayoutPanelMain.Controls.Add(this.buttonReload, 2, 0);
            this.tableLayoutPanelMain.Controls.Add(this.buttonSaveToStation, 3, 0);
            this.tableLayoutPanelMain.Controls.Add(this.tabControl1, 0, 1);
            this.tableLayoutPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelMain.Name = "tableLayoutPanelMain";
            this.tableLayoutPanelMain.RowCount = 2;
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelMain.TabIndex = 0;
            // 
            // buttonConnect
            // 
            this.buttonConnect.AutoSize = true;
            this.buttonConnect.Name = "buttonConnect";
            this.buttonConnect.Size = new System.Drawing.Size(75, 23);
            this.buttonConnect.TabIndex = 0;
            this.buttonConnect.Text = "Connect";
            this.buttonConnect.UseVisualStyleBackColor = true;
            this.buttonConnect.Click += new System.EventHandler(this.buttonConnect_Click);
            // 
            // buttonDisconnect
            // 
            this.buttonDisconnect.AutoSize = true;
            this.buttonDisconnect.Name = "buttonDisconnect";
            this.buttonDisconnect.Size = new System.Drawing.Size(75, 23);
            this.buttonDisconnect.TabIndex = 1;
            this.buttonDisconnect.Text = "Disconnect";
            this.buttonDisconnect.UseVisualStyleBackColor = true;
            this.buttonDisconnect.Click += new System.EventHandler(this.buttonDisconnect_Click);
            // 
            // buttonReload
            // 
            this.buttonReload.AutoSize = true;
            this.buttonReload.Name = "buttonReload";
            this.buttonReload.Size = new System.Drawing.Size(90, 23);
            this.buttonReload.TabIndex = 2;
            this.buttonReload.Text = "Read Config";
            this.buttonReload.UseVisualStyleBackColor = true;
            this.buttonReload.Click += new System.EventHandler(this.buttonReload_Click);
            // 
            // buttonSaveToStation
            // 
            this.buttonSaveToStation.AutoSize = true;
            this.buttonSaveToStation.Name = "buttonSaveToStation";
            this.buttonSaveToStation.Size = new System.Drawing.Size(90, 23);
            this.buttonSaveToStation.TabIndex = 3;
            this.buttonSaveToStation.Text = "Send Config";
            this.buttonSaveToStation.UseVisualStyleBackColor = true;
            this.buttonSaveToStation.Click += new System.EventHandler(this.buttonSaveToStation_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPageSetup);
            this.tabControl1.Controls.Add(this.tabPageVolumes);
            this.tabControl1.Controls.Add(this.tabPageAdvanced);
            this.tabControl1.Controls.Add(this.tabPageHelp);
            this.tabControl1.Controls.Add(this.tabPageTest);
            this.tabControl1.Controls.Add(this.tabPageProgram);
            this.tabControl1.Controls.Add(this.tabPageMisc);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.TabIndex = 4;
            this.tableLayoutPanelMain.SetColumnSpan(this.tabControl1, 5);
            // 
            // tabPageSetup
            // 
            this.tabPageSetup.Controls.Add(this.tableLayoutPanel1);
            this.tabPageSetup.Name = "tabPageSetup";
            this.tabPageSetup.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageSetup.Text = "Setup";
            this.tabPageSetup.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.groupBoxConfig1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.groupBoxConfig2, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.sensortablelayout, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.groupBoxAudioSlots, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // groupBoxConfig1
            // 
            this.groupBoxConfig1.AutoSize = true;
            this.groupBoxConfig1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupBoxConfig1.Controls.Add(this.tableLayoutPanel8);
            this.groupBoxConfig1.Name = "groupBoxConfig1";
            this.groupBoxConfig1.TabIndex = 0;
            this.groupBoxConfig1.Text = "Mode and Timing";
            // 
            // tableLayoutPanel8
            // 
            this.tableLayoutPanel8.AutoSize = true;
            this.tableLayoutPanel8.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel8.ColumnCount = 2;
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel8.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanel8.Controls.Add(this.comboBoxMode, 1, 0);
            this.tableLayoutPanel8.Controls.Add(this.label4, 0, 1);
            this.tableLayoutPanel8.Controls.Add(this.numericUpDownWalkTimeout, 1, 1);
            this.tableLayoutPanel8.Controls.Add(this.label3, 0, 2);
            this.tableLayoutPanel8.Controls.Add(this.numericUpDownLocatorPeriod, 1, 2);
            this.tableLayoutPanel8.Controls.Add(this.label2, 0, 3);
            this.tableLayoutPanel8.Controls.Add(this.numericUpDownEPTime, 1, 3);
            this.tableLayoutPanel8.Controls.Add(this.label19, 0, 4);
            this.tableLayoutPanel8.Controls.Add(this.numericUpDownAckRepeatTime, 1, 4);
            this.tableLayoutPanel8.Controls.Add(this.label16, 0, 5);
            this.tableLayoutPanel8.Controls.Add(this.numericUpDownWalkAudioDelay, 1, 5);
            this.tableLayoutPanel8.Controls.Add(this.label17, 0, 6);
            this.tableLayoutPanel8.Controls.Add(this.numericUpDownFDWAudioDelay, 1, 6);
            this.tableLayoutPanel8.Controls.Add(this.checkBoxSyncCall, 0, 7);
            this.tableLayoutPanel8.Controls.Add(this.tableLayoutPanel40, 0, 8);
            this.tableLayoutPanel8.Controls.Add(this.tableLayoutPanel9, 0, 9);
            this.tableLayoutPanel8.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel8.Name = "tableLayoutPanel8";
            this.tableLayoutPanel8.RowCount = 10;
            this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel8.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label1.AutoSize = true;
            this.label1.Name = "label1";
            this.label1.TabIndex = 0;
            this.label1.Text = "Mode";
            // 
            // comboBoxMode
            // 
            this.comboBoxMode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxMode.FormattingEnabled = true;
            this.comboBoxMode.Name = "comboBoxMode";
            this.comboBoxMode.Size = new System.Drawing.Size(160, 21);
            this.comboBoxMode.TabIndex = 1;
            this.comboBoxMode.SelectedIndexChanged += new System.EventHandler(this.comboBoxMode_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label4.AutoSize = true;
            this.label4.Name = "label4";
            this.label4.TabIndex = 2;
            this.label4.Text = "Walk timeout (s)";
            // 
            // numericUpDownWalkTimeout
            // 
            this.numericUpDownWalkTimeout.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.numericUpDownWalkTimeout.Maximum = new decimal(new int[] {
            3600,
            0,
            0,
            0});
            this.numericUpDownWalkTimeout.Name = "numericUpDownWalkTimeout";
            this.numericUpDownWalkTimeout.Size = new System.Drawing.Size(80, 20);
            this.numericUpDownWalkTimeout.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label3.AutoSize = true;
            this.label3.Name = "label3";
            this.label3.TabIndex = 4;
            this.label3.Text = "Locator period (s)";
            // 
            // numericUpDownLocatorPeriod
            // 
            this.numericUpDownLocatorPeriod.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.numericUpDownLocatorPeriod.Maximum = new decimal(new int[] {
            3600,
            0,
            0,
            0});
            this.numericUpDownLocatorPeriod.Name = "numericUpDownLocatorPeriod";
            this.numericUpDownLocatorPeriod.Size = new System.Drawing.Size(80, 20);
            this.numericUpDownLocatorPeriod.TabIndex = 5;
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label2.AutoSize = true;
            this.label2.Name = "label2";
            this.label2.TabIndex = 6;
            this.label2.Text = "Extended press (ms)";
            // 
            // numericUpDownEPTime
            // 
            this.numericUpDownEPTime.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.numericUpDownEPTime.Increment = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numericUpDownEPTime.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDownEPTime.Name = "numericUpDownEPTime";
            this.numericUpDownEPTime.Size = new System.Drawing.Size(80, 20);
            this.numericUpDownEPTime.TabIndex = 7;
            // 
            // label19
            // 
            this.label19.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label19.AutoSize = true;
            this.label19.Name = "label19";
            this.label19.TabIndex = 8;
            this.label19.Text = "Ack repeat (ms)";
            // 
            // numericUpDownAckRepeatTime
            // 
            this.numericUpDownAckRepeatTime.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.numericUpDownAckRepeatTime.Increment = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numericUpDownAckRepeatTime.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDownAckRepeatTime.Name = "numericUpDownAckRepeatTime";
            this.numericUpDownAckRepeatTime.Size = new System.Drawing.Size(80, 20);
            this.numericUpDownAckRepeatTime.TabIndex = 9;
            // 
            // label16
            // 
            this.label16.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label16.AutoSize = true;
            this.label16.Name = "label16";
            this.label16.TabIndex = 10;
            this.label16.Text = "Walk audio delay (ms)";
            // 
            // numericUpDownWalkAudioDelay
            // 
            this.numericUpDownWalkAudioDelay.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.numericUpDownWalkAudioDelay.Increment = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numericUpDownWalkAudioDelay.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDownWalkAudioDelay.Name = "numericUpDownWalkAudioDelay";
            this.numericUpDownWalkAudioDelay.Size = new System.Drawing.Size(80, 20);
            this.numericUpDownWalkAudioDelay.TabIndex = 11;
            // 
            // label17
            // 
            this.label17.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label17.AutoSize = true;
            this.label17.Name = "label17";
            this.label17.TabIndex = 12;
            this.label17.Text = "Clearance audio delay (ms)";
            // 
            // numericUpDownFDWAudioDelay
            // 
            this.numericUpDownFDWAudioDelay.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.numericUpDownFDWAudioDelay.Increment = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numericUpDownFDWAudioDelay.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDownFDWAudioDelay.Name = "numericUpDownFDWAudioDelay";
            this.numericUpDownFDWAudioDelay.Size = new System.Drawing.Size(80, 20);
            this.numericUpDownFDWAudioDelay.TabIndex = 13;
            // 
            // checkBoxSyncCall
            // 
            this.checkBoxSyncCall.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.checkBoxSyncCall.AutoSize = true;
            this.checkBoxSyncCall.Name = "checkBoxSyncCall";
            this.checkBoxSyncCall.TabIndex = 14;
            this.checkBoxSyncCall.Text = "Sync call";
            this.checkBoxSyncCall.UseVisualStyleBackColor = true;
            this.tableLayoutPanel8.SetColumnSpan(this.checkBoxSyncCall, 2);
            // 
            // tableLayoutPanel40
            // 
            this.tableLayoutPanel40.AutoSize = true;
            this.tableLayoutPanel40.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel40.ColumnCount = 2;
            this.tableLayoutPanel40.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel40.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel40.Controls.Add(this.checkBoxfreshwalk, 0, 0);
            this.tableLayoutPanel40.Controls.Add(this.labelcanada, 1, 0);
            this.tableLayoutPanel40.Controls.Add(this.checkBoxrecall, 0, 1);
            this.tableLayoutPanel40.Controls.Add(this.checkBoxVto, 1, 1);
            this.tableLayoutPanel40.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel40.Name = "tableLayoutPanel40";
            this.tableLayoutPanel40.RowCount = 2;
            this.tableLayoutPanel40.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel40.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel40.TabIndex = 15;
            this.tableLayoutPanel8.SetColumnSpan(this.tableLayoutPanel40, 2);
            // 
            // checkBoxfreshwalk
            // 
            this.checkBoxfreshwalk.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.checkBoxfreshwalk.AutoSize = true;
            this.checkBoxfreshwalk.Name = "checkBoxfreshwalk";
            this.checkBoxfreshwalk.TabIndex = 0;
            this.checkBoxfreshwalk.Text = "Fresh walk";
            this.checkBoxfreshwalk.UseVisualStyleBackColor = true;
            this.checkBoxfreshwalk.CheckedChanged += new System.EventHandler(this.checkBoxfreshwalk_CheckedChanged);
            // 
            // labelcanada
            // 
            this.labelcanada.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelcanada.AutoSize = true;
            this.labelcanada.Name = "labelcanada";
            this.labelcanada.TabIndex = 1;
            this.labelcanada.Text = "(Canada)";
            // 
            // checkBoxrecall
            // 
            this.checkBoxrecall.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.checkBoxrecall.AutoSize = true;
            this.checkBoxrecall.Name = "checkBoxrecall";
            this.checkBoxrecall.TabIndex = 2;
            this.checkBoxrecall.Text = "Recall";
            this.checkBoxrecall.UseVisualStyleBackColor = true;
            this.checkBoxrecall.CheckedChanged += new System.EventHandler(this.checkBoxrecall_CheckedChanged);
            // 
            // checkBoxVto
            // 
            this.checkBoxVto.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.checkBoxVto.AutoSize = true;
            this.checkBoxVto.Name = "checkBoxVto";
            this.checkBoxVto.TabIndex = 3;
            this.checkBoxVto.Text = "VTO";
            this.checkBoxVto.UseVisualStyleBackColor = true;
            this.checkBoxVto.CheckedChanged += new System.EventHandler(this.checkBoxVto_CheckedChanged);
            // 
            // tableLayoutPanel9
            // 
            this.tableLayoutPanel9.AutoSize = true;
            this.tableLayoutPanel9.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel9.ColumnCount = 2;
            this.tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel9.Controls.Add(this.AGCW, 0, 0);
            this.tableLayoutPanel9.Controls.Add(this.checkBoxWIR, 1, 0);
            this.tableLayoutPanel9.Name = "tableLayoutPanel9";
            this.tableLayoutPanel9.RowCount = 1;
            this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel9.TabIndex = 16;
            this.tableLayoutPanel8.SetColumnSpan(this.tableLayoutPanel9, 2);
            // 
            // AGCW
            // 
            this.AGCW.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.AGCW.AutoSize = true;
            this.AGCW.Name = "AGCW";
            this.AGCW.TabIndex = 0;
            this.AGCW.Text = "AGC walk";
            this.AGCW.UseVisualStyleBackColor = true;
            // 
            // checkBoxWIR
            // 
            this.checkBoxWIR.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.checkBoxWIR.AutoSize = true;
            this.checkBoxWIR.Name = "checkBoxWIR";
            this.checkBoxWIR.TabIndex = 1;
            this.checkBoxWIR.Text = "WIR";
            this.checkBoxWIR.UseVisualStyleBackColor = true;
            this.checkBoxWIR.CheckedChanged += new System.EventHandler(this.checkBoxWIR_CheckedChanged);
            // 
            // groupBoxConfig2
            // 
            this.groupBoxConfig2.AutoSize = true;
            this.groupBoxConfig2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupBoxConfig2.Controls.Add(this.tableLayoutPanel2);
            this.groupBoxConfig2.Name = "groupBoxConfig2";
            this.groupBoxConfig2.TabIndex = 1;
            this.groupBoxConfig2.Text = "Clearance, Vibration and Station";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.AutoSize = true;
            this.tableLayoutPanel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 360F));
            this.tableLayoutPanel2.Controls.Add(this.label23, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.comboBoxClearanceMode, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel46, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel43, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel42, 0, 3);
            this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel44, 0, 4);
            this.tableLayoutPanel2.Controls.Add(this.checkBoxEditStationInfo, 0, 5);
            this.tableLayoutPanel2.Controls.Add(this.labelLocation, 0, 6);
            this.tableLayoutPanel2.Controls.Add(this.textBoxLocation, 1, 6);
            this.tableLayoutPanel2.Controls.Add(this.labelIntersection, 0, 7);
            this.tableLayoutPanel2.Controls.Add(this.textBoxIntersection, 1, 7);
            this.tableLayoutPanel2.Controls.Add(this.labelCCNum, 0, 8);
            this.tableLayoutPanel2.Controls.Add(this.textBoxCCNum, 1, 8);
            this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 9;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // label23
            // 
            this.label23.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label23.AutoSize = true;
            this.label23.Name = "label23";
            this.label23.TabIndex = 0;
            this.label23.Text = "Clearance mode";
            // 
            // comboBoxClearanceMode
            // 
            this.comboBoxClearanceMode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxClearanceMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxClearanceMode.FormattingEnabled = true;
            this.comboBoxClearanceMode.Name = "comboBoxClearanceMode";
            this.comboBoxClearanceMode.Size = new System.Drawing.Size(160, 21);
            this.comboBoxClearanceMode.TabIndex = 1;
            this.comboBoxClearanceMode.SelectedIndexChanged += new System.EventHandler(this.comboBoxClearanceMode_SelectedIndexChanged);
            // 
            // tableLayoutPanel46
            // 
            this.tableLayoutPanel46.AutoSize = true;
            this.tableLayoutPanel46.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel46.ColumnCount = 2;
            this.tableLayoutPanel46.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel46.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel46.Controls.Add(this.locationBox1, 0, 0);
            this.tableLayoutPanel46.Controls.Add(this.locationBox2, 1, 0);
            this.tableLayoutPanel46.Name = "tableLayoutPanel46";
            this.tableLayoutPanel46.RowCount = 1;
            this.tableLayoutPanel46.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel46.TabIndex = 2;
            this.tableLayoutPanel2.SetColumnSpan(this.tableLayoutPanel46, 2);
            // 
            // locationBox1
            // 
            this.locationBox1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.locationBox1.AutoSize = true;
            this.locationBox1.Name = "locationBox1";
            this.locationBox1.TabIndex = 0;
            this.locationBox1.Text = "Location 1";
            this.locationBox1.UseVisualStyleBackColor = true;
            this.locationBox1.CheckedChanged += new System.EventHandler(this.locationBox1_CheckedChanged);
            // 
            // locationBox2
            // 
            this.locationBox2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.locationBox2.AutoSize = true;
            this.locationBox2.Name = "locationBox2";
            this.locationBox2.TabIndex = 1;
            this.locationBox2.Text = "Location 2";
            this.locationBox2.UseVisualStyleBackColor = true;
            this.locationBox2.CheckedChanged += new System.EventHandler(this.locationBox2_CheckedChanged);
            // 
            // tableLayoutPanel43
            // 
            this.tableLayoutPanel43.AutoSize = true;
            this.tableLayoutPanel43.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel43.ColumnCount = 2;
            this.tableLayoutPanel43.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel43.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel43.Controls.Add(this.label5, 0, 0);
            this.tableLayoutPanel43.Controls.Add(this.numericUpDownVIBIntensity, 1, 0);
            this.tableLayoutPanel43.Controls.Add(this.label20, 0, 1);
            this.tableLayoutPanel43.Controls.Add(this.numericUpDownVibPulseTime, 1, 1);
            this.tableLayoutPanel43.Name = "tableLayoutPanel43";
            this.tableLayoutPanel43.RowCount = 2;
            this.tableLayoutPanel43.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel43.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel43.TabIndex = 3;
            this.tableLayoutPanel2.SetColumnSpan(this.tableLayoutPanel43, 2);
            // 
            // label5
            // 
            this.label5.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label5.AutoSize = true;
            this.label5.Name = "label5";
            this.label5.TabIndex = 0;
            this.label5.Text = "Vibration (%)";
            // 
            // numericUpDownVIBIntensity
            // 
            this.numericUpDownVIBIntensity.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.numericUpDownVIBIntensity.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numericUpDownVIBIntensity.Name = "numericUpDownVIBIntensity";
            this.numericUpDownVIBIntensity.Size = new System.Drawing.Size(80, 20);
            this.numericUpDownVIBIntensity.TabIndex = 1;
            // 
            // label20
            // 
            this.label20.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label20.AutoSize = true;
            this.label20.Name = "label20";
            this.label20.TabIndex = 2;
            this.label20.Text = "Vibration pulse (ms)";
            // 
            // numericUpDownVibPulseTime
            // 
            this.numericUpDownVibPulseTime.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.numericUpDownVibPulseTime.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDownVibPulseTime.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDownVibPulseTime.Name = "numericUpDownVibPulseTime";
            this.numericUpDownVibPulseTime.Size = new System.Drawing.Size(80, 20);
            this.numericUpDownVibPulseTime.TabIndex = 3;
            // 
            // tableLayoutPanel42
            // 
            this.tableLayoutPanel42.AutoSize = true;
            this.tableLayoutPanel42.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel42.ColumnCount = 2;
            this.tableLayoutPanel42.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel42.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel42.Controls.Add(this.checkBoxepaps, 0, 0);
            this.tableLayoutPanel42.Controls.Add(this.checkBoxEpcf, 1, 0);
            this.tableLayoutPanel42.Name = "tableLayoutPanel42";
            this.tableLayoutPanel42.RowCount = 1;
            this.tableLayoutPanel42.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel42.TabIndex = 4;
            this.tableLayoutPanel2.SetColumnSpan(this.tableLayoutPanel42, 2);
            // 
            // checkBoxepaps
            // 
            this.checkBoxepaps.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.checkBoxepaps.AutoSize = true;
            this.checkBoxepaps.Name = "checkBoxepaps";
            this.checkBoxepaps.TabIndex = 0;
            this.checkBoxepaps.Text = "EPAPS (walk volume)";
            this.checkBoxepaps.UseVisualStyleBackColor = true;
            this.checkBoxepaps.CheckedChanged += new System.EventHandler(this.checkBoxepaps_CheckedChanged);
            // 
            // checkBoxEpcf
            // 
            this.checkBoxEpcf.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.checkBoxEpcf.AutoSize = true;
            this.checkBoxEpcf.Name = "checkBoxEpcf";
            this.checkBoxEpcf.TabIndex = 1;
            this.checkBoxEpcf.Text = "EPCF (clearance volume)";
            this.checkBoxEpcf.UseVisualStyleBackColor = true;
            this.checkBoxEpcf.CheckedChanged += new System.EventHandler(this.checkBoxEpcf_CheckedChanged);
            // 
            // tableLayoutPanel44
            // 
            this.tableLayoutPanel44.AutoSize = true;
            this.tableLayoutPanel44.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel44.ColumnCount = 2;
            this.tableLayoutPanel44.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel44.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel44.Controls.Add(this.WalkVolumeControl, 0, 0);
            this.tableLayoutPanel44.Controls.Add(this.FDWVolumeControl, 1, 0);
            this.tableLayoutPanel44.Name = "tableLayoutPanel44";
            this.tableLayoutPanel44.RowCount = 1;
            this.tableLayoutPanel44.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel44.TabIndex = 5;
            this.tableLayoutPanel2.SetColumnSpan(this.tableLayoutPanel44, 2);
            // 
            // WalkVolumeControl
            // 
            this.WalkVolumeControl.Name = "WalkVolumeControl";
            this.WalkVolumeControl.Size = new System.Drawing.Size(240, 46);
            this.WalkVolumeControl.TabIndex = 0;
            // 
            // FDWVolumeControl
            // 
            this.FDWVolumeControl.Name = "FDWVolumeControl";
            this.FDWVolumeControl.Size = new System.Drawing.Size(240, 46);
            this.FDWVolumeControl.TabIndex = 1;
            // 
            // checkBoxEditStationInfo
            // 
            this.checkBoxEditStationInfo.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.checkBoxEditStationInfo.AutoSize = true;
            this.checkBoxEditStationInfo.Name = "checkBoxEditStationInfo";
            this.checkBoxEditStationInfo.TabIndex = 6;
            this.checkBoxEditStationInfo.Text = "Edit station info";
            this.checkBoxEditStationInfo.UseVisualStyleBackColor = true;
            this.tableLayoutPanel2.SetColumnSpan(this.checkBoxEditStationInfo, 2);
            this.checkBoxEditStationInfo.CheckedChanged += new System.EventHandler(this.checkBoxEditStationInfo_CheckedChanged);
            // 
            // labelLocation
            // 
            this.labelLocation.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelLocation.AutoSize = true;
            this.labelLocation.Name = "labelLocation";
            this.labelLocation.TabIndex = 7;
            this.labelLocation.Text = "Location";
            // 
            // textBoxLocation
            // 
            this.textBoxLocation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxLocation.Name = "textBoxLocation";
            this.textBoxLocation.ReadOnly = true;
            this.textBoxLocation.Size = new System.Drawing.Size(200, 20);
            this.textBoxLocation.TabIndex = 8;
            // 
            // labelIntersection
            // 
            this.labelIntersection.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelIntersection.AutoSize = true;
            this.labelIntersection.Name = "labelIntersection";
            this.labelIntersection.TabIndex = 9;
            this.labelIntersection.Text = "Intersection";
            // 
            // textBoxIntersection
            // 
            this.textBoxIntersection.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxIntersection.Name = "textBoxIntersection";
            this.textBoxIntersection.ReadOnly = true;
            this.textBoxIntersection.Size = new System.Drawing.Size(200, 20);
            this.textBoxIntersection.TabIndex = 10;
            // 
            // labelCCNum
            // 
            this.labelCCNum.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelCCNum.AutoSize = true;
            this.labelCCNum.Name = "labelCCNum";
            this.labelCCNum.TabIndex = 11;
            this.labelCCNum.Text = "Order info";
            // 
            // textBoxCCNum
            // 
            this.textBoxCCNum.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxCCNum.Name = "textBoxCCNum";
            this.textBoxCCNum.ReadOnly = true;
            this.textBoxCCNum.Size = new System.Drawing.Size(200, 20);
            this.textBoxCCNum.TabIndex = 12;
            // 
            // sensortablelayout
            // 
            this.sensortablelayout.AutoSize = true;
            this.sensortablelayout.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.sensortablelayout.ColumnCount = 1;
            this.sensortablelayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.sensortablelayout.Controls.Add(this.IRsettings, 0, 0);
            this.sensortablelayout.Name = "sensortablelayout";
            this.sensortablelayout.RowCount = 1;
            this.sensortablelayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.sensortablelayout.TabIndex = 2;
            this.sensortablelayout.Visible = false;
            // 
            // IRsettings
            // 
            this.IRsettings.AutoSize = true;
            this.IRsettings.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.IRsettings.Controls.Add(this.tableLayoutPanel47);
            this.IRsettings.Name = "IRsettings";
            this.IRsettings.TabIndex = 0;
            this.IRsettings.Text = "IR Sensor";
            // 
            // tableLayoutPanel47
            // 
            this.tableLayoutPanel47.AutoSize = true;
            this.tableLayoutPanel47.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel47.ColumnCount = 1;
            this.tableLayoutPanel47.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel47.Controls.Add(this.tableLayoutPanel48, 0, 0);
            this.tableLayoutPanel47.Controls.Add(this.tableLayoutPanel50, 0, 1);
            this.tableLayoutPanel47.Controls.Add(this.irledconfig, 0, 2);
            this.tableLayoutPanel47.Controls.Add(this.sensordetecttale, 0, 3);
            this.tableLayoutPanel47.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel47.Name = "tableLayoutPanel47";
            this.tableLayoutPanel47.RowCount = 4;
            this.tableLayoutPanel47.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel47.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel47.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel47.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel47.TabIndex = 0;
            // 
            // tableLayoutPanel48
            // 
            this.tableLayoutPanel48.AutoSize = true;
            this.tableLayoutPanel48.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel48.ColumnCount = 4;
            this.tableLayoutPanel48.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel48.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel48.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel48.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel48.Controls.Add(this.label27, 0, 0);
            this.tableLayoutPanel48.Controls.Add(this.label29, 1, 0);
            this.tableLayoutPanel48.Controls.Add(this.IRSensitivityBar, 2, 0);
            this.tableLayoutPanel48.Controls.Add(this.label30, 3, 0);
            this.tableLayoutPanel48.Name = "tableLayoutPanel48";
            this.tableLayoutPanel48.RowCount = 1;
            this.tableLayoutPanel48.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel48.TabIndex = 0;
            // 
            // label27
            // 
            this.label27.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label27.AutoSize = true;
            this.label27.Name = "label27";
            this.label27.TabIndex = 0;
            this.label27.Text = "Sensitivity";
            // 
            // label29
            // 
            this.label29.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label29.AutoSize = true;
            this.label29.Name = "label29";
            this.label29.TabIndex = 1;
            this.label29.Text = "Low";
            // 
            // IRSensitivityBar
            // 
            this.IRSensitivityBar.Maximum = 12;
            this.IRSensitivityBar.Minimum = 1;
            this.IRSensitivityBar.Name = "IRSensitivityBar";
            this.IRSensitivityBar.Size = new System.Drawing.Size(160, 45);
            this.IRSensitivityBar.TabIndex = 2;
            this.IRSensitivityBar.Value = 1;
            this.IRSensitivityBar.Scroll += new System.EventHandler(this.trackBar1_Scroll);
            // 
            // label30
            // 
            this.label30.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label30.AutoSize = true;
            this.label30.Name = "label30";
            this.label30.TabIndex = 3;
            this.label30.Text = "High";
            // 
            // tableLayoutPanel50
            // 
            this.tableLayoutPanel50.AutoSize = true;
            this.tableLayoutPanel50.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel50.ColumnCount = 3;
            this.tableLayoutPanel50.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel50.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel50.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel50.Controls.Add(this.detect1, 0, 0);
            this.tableLayoutPanel50.Controls.Add(this.detect2, 1, 0);
            this.tableLayoutPanel50.Controls.Add(this.detect3, 2, 0);
            this.tableLayoutPanel50.Name = "tableLayoutPanel50";
            this.tableLayoutPanel50.RowCount = 1;
            this.tableLayoutPanel50.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel50.TabIndex = 1;
            // 
            // detect1
            // 
            this.detect1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.detect1.AutoSize = true;
            this.detect1.Name = "detect1";
            this.detect1.TabIndex = 0;
            this.detect1.Text = "Detect 1";
            this.detect1.UseVisualStyleBackColor = true;
            this.detect1.CheckedChanged += new System.EventHandler(this.detect1_CheckedChanged);
            // 
            // detect2
            // 
            this.detect2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.detect2.AutoSize = true;
            this.detect2.Name = "detect2";
            this.detect2.TabIndex = 1;
            this.detect2.Text = "Detect 2";
            this.detect2.UseVisualStyleBackColor = true;
            this.detect2.CheckedChanged += new System.EventHandler(this.detect2_CheckedChanged);
            // 
            // detect3
            // 
            this.detect3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.detect3.AutoSize = true;
            this.detect3.Name = "detect3";
            this.detect3.TabIndex = 2;
            this.detect3.Text = "Detect 3";
            this.detect3.UseVisualStyleBackColor = true;
            this.detect3.CheckedChanged += new System.EventHandler(this.detect3_CheckedChanged);
            // 
            // irledconfig
            // 
            this.irledconfig.AutoSize = true;
            this.irledconfig.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.irledconfig.Controls.Add(this.tableLayoutPanel49);
            this.irledconfig.Name = "irledconfig";
            this.irledconfig.TabIndex = 2;
            this.irledconfig.Text = "IR LED";
            // 
            // tableLayoutPanel49
            // 
            this.tableLayoutPanel49.AutoSize = true;
            this.tableLayoutPanel49.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel49.ColumnCount = 2;
            this.tableLayoutPanel49.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel49.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel49.Controls.Add(this.ontime, 0, 0);
            this.tableLayoutPanel49.Controls.Add(this.IRontime, 1, 0);
            this.tableLayoutPanel49.Controls.Add(this.offtime, 0, 1);
            this.tableLayoutPanel49.Controls.Add(this.IRofftime, 1, 1);
            this.tableLayoutPanel49.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel49.Name = "tableLayoutPanel49";
            this.tableLayoutPanel49.RowCount = 2;
            this.tableLayoutPanel49.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel49.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel49.TabIndex = 0;
            // 
            // ontime
            // 
            this.ontime.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.ontime.AutoSize = true;
            this.ontime.Name = "ontime";
            this.ontime.TabIndex = 0;
            this.ontime.Text = "On time (ms)";
            // 
            // IRontime
            // 
            this.IRontime.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.IRontime.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.IRontime.Name = "IRontime";
            this.IRontime.Size = new System.Drawing.Size(80, 20);
            this.IRontime.TabIndex = 1;
            // 
            // offtime
            // 
            this.offtime.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.offtime.AutoSize = true;
            this.offtime.Name = "offtime";
            this.offtime.TabIndex = 2;
            this.offtime.Text = "Off time (ms)";
            // 
            // IRofftime
            // 
            this.IRofftime.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.IRofftime.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.IRofftime.Name = "IRofftime";
            this.IRofftime.Size = new System.Drawing.Size(80, 20);
            this.IRofftime.TabIndex = 3;
            // 
            // sensordetecttale
            // 
            this.sensordetecttale.AutoSize = true;
            this.sensordetecttale.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.sensordetecttale.ColumnCount = 2;
            this.sensordetecttale.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.sensordetecttale.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.sensordetecttale.Controls.Add(this.label28, 0, 0);
            this.sensordetecttale.Controls.Add(this.delay, 0, 1);
            this.sensordetecttale.Controls.Add(this.numericUpDownDelay, 1, 1);
            this.sensordetecttale.Controls.Add(this.slope, 0, 2);
            this.sensordetecttale.Controls.Add(this.numericUpDownslope, 1, 2);
            this.sensordetecttale.Controls.Add(this.offset, 0, 3);
            this.sensordetecttale.Controls.Add(this.numericUpDownoffset, 1, 3);
            this.sensordetecttale.Name = "sensordetecttale";
            this.sensordetecttale.RowCount = 4;
            this.sensordetecttale.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.sensordetecttale.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.sensordetecttale.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.sensordetecttale.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.sensordetecttale.TabIndex = 3;
            // 
            // label28
            // 
            this.label28.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label28.AutoSize = true;
            this.label28.Name = "label28";
            this.label28.TabIndex = 0;
            this.label28.Text = "Detection";
            this.sensordetecttale.SetColumnSpan(this.label28, 2);
            // 
            // delay
            // 
            this.delay.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.delay.AutoSize = true;
            this.delay.Name = "delay";
            this.delay.TabIndex = 1;
            this.delay.Text = "Timeout (ms)";
            // 
            // numericUpDownDelay
            // 
            this.numericUpDownDelay.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.numericUpDownDelay.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDownDelay.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDownDelay.Name = "numericUpDownDelay";
            this.numericUpDownDelay.Size = new System.Drawing.Size(80, 20);
            this.numericUpDownDelay.TabIndex = 2;
            // 
            // slope
            // 
            this.slope.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.slope.AutoSize = true;
            this.slope.Name = "slope";
            this.slope.TabIndex = 3;
            this.slope.Text = "Slope";
            // 
            // numericUpDownslope
            // 
            this.numericUpDownslope.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.numericUpDownslope.Increment = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numericUpDownslope.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDownslope.Name = "numericUpDownslope";
            this.numericUpDownslope.Size = new System.Drawing.Size(80, 20);
            this.numericUpDownslope.TabIndex = 4;
            // 
            // offset
            // 
            this.offset.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.offset.AutoSize = true;
            this.offset.Name = "offset";
            this.offset.TabIndex = 5;
            this.offset.Text = "Offset";
            // 
            // numericUpDownoffset
            // 
            this.numericUpDownoffset.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.numericUpDownoffset.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDownoffset.Name = "numericUpDownoffset";
            this.numericUpDownoffset.Size = new System.Drawing.Size(80, 20);
            this.numericUpDownoffset.TabIndex = 6;
            // 
            // groupBoxAudioSlots
            // 
            this.groupBoxAudioSlots.Controls.Add(this.splitContainer2);
            this.groupBoxAudioSlots.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxAudioSlots.Name = "groupBoxAudioSlots";
            this.groupBoxAudioSlots.TabIndex = 3;
            this.groupBoxAudioSlots.Text = "Audio Messages";
            this.tableLayoutPanel1.SetColumnSpan(this.groupBoxAudioSlots, 3);
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.tableLayoutPanel7);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.tableLayoutPanel11);
            this.splitContainer2.Size = new System.Drawing.Size(1200, 250);
            this.splitContainer2.SplitterDistance = 1026;
            this.splitContainer2.TabIndex = 0;
            // 
            // tableLayoutPanel7
            // 
            this.tableLayoutPanel7.ColumnCount = 6;
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel7.Controls.Add(this.label8, 0, 0);
            this.tableLayoutPanel7.Controls.Add(this.comboBoxLocator, 1, 0);
            this.tableLayoutPanel7.Controls.Add(this.buttonPutLocator, 2, 0);
            this.tableLayoutPanel7.Controls.Add(this.buttonPlayLocator, 3, 0);
            this.tableLayoutPanel7.Controls.Add(this.buttonGetLocator, 4, 0);
            this.tableLayoutPanel7.Controls.Add(this.buttonDeleteLocator, 5, 0);
            this.tableLayoutPanel7.Controls.Add(this.label7, 0, 1);
            this.tableLayoutPanel7.Controls.Add(this.comboBoxAck, 1, 1);
            this.tableLayoutPanel7.Controls.Add(this.buttonPutAck, 2, 1);
            this.tableLayoutPanel7.Controls.Add(this.buttonPlayAck, 3, 1);
            this.tableLayoutPanel7.Controls.Add(this.buttonGetAck, 4, 1);
            this.tableLayoutPanel7.Controls.Add(this.buttonDeleteAck, 5, 1);
            this.tableLayoutPanel7.Controls.Add(this.label10, 0, 2);
            this.tableLayoutPanel7.Controls.Add(this.comboBoxExtendedPress, 1, 2);
            this.tableLayoutPanel7.Controls.Add(this.buttonPutExtendedPress, 2, 2);
            this.tableLayoutPanel7.Controls.Add(this.buttonPlayExtendedPress, 3, 2);
            this.tableLayoutPanel7.Controls.Add(this.buttonGetExtendedPress, 4, 2);
            this.tableLayoutPanel7.Controls.Add(this.buttonDeleteExtendedPress, 5, 2);
            this.tableLayoutPanel7.Controls.Add(this.label9, 0, 3);
            this.tableLayoutPanel7.Controls.Add(this.comboBoxWalk, 1, 3);
            this.tableLayoutPanel7.Controls.Add(this.buttonPutWalk, 2, 3);
            this.tableLayoutPanel7.Controls.Add(this.buttonPlayWalk, 3, 3);
            this.tableLayoutPanel7.Controls.Add(this.buttonGetWalk, 4, 3);
            this.tableLayoutPanel7.Controls.Add(this.buttonDeleteWalk, 5, 3);
            this.tableLayoutPanel7.Controls.Add(this.label22, 0, 4);
            this.tableLayoutPanel7.Controls.Add(this.comboBoxClearance, 1, 4);
            this.tableLayoutPanel7.Controls.Add(this.buttonPutClearance, 2, 4);
            this.tableLayoutPanel7.Controls.Add(this.buttonPlayClearance, 3, 4);
            this.tableLayoutPanel7.Controls.Add(this.buttonGetClearance, 4, 4);
            this.tableLayoutPanel7.Controls.Add(this.buttonDeleteClearance, 5, 4);
            this.tableLayoutPanel7.Controls.Add(this.cntdwnBox, 0, 5);
            this.tableLayoutPanel7.Controls.Add(this.comboBoxCountdown, 1, 5);
            this.tableLayoutPanel7.Controls.Add(this.buttonPutCountdown, 2, 5);
            this.tableLayoutPanel7.Controls.Add(this.buttonPlayCountdown, 3, 5);
            this.tableLayoutPanel7.Controls.Add(this.buttonGetCountdown, 4, 5);
            this.tableLayoutPanel7.Controls.Add(this.buttonDeleteCountdown, 5, 5);
            this.tableLayoutPanel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel7.Name = "tableLayoutPanel7";
            this.tableLayoutPanel7.RowCount = 7;
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel7.TabIndex = 0;
            // 
            // label8
            // 
            this.label8.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label8.AutoSize = true;
            this.label8.Name = "label8";
            this.label8.TabIndex = 0;
            this.label8.Text = "Locator";
            // 
            // comboBoxLocator
            // 
            this.comboBoxLocator.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxLocator.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxLocator.FormattingEnabled = true;
            this.comboBoxLocator.Name = "comboBoxLocator";
            this.comboBoxLocator.Size = new System.Drawing.Size(250, 21);
            this.comboBoxLocator.TabIndex = 1;
            // 
            // buttonPutLocator
            // 
            this.buttonPutLocator.AutoSize = true;
            this.buttonPutLocator.Name = "buttonPutLocator";
            this.buttonPutLocator.Size = new System.Drawing.Size(75, 23);
            this.buttonPutLocator.TabIndex = 2;
            this.buttonPutLocator.Text = "Send";
            this.buttonPutLocator.UseVisualStyleBackColor = true;
            // 
            // buttonPlayLocator
            // 
            this.buttonPlayLocator.AutoSize = true;
            this.buttonPlayLocator.Name = "buttonPlayLocator";
            this.buttonPlayLocator.Size = new System.Drawing.Size(75, 23);
            this.buttonPlayLocator.TabIndex = 3;
            this.buttonPlayLocator.Text = "Play";
            this.buttonPlayLocator.UseVisualStyleBackColor = true;
            // 
            // buttonGetLocator
            // 
            this.buttonGetLocator.AutoSize = true;
            this.buttonGetLocator.Name = "buttonGetLocator";
            this.buttonGetLocator.Size = new System.Drawing.Size(75, 23);
            this.buttonGetLocator.TabIndex = 4;
            this.buttonGetLocator.Text = "Get";
            this.buttonGetLocator.UseVisualStyleBackColor = true;
            // 
            // buttonDeleteLocator
            // 
            this.buttonDeleteLocator.AutoSize = true;
            this.buttonDeleteLocator.Name = "buttonDeleteLocator";
            this.buttonDeleteLocator.Size = new System.Drawing.Size(75, 23);
            this.buttonDeleteLocator.TabIndex = 5;
            this.buttonDeleteLocator.Text = "Delete";
            this.buttonDeleteLocator.UseVisualStyleBackColor = true;
            // 
            // label7
            // 
            this.label7.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label7.AutoSize = true;
            this.label7.Name = "label7";
            this.label7.TabIndex = 6;
            this.label7.Text = "Acknowledge";
            // 
            // comboBoxAck
            // 
            this.comboBoxAck.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxAck.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxAck.FormattingEnabled = true;
            this.comboBoxAck.Name = "comboBoxAck";
            this.comboBoxAck.Size = new System.Drawing.Size(250, 21);
            this.comboBoxAck.TabIndex = 7;
            // 
            // buttonPutAck
            // 
            this.buttonPutAck.AutoSize = true;
            this.buttonPutAck.Name = "buttonPutAck";
            this.buttonPutAck.Size = new System.Drawing.Size(75, 23);
            this.buttonPutAck.TabIndex = 8;
            this.buttonPutAck.Text = "Send";
            this.buttonPutAck.UseVisualStyleBackColor = true;
            // 
            // buttonPlayAck
            // 
            this.buttonPlayAck.AutoSize = true;
            this.buttonPlayAck.Name = "buttonPlayAck";
            this.buttonPlayAck.Size = new System.Drawing.Size(75, 23);
            this.buttonPlayAck.TabIndex = 9;
            this.buttonPlayAck.Text = "Play";
            this.buttonPlayAck.UseVisualStyleBackColor = true;
            // 
            // buttonGetAck
            // 
            this.buttonGetAck.AutoSize = true;
            this.buttonGetAck.Name = "buttonGetAck";
            this.buttonGetAck.Size = new System.Drawing.Size(75, 23);
            this.buttonGetAck.TabIndex = 10;
            this.buttonGetAck.Text = "Get";
            this.buttonGetAck.UseVisualStyleBackColor = true;
            // 
            // buttonDeleteAck
            // 
            this.buttonDeleteAck.AutoSize = true;
            this.buttonDeleteAck.Name = "buttonDeleteAck";
            this.buttonDeleteAck.Size = new System.Drawing.Size(75, 23);
            this.buttonDeleteAck.TabIndex = 11;
            this.buttonDeleteAck.Text = "Delete";
            this.buttonDeleteAck.UseVisualStyleBackColor = true;
            // 
            // label10
            // 
            this.label10.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label10.AutoSize = true;
            this.label10.Name = "label10";
            this.label10.TabIndex = 12;
            this.label10.Text = "Extended press";
            // 
            // comboBoxExtendedPress
            // 
            this.comboBoxExtendedPress.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxExtendedPress.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxExtendedPress.FormattingEnabled = true;
            this.comboBoxExtendedPress.Name = "comboBoxExtendedPress";
            this.comboBoxExtendedPress.Size = new System.Drawing.Size(250, 21);
            this.comboBoxExtendedPress.TabIndex = 13;
            // 
            // buttonPutExtendedPress
            // 
            this.buttonPutExtendedPress.AutoSize = true;
            this.buttonPutExtendedPress.Name = "buttonPutExtendedPress";
            this.buttonPutExtendedPress.Size = new System.Drawing.Size(75, 23);
            this.buttonPutExtendedPress.TabIndex = 14;
            this.buttonPutExtendedPress.Text = "Send";
            this.buttonPutExtendedPress.UseVisualStyleBackColor = true;
            // 
            // buttonPlayExtendedPress
            // 
            this.buttonPlayExtendedPress.AutoSize = true;
            this.buttonPlayExtendedPress.Name = "buttonPlayExtendedPress";
            this.buttonPlayExtendedPress.Size = new System.Drawing.Size(75, 23);
            this.buttonPlayExtendedPress.TabIndex = 15;
            this.buttonPlayExtendedPress.Text = "Play";
            this.buttonPlayExtendedPress.UseVisualStyleBackColor = true;
            // 
            // buttonGetExtendedPress
            // 
            this.buttonGetExtendedPress.AutoSize = true;
            this.buttonGetExtendedPress.Name = "buttonGetExtendedPress";
            this.buttonGetExtendedPress.Size = new System.Drawing.Size(75, 23);
            this.buttonGetExtendedPress.TabIndex = 16;
            this.buttonGetExtendedPress.Text = "Get";
            this.buttonGetExtendedPress.UseVisualStyleBackColor = true;
            // 
            // buttonDeleteExtendedPress
            // 
            this.buttonDeleteExtendedPress.AutoSize = true;
            this.buttonDeleteExtendedPress.Name = "buttonDeleteExtendedPress";
            this.buttonDeleteExtendedPress.Size = new System.Drawing.Size(75, 23);
            this.buttonDeleteExtendedPress.TabIndex = 17;
            this.buttonDeleteExtendedPress.Text = "Delete";
            this.buttonDeleteExtendedPress.UseVisualStyleBackColor = true;
            // 
            // label9
            // 
            this.label9.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label9.AutoSize = true;
            this.label9.Name = "label9";
            this.label9.TabIndex = 18;
            this.label9.Text = "Walk";
            // 
            // comboBoxWalk
            // 
            this.comboBoxWalk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxWalk.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxWalk.FormattingEnabled = true;
            this.comboBoxWalk.Name = "comboBoxWalk";
            this.comboBoxWalk.Size = new System.Drawing.Size(250, 21);
            this.comboBoxWalk.TabIndex = 19;
            // 
            // buttonPutWalk
            // 
            this.buttonPutWalk.AutoSize = true;
            this.buttonPutWalk.Name = "buttonPutWalk";
            this.buttonPutWalk.Size = new System.Drawing.Size(75, 23);
            this.buttonPutWalk.TabIndex = 20;
            this.buttonPutWalk.Text = "Send";
            this.buttonPutWalk.UseVisualStyleBackColor = true;
            // 
            // buttonPlayWalk
            // 
            this.buttonPlayWalk.AutoSize = true;
            this.buttonPlayWalk.Name = "buttonPlayWalk";
            this.buttonPlayWalk.Size = new System.Drawing.Size(75, 23);
            this.buttonPlayWalk.TabIndex = 21;
            this.buttonPlayWalk.Text = "Play";
            this.buttonPlayWalk.UseVisualStyleBackColor = true;
            // 
            // buttonGetWalk
            // 
            this.buttonGetWalk.AutoSize = true;
            this.buttonGetWalk.Name = "buttonGetWalk";
            this.buttonGetWalk.Size = new System.Drawing.Size(75, 23);
            this.buttonGetWalk.TabIndex = 22;
            this.buttonGetWalk.Text = "Get";
            this.buttonGetWalk.UseVisualStyleBackColor = true;
            // 
            // buttonDeleteWalk
            // 
            this.buttonDeleteWalk.AutoSize = true;
            this.buttonDeleteWalk.Name = "buttonDeleteWalk";
            this.buttonDeleteWalk.Size = new System.Drawing.Size(75, 23);
            this.buttonDeleteWalk.TabIndex = 23;
            this.buttonDeleteWalk.Text = "Delete";
            this.buttonDeleteWalk.UseVisualStyleBackColor = true;
            // 
            // label22
            // 
            this.label22.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label22.AutoSize = true;
            this.label22.Name = "label22";
            this.label22.TabIndex = 24;
            this.label22.Text = "Clearance";
            // 
            // comboBoxClearance
            // 
            this.comboBoxClearance.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxClearance.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxClearance.FormattingEnabled = true;
            this.comboBoxClearance.Name = "comboBoxClearance";
            this.comboBoxClearance.Size = new System.Drawing.Size(250, 21);
            this.comboBoxClearance.TabIndex = 25;
            // 
            // buttonPutClearance
            // 
            this.buttonPutClearance.AutoSize = true;
            this.buttonPutClearance.Name = "buttonPutClearance";
            this.buttonPutClearance.Size = new System.Drawing.Size(75, 23);
            this.buttonPutClearance.TabIndex = 26;
            this.buttonPutClearance.Text = "Send";
            this.buttonPutClearance.UseVisualStyleBackColor = true;
            // 
            // buttonPlayClearance
            // 
            this.buttonPlayClearance.AutoSize = true;
            this.buttonPlayClearance.Name = "buttonPlayClearance";
            this.buttonPlayClearance.Size = new System.Drawing.Size(75, 23);
            this.buttonPlayClearance.TabIndex = 27;
            this.buttonPlayClearance.Text = "Play";
            this.buttonPlayClearance.UseVisualStyleBackColor = true;
            // 
            // buttonGetClearance
            // 
            this.buttonGetClearance.AutoSize = true;
            this.buttonGetClearance.Name = "buttonGetClearance";
            this.buttonGetClearance.Size = new System.Drawing.Size(75, 23);
            this.buttonGetClearance.TabIndex = 28;
            this.buttonGetClearance.Text = "Get";
            this.buttonGetClearance.UseVisualStyleBackColor = true;
            // 
            // buttonDeleteClearance
            // 
            this.buttonDeleteClearance.AutoSize = true;
            this.buttonDeleteClearance.Name = "buttonDeleteClearance";
            this.buttonDeleteClearance.Size = new System.Drawing.Size(75, 23);
            this.buttonDeleteClearance.TabIndex = 29;
            this.buttonDeleteClearance.Text = "Delete";
            this.buttonDeleteClearance.UseVisualStyleBackColor = true;
            // 
            // cntdwnBox
            // 
            this.cntdwnBox.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cntdwnBox.AutoSize = true;
            this.cntdwnBox.Name = "cntdwnBox";
            this.cntdwnBox.TabIndex = 30;
            this.cntdwnBox.Text = "Countdown";
            this.cntdwnBox.UseVisualStyleBackColor = true;
            // 
            // comboBoxCountdown
            // 
            this.comboBoxCountdown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxCountdown.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCountdown.FormattingEnabled = true;
            this.comboBoxCountdown.Name = "comboBoxCountdown";
            this.comboBoxCountdown.Size = new System.Drawing.Size(250, 21);
            this.comboBoxCountdown.TabIndex = 31;
            // 
            // buttonPutCountdown
            // 
            this.buttonPutCountdown.AutoSize = true;
            this.buttonPutCountdown.Name = "buttonPutCountdown";
            this.buttonPutCountdown.Size = new System.Drawing.Size(75, 23);
            this.buttonPutCountdown.TabIndex = 32;
            this.buttonPutCountdown.Text = "Send";
            this.buttonPutCountdown.UseVisualStyleBackColor = true;
            // 
            // buttonPlayCountdown
            // 
            this.buttonPlayCountdown.AutoSize = true;
            this.buttonPlayCountdown.Name = "buttonPlayCountdown";
            this.buttonPlayCountdown.Size = new System.Drawing.Size(75, 23);
            this.buttonPlayCountdown.TabIndex = 33;
            this.buttonPlayCountdown.Text = "Play";
            this.buttonPlayCountdown.UseVisualStyleBackColor = true;
            // 
            // buttonGetCountdown
            // 
            this.buttonGetCountdown.AutoSize = true;
            this.buttonGetCountdown.Name = "buttonGetCountdown";
            this.buttonGetCountdown.Size = new System.Drawing.Size(75, 23);
            this.buttonGetCountdown.TabIndex = 34;
            this.buttonGetCountdown.Text = "Get";
            this.buttonGetCountdown.UseVisualStyleBackColor = true;
            // 
            // buttonDeleteCountdown
            // 
            this.buttonDeleteCountdown.AutoSize = true;
            this.buttonDeleteCountdown.Name = "buttonDeleteCountdown";
            this.buttonDeleteCountdown.Size = new System.Drawing.Size(75, 23);
            this.buttonDeleteCountdown.TabIndex = 35;
            this.buttonDeleteCountdown.Text = "Delete";
            this.buttonDeleteCountdown.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel11
            // 
            this.tableLayoutPanel11.AutoSize = true;
            this.tableLayoutPanel11.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel11.ColumnCount = 1;
            this.tableLayoutPanel11.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel11.Controls.Add(this.buttonDownloadAll, 0, 0);
            this.tableLayoutPanel11.Controls.Add(this.buttonUploadAll, 0, 1);
            this.tableLayoutPanel11.Controls.Add(this.sendprofiletostn, 0, 2);
            this.tableLayoutPanel11.Controls.Add(this.loadbuttonprofile, 0, 3);
            this.tableLayoutPanel11.Controls.Add(this.buttonprofile, 0, 4);
            this.tableLayoutPanel11.Controls.Add(this.buttonLoadFromComputer, 0, 5);
            this.tableLayoutPanel11.Controls.Add(this.buttonCancelUpload, 0, 6);
            this.tableLayoutPanel11.Name = "tableLayoutPanel11";
            this.tableLayoutPanel11.RowCount = 7;
            this.tableLayoutPanel11.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel11.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel11.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel11.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel11.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel11.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel11.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel11.TabIndex = 1;
            // 
            // buttonDownloadAll
            // 
            this.buttonDownloadAll.AutoSize = true;
            this.buttonDownloadAll.Name = "buttonDownloadAll";
            this.buttonDownloadAll.Size = new System.Drawing.Size(130, 23);
            this.buttonDownloadAll.TabIndex = 0;
            this.buttonDownloadAll.Text = "Download All";
            this.buttonDownloadAll.UseVisualStyleBackColor = true;
            this.buttonDownloadAll.Click += new System.EventHandler(this.downloadprofilefromstn_Click);
            // 
            // buttonUploadAll
            // 
            this.buttonUploadAll.AutoSize = true;
            this.buttonUploadAll.Name = "buttonUploadAll";
            this.buttonUploadAll.Size = new System.Drawing.Size(130, 23);
            this.buttonUploadAll.TabIndex = 1;
            this.buttonUploadAll.Text = "Upload Audio";
            this.buttonUploadAll.UseVisualStyleBackColor = true;
            this.buttonUploadAll.Click += new System.EventHandler(this.uploadallaudio_Click);
            // 
            // sendprofiletostn
            // 
            this.sendprofiletostn.AutoSize = true;
            this.sendprofiletostn.Name = "sendprofiletostn";
            this.sendprofiletostn.Size = new System.Drawing.Size(130, 23);
            this.sendprofiletostn.TabIndex = 2;
            this.sendprofiletostn.Text = "Send Profile";
            this.sendprofiletostn.UseVisualStyleBackColor = true;
            this.sendprofiletostn.Click += new System.EventHandler(this.uploadprofiletostn_Click);
            // 
            // loadbuttonprofile
            // 
            this.loadbuttonprofile.AutoSize = true;
            this.loadbuttonprofile.Name = "loadbuttonprofile";
            this.loadbuttonprofile.Size = new System.Drawing.Size(130, 23);
            this.loadbuttonprofile.TabIndex = 3;
            this.loadbuttonprofile.Text = "Load Profile...";
            this.loadbuttonprofile.UseVisualStyleBackColor = true;
            this.loadbuttonprofile.Click += new System.EventHandler(this.loadbuttonprofile_Click);
            // 
            // buttonprofile
            // 
            this.buttonprofile.AutoSize = true;
            this.buttonprofile.Name = "buttonprofile";
            this.buttonprofile.Size = new System.Drawing.Size(130, 23);
            this.buttonprofile.TabIndex = 4;
            this.buttonprofile.Text = "Save Config...";
            this.buttonprofile.UseVisualStyleBackColor = true;
            this.buttonprofile.Click += new System.EventHandler(this.buttonSaveToComputer_Click);
            // 
            // buttonLoadFromComputer
            // 
            this.buttonLoadFromComputer.AutoSize = true;
            this.buttonLoadFromComputer.Name = "buttonLoadFromComputer";
            this.buttonLoadFromComputer.Size = new System.Drawing.Size(130, 23);
            this.buttonLoadFromComputer.TabIndex = 5;
            this.buttonLoadFromComputer.Text = "Load Config...";
            this.buttonLoadFromComputer.UseVisualStyleBackColor = true;
            this.buttonLoadFromComputer.Click += new System.EventHandler(this.buttonLoadFromComputer_Click);
            // 
            // buttonCancelUpload
            // 
            this.buttonCancelUpload.AutoSize = true;
            this.buttonCancelUpload.Enabled = false;
            this.buttonCancelUpload.Name = "buttonCancelUpload";
            this.buttonCancelUpload.Size = new System.Drawing.Size(130, 23);
            this.buttonCancelUpload.TabIndex = 6;
            this.buttonCancelUpload.Text = "Cancel";
            this.buttonCancelUpload.UseVisualStyleBackColor = true;
            this.buttonCancelUpload.Click += new System.EventHandler(this.buttonCancelUpload_Click);
            // 
            // tabPageVolumes
            // 
            this.tabPageVolumes.Controls.Add(this.tableLayoutPanel3);
            this.tabPageVolumes.Name = "tabPageVolumes";
            this.tabPageVolumes.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageVolumes.Text = "Volumes";
            this.tabPageVolumes.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 2;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel3.Controls.Add(this.groupBox6, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.groupBox7, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.groupBoxNightMode, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.tableLayoutPanel13, 0, 2);
            this.tableLayoutPanel3.Controls.Add(this.volumeconfig, 0, 3);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 5;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.TabIndex = 0;
            // 
            // groupBox6
            // 
            this.groupBox6.AutoSize = true;
            this.groupBox6.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupBox6.Controls.Add(this.volumeControlDayLocator);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.TabIndex = 0;
            this.groupBox6.Text = "Day Locator Volume";
            // 
            // volumeControlDayLocator
            // 
            this.volumeControlDayLocator.Location = new System.Drawing.Point(6, 19);
            this.volumeControlDayLocator.Name = "volumeControlDayLocator";
            this.volumeControlDayLocator.Size = new System.Drawing.Size(240, 46);
            this.volumeControlDayLocator.TabIndex = 0;
            // 
            // groupBox7
            // 
            this.groupBox7.AutoSize = true;
            this.groupBox7.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupBox7.Controls.Add(this.volumeControlDayNonLocator);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.TabIndex = 1;
            this.groupBox7.Text = "Day Message Volume";
            // 
            // volumeControlDayNonLocator
            // 
            this.volumeControlDayNonLocator.Location = new System.Drawing.Point(6, 19);
            this.volumeControlDayNonLocator.Name = "volumeControlDayNonLocator";
            this.volumeControlDayNonLocator.Size = new System.Drawing.Size(240, 46);
            this.volumeControlDayNonLocator.TabIndex = 0;
            // 
            // groupBoxNightMode
            // 
            this.groupBoxNightMode.AutoSize = true;
            this.groupBoxNightMode.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupBoxNightMode.Controls.Add(this.tableLayoutPanel4);
            this.groupBoxNightMode.Name = "groupBoxNightMode";
            this.groupBoxNightMode.TabIndex = 2;
            this.groupBoxNightMode.Text = "Night Mode";
            this.tableLayoutPanel3.SetColumnSpan(this.groupBoxNightMode, 2);
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.AutoSize = true;
            this.tableLayoutPanel4.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel4.ColumnCount = 7;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel4.Controls.Add(this.checkBoxNightMode, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.label12, 1, 0);
            this.tableLayoutPanel4.Controls.Add(this.numericUpDownNMStartHour, 2, 0);
            this.tableLayoutPanel4.Controls.Add(this.numericUpDownNMStartMinute, 3, 0);
            this.tableLayoutPanel4.Controls.Add(this.label13, 4, 0);
            this.tableLayoutPanel4.Controls.Add(this.numericUpDownNMEndHour, 5, 0);
            this.tableLayoutPanel4.Controls.Add(this.numericUpDownNMEndMinute, 6, 0);
            this.tableLayoutPanel4.Controls.Add(this.tabControl2, 0, 1);
            this.tableLayoutPanel4.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 2;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 106F));
            this.tableLayoutPanel4.TabIndex = 0;
            // 
            // checkBoxNightMode
            // 
            this.checkBoxNightMode.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.checkBoxNightMode.AutoSize = true;
            this.checkBoxNightMode.Name = "checkBoxNightMode";
            this.checkBoxNightMode.TabIndex = 0;
            this.checkBoxNightMode.Text = "Enabled";
            this.checkBoxNightMode.UseVisualStyleBackColor = true;
            this.checkBoxNightMode.CheckedChanged += new System.EventHandler(this.checkBoxNightMode_CheckedChanged);
            // 
            // label12
            // 
            this.label12.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label12.AutoSize = true;
            this.label12.Name = "label12";
            this.label12.TabIndex = 1;
            this.label12.Text = "Start";
            // 
            // numericUpDownNMStartHour
            // 
            this.numericUpDownNMStartHour.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.numericUpDownNMStartHour.Enabled = false;
            this.numericUpDownNMStartHour.Maximum = new decimal(new int[] {
            23,
            0,
            0,
            0});
            this.numericUpDownNMStartHour.Name = "numericUpDownNMStartHour";
            this.numericUpDownNMStartHour.Size = new System.Drawing.Size(45, 20);
            this.numericUpDownNMStartHour.TabIndex = 2;
            // 
            // numericUpDownNMStartMinute
            // 
            this.numericUpDownNMStartMinute.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.numericUpDownNMStartMinute.Enabled = false;
            this.numericUpDownNMStartMinute.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.numericUpDownNMStartMinute.Name = "numericUpDownNMStartMinute";
            this.numericUpDownNMStartMinute.Size = new System.Drawing.Size(45, 20);
            this.numericUpDownNMStartMinute.TabIndex = 3;
            // 
            // label13
            // 
            this.label13.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label13.AutoSize = true;
            this.label13.Name = "label13";
            this.label13.TabIndex = 4;
            this.label13.Text = "End";
            // 
            // numericUpDownNMEndHour
            // 
            this.numericUpDownNMEndHour.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.numericUpDownNMEndHour.Enabled = false;
            this.numericUpDownNMEndHour.Maximum = new decimal(new int[] {
            23,
            0,
            0,
            0});
            this.numericUpDownNMEndHour.Name = "numericUpDownNMEndHour";
            this.numericUpDownNMEndHour.Size = new System.Drawing.Size(45, 20);
            this.numericUpDownNMEndHour.TabIndex = 5;
            // 
            // numericUpDownNMEndMinute
            // 
            this.numericUpDownNMEndMinute.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.numericUpDownNMEndMinute.Enabled = false;
            this.numericUpDownNMEndMinute.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.numericUpDownNMEndMinute.Name = "numericUpDownNMEndMinute";
            this.numericUpDownNMEndMinute.Size = new System.Drawing.Size(45, 20);
            this.numericUpDownNMEndMinute.TabIndex = 6;
            // 
            // tabControl2
            // 
            this.tabControl2.Controls.Add(this.tabPage1);
            this.tabControl2.Controls.Add(this.tabPage2);
            this.tabControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl2.Name = "tabControl2";
            this.tabControl2.SelectedIndex = 0;
            this.tabControl2.Size = new System.Drawing.Size(300, 100);
            this.tabControl2.TabIndex = 7;
            this.tableLayoutPanel4.SetColumnSpan(this.tabControl2, 7);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.tableLayoutPanel53);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Text = "Locator Volume";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel53
            // 
            this.tableLayoutPanel53.AutoSize = true;
            this.tableLayoutPanel53.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel53.ColumnCount = 1;
            this.tableLayoutPanel53.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel53.Controls.Add(this.volumeControlNightLocator, 0, 0);
            this.tableLayoutPanel53.Name = "tableLayoutPanel53";
            this.tableLayoutPanel53.RowCount = 1;
            this.tableLayoutPanel53.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel53.TabIndex = 0;
            // 
            // volumeControlNightLocator
            // 
            this.volumeControlNightLocator.Enabled = false;
            this.volumeControlNightLocator.Name = "volumeControlNightLocator";
            this.volumeControlNightLocator.Size = new System.Drawing.Size(240, 46);
            this.volumeControlNightLocator.TabIndex = 0;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.tableLayoutPanel20);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Text = "Message Volume";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel20
            // 
            this.tableLayoutPanel20.AutoSize = true;
            this.tableLayoutPanel20.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel20.ColumnCount = 1;
            this.tableLayoutPanel20.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel20.Controls.Add(this.volumeControlNightNonLocator, 0, 0);
            this.tableLayoutPanel20.Name = "tableLayoutPanel20";
            this.tableLayoutPanel20.RowCount = 1;
            this.tableLayoutPanel20.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel20.TabIndex = 0;
            // 
            // volumeControlNightNonLocator
            // 
            this.volumeControlNightNonLocator.Enabled = false;
            this.volumeControlNightNonLocator.Name = "volumeControlNightNonLocator";
            this.volumeControlNightNonLocator.Size = new System.Drawing.Size(240, 46);
            this.volumeControlNightNonLocator.TabIndex = 0;
            // 
            // tableLayoutPanel13
            // 
            this.tableLayoutPanel13.AutoSize = true;
            this.tableLayoutPanel13.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel13.ColumnCount = 4;
            this.tableLayoutPanel13.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel13.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel13.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel13.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel13.Controls.Add(this.labelAGCSensitivity, 0, 0);
            this.tableLayoutPanel13.Controls.Add(this.labelAGCSensitivitySlow, 1, 0);
            this.tableLayoutPanel13.Controls.Add(this.trackBarAGCSensitivity, 2, 0);
            this.tableLayoutPanel13.Controls.Add(this.labelAGCSensitivityFast, 3, 0);
            this.tableLayoutPanel13.Name = "tableLayoutPanel13";
            this.tableLayoutPanel13.RowCount = 1;
            this.tableLayoutPanel13.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel13.TabIndex = 3;
            this.tableLayoutPanel3.SetColumnSpan(this.tableLayoutPanel13, 2);
            // 
            // labelAGCSensitivity
            // 
            this.labelAGCSensitivity.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelAGCSensitivity.AutoSize = true;
            this.labelAGCSensitivity.Name = "labelAGCSensitivity";
            this.labelAGCSensitivity.TabIndex = 0;
            this.labelAGCSensitivity.Text = "AGC speed";
            // 
            // labelAGCSensitivitySlow
            // 
            this.labelAGCSensitivitySlow.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelAGCSensitivitySlow.AutoSize = true;
            this.labelAGCSensitivitySlow.Name = "labelAGCSensitivitySlow";
            this.labelAGCSensitivitySlow.TabIndex = 1;
            this.labelAGCSensitivitySlow.Text = "Slow";
            // 
            // trackBarAGCSensitivity
            // 
            this.trackBarAGCSensitivity.Maximum = 2;
            this.trackBarAGCSensitivity.Name = "trackBarAGCSensitivity";
            this.trackBarAGCSensitivity.Size = new System.Drawing.Size(104, 45);
            this.trackBarAGCSensitivity.TabIndex = 2;
            // 
            // labelAGCSensitivityFast
            // 
            this.labelAGCSensitivityFast.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelAGCSensitivityFast.AutoSize = true;
            this.labelAGCSensitivityFast.Name = "labelAGCSensitivityFast";
            this.labelAGCSensitivityFast.TabIndex = 3;
            this.labelAGCSensitivityFast.Text = "Fast";
            // 
            // volumeconfig
            // 
            this.volumeconfig.AutoSize = true;
            this.volumeconfig.Name = "volumeconfig";
            this.volumeconfig.Size = new System.Drawing.Size(130, 23);
            this.volumeconfig.TabIndex = 4;
            this.volumeconfig.Text = "Weekly Schedule...";
            this.volumeconfig.UseVisualStyleBackColor = true;
            this.tableLayoutPanel3.SetColumnSpan(this.volumeconfig, 2);
            this.volumeconfig.Click += new System.EventHandler(this.volumeconfig_Click);
            // 
            // tabPageAdvanced
            // 
            this.tabPageAdvanced.Controls.Add(this.flowLayoutPanelAdvanced);
            this.tabPageAdvanced.Name = "tabPageAdvanced";
            this.tabPageAdvanced.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageAdvanced.Text = "Advanced";
            this.tabPageAdvanced.UseVisualStyleBackColor = true;
            // 
            // flowLayoutPanelAdvanced
            // 
            this.flowLayoutPanelAdvanced.AutoScroll = true;
            this.flowLayoutPanelAdvanced.Controls.Add(this.groupBoxConnectionSettings);
            this.flowLayoutPanelAdvanced.Controls.Add(this.groupBoxSecurity);
            this.flowLayoutPanelAdvanced.Controls.Add(this.groupBox5);
            this.flowLayoutPanelAdvanced.Controls.Add(this.groupBoxFirmware);
            this.flowLayoutPanelAdvanced.Controls.Add(this.groupBoxHardwareSettings);
            this.flowLayoutPanelAdvanced.Controls.Add(this.groupBoxLogging);
            this.flowLayoutPanelAdvanced.Controls.Add(this.groupBoxAudio);
            this.flowLayoutPanelAdvanced.Controls.Add(this.groupBox2);
            this.flowLayoutPanelAdvanced.Controls.Add(this.tableLayoutPanel41);
            this.flowLayoutPanelAdvanced.Controls.Add(this.groupBoxRadio);
            this.flowLayoutPanelAdvanced.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanelAdvanced.Name = "flowLayoutPanelAdvanced";
            this.flowLayoutPanelAdvanced.TabIndex = 0;
            // 
            // groupBoxConnectionSettings
            // 
            this.groupBoxConnectionSettings.AutoSize = true;
            this.groupBoxConnectionSettings.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupBoxConnectionSettings.Controls.Add(this.tableLayoutPanel16);
            this.groupBoxConnectionSettings.Name = "groupBoxConnectionSettings";
            this.groupBoxConnectionSettings.TabIndex = 0;
            this.groupBoxConnectionSettings.Text = "Connection";
            // 
            // tableLayoutPanel16
            // 
            this.tableLayoutPanel16.AutoSize = true;
            this.tableLayoutPanel16.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel16.ColumnCount = 2;
            this.tableLayoutPanel16.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel16.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel16.Controls.Add(this.label6, 0, 0);
            this.tableLayoutPanel16.Controls.Add(this.comboBoxSerialPort, 1, 0);
            this.tableLayoutPanel16.Controls.Add(this.label18, 0, 1);
            this.tableLayoutPanel16.Controls.Add(this.comboBoxSerialSpeed, 1, 1);
            this.tableLayoutPanel16.Controls.Add(this.buttonSetStationSpeed, 0, 2);
            this.tableLayoutPanel16.Controls.Add(this.comboBoxSetStationSpeed, 1, 2);
            this.tableLayoutPanel16.Controls.Add(this.buttonSetXbeeCOMSpeed, 0, 3);
            this.tableLayoutPanel16.Controls.Add(this.comboBoxSetXbeeCOMSpeed, 1, 3);
            this.tableLayoutPanel16.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel16.Name = "tableLayoutPanel16";
            this.tableLayoutPanel16.RowCount = 4;
            this.tableLayoutPanel16.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel16.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel16.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel16.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel16.TabIndex = 0;
            // 
            // label6
            // 
            this.label6.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label6.AutoSize = true;
            this.label6.Name = "label6";
            this.label6.TabIndex = 0;
            this.label6.Text = "COM port";
            // 
            // comboBoxSerialPort
            // 
            this.comboBoxSerialPort.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxSerialPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSerialPort.FormattingEnabled = true;
            this.comboBoxSerialPort.Name = "comboBoxSerialPort";
            this.comboBoxSerialPort.Size = new System.Drawing.Size(150, 21);
            this.comboBoxSerialPort.TabIndex = 1;
            this.comboBoxSerialPort.Click += new System.EventHandler(this.comboBoxSerialPort_Click);
            // 
            // label18
            // 
            this.label18.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label18.AutoSize = true;
            this.label18.Name = "label18";
            this.label18.TabIndex = 2;
            this.label18.Text = "COM speed";
            // 
            // comboBoxSerialSpeed
            // 
            this.comboBoxSerialSpeed.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxSerialSpeed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSerialSpeed.FormattingEnabled = true;
            this.comboBoxSerialSpeed.Name = "comboBoxSerialSpeed";
            this.comboBoxSerialSpeed.Size = new System.Drawing.Size(150, 21);
            this.comboBoxSerialSpeed.TabIndex = 3;
            // 
            // buttonSetStationSpeed
            // 
            this.buttonSetStationSpeed.AutoSize = true;
            this.buttonSetStationSpeed.Name = "buttonSetStationSpeed";
            this.buttonSetStationSpeed.Size = new System.Drawing.Size(130, 23);
            this.buttonSetStationSpeed.TabIndex = 4;
            this.buttonSetStationSpeed.Text = "Set Station Speed";
            this.buttonSetStationSpeed.UseVisualStyleBackColor = true;
            this.buttonSetStationSpeed.Click += new System.EventHandler(this.buttonSetStationSpeed_Click);
            // 
            // comboBoxSetStationSpeed
            // 
            this.comboBoxSetStationSpeed.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxSetStationSpeed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSetStationSpeed.FormattingEnabled = true;
            this.comboBoxSetStationSpeed.Name = "comboBoxSetStationSpeed";
            this.comboBoxSetStationSpeed.Size = new System.Drawing.Size(150, 21);
            this.comboBoxSetStationSpeed.TabIndex = 5;
            // 
            // buttonSetXbeeCOMSpeed
            // 
            this.buttonSetXbeeCOMSpeed.AutoSize = true;
            this.buttonSetXbeeCOMSpeed.Name = "buttonSetXbeeCOMSpeed";
            this.buttonSetXbeeCOMSpeed.Size = new System.Drawing.Size(130, 23);
            this.buttonSetXbeeCOMSpeed.TabIndex = 6;
            this.buttonSetXbeeCOMSpeed.Text = "Set XBee Speed";
            this.buttonSetXbeeCOMSpeed.UseVisualStyleBackColor = true;
            // 
            // comboBoxSetXbeeCOMSpeed
            // 
            this.comboBoxSetXbeeCOMSpeed.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxSetXbeeCOMSpeed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSetXbeeCOMSpeed.FormattingEnabled = true;
            this.comboBoxSetXbeeCOMSpeed.Name = "comboBoxSetXbeeCOMSpeed";
            this.comboBoxSetXbeeCOMSpeed.Size = new System.Drawing.Size(150, 21);
            this.comboBoxSetXbeeCOMSpeed.TabIndex = 7;
            // 
            // groupBoxSecurity
            // 
            this.groupBoxSecurity.AutoSize = true;
            this.groupBoxSecurity.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupBoxSecurity.Controls.Add(this.tableLayoutPanel17);
            this.groupBoxSecurity.Name = "groupBoxSecurity";
            this.groupBoxSecurity.TabIndex = 1;
            this.groupBoxSecurity.Text = "Password";
            // 
            // tableLayoutPanel17
            // 
            this.tableLayoutPanel17.AutoSize = true;
            this.tableLayoutPanel17.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel17.ColumnCount = 2;
            this.tableLayoutPanel17.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel17.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel17.Controls.Add(this.textBoxSetPassword, 0, 0);
            this.tableLayoutPanel17.Controls.Add(this.buttonSetPassword, 1, 0);
            this.tableLayoutPanel17.Controls.Add(this.checkBoxRemeberPassword, 0, 1);
            this.tableLayoutPanel17.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel17.Name = "tableLayoutPanel17";
            this.tableLayoutPanel17.RowCount = 2;
            this.tableLayoutPanel17.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel17.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel17.TabIndex = 0;
            // 
            // textBoxSetPassword
            // 
            this.textBoxSetPassword.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxSetPassword.Name = "textBoxSetPassword";
            this.textBoxSetPassword.PasswordChar = '*';
            this.textBoxSetPassword.Size = new System.Drawing.Size(150, 20);
            this.textBoxSetPassword.TabIndex = 0;
            this.textBoxSetPassword.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxSetPassword_KeyPress);
            // 
            // buttonSetPassword
            // 
            this.buttonSetPassword.AutoSize = true;
            this.buttonSetPassword.Name = "buttonSetPassword";
            this.buttonSetPassword.Size = new System.Drawing.Size(100, 23);
            this.buttonSetPassword.TabIndex = 1;
            this.buttonSetPassword.Text = "Set Password";
            this.buttonSetPassword.UseVisualStyleBackColor = true;
            this.buttonSetPassword.Click += new System.EventHandler(this.buttonSetPassword_Click);
            // 
            // checkBoxRemeberPassword
            // 
            this.checkBoxRemeberPassword.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.checkBoxRemeberPassword.AutoSize = true;
            this.checkBoxRemeberPassword.Name = "checkBoxRemeberPassword";
            this.checkBoxRemeberPassword.TabIndex = 2;
            this.checkBoxRemeberPassword.Text = "Remember password";
            this.checkBoxRemeberPassword.UseVisualStyleBackColor = true;
            this.tableLayoutPanel17.SetColumnSpan(this.checkBoxRemeberPassword, 2);
            this.checkBoxRemeberPassword.CheckedChanged += new System.EventHandler(this.checkBoxRemeberPassword_CheckedChanged);
            // 
            // groupBox5
            // 
            this.groupBox5.AutoSize = true;
            this.groupBox5.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupBox5.Controls.Add(this.tableLayoutPanel18);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.TabIndex = 2;
            this.groupBox5.Text = "Station Time";
            // 
            // tableLayoutPanel18
            // 
            this.tableLayoutPanel18.AutoSize = true;
            this.tableLayoutPanel18.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel18.ColumnCount = 3;
            this.tableLayoutPanel18.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel18.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel18.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel18.Controls.Add(this.buttonSetTime, 0, 0);
            this.tableLayoutPanel18.Controls.Add(this.checkBoxAutoPCTime, 1, 0);
            this.tableLayoutPanel18.Controls.Add(this.dateTimePickerDate, 0, 1);
            this.tableLayoutPanel18.Controls.Add(this.dateTimePickerTime, 1, 1);
            this.tableLayoutPanel18.Controls.Add(this.buttonSetTimeMan, 2, 1);
            this.tableLayoutPanel18.Controls.Add(this.buttonGetTime, 0, 2);
            this.tableLayoutPanel18.Controls.Add(this.daylightsavingenable, 1, 2);
            this.tableLayoutPanel18.Controls.Add(this.tableLayoutPanel_Time, 0, 3);
            this.tableLayoutPanel18.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel18.Name = "tableLayoutPanel18";
            this.tableLayoutPanel18.RowCount = 4;
            this.tableLayoutPanel18.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel18.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel18.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel18.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel18.TabIndex = 0;
            // 
            // buttonSetTime
            // 
            this.buttonSetTime.AutoSize = true;
            this.buttonSetTime.Name = "buttonSetTime";
            this.buttonSetTime.Size = new System.Drawing.Size(100, 23);
            this.buttonSetTime.TabIndex = 0;
            this.buttonSetTime.Text = "Set to PC Time";
            this.buttonSetTime.UseVisualStyleBackColor = true;
            this.buttonSetTime.Click += new System.EventHandler(this.buttonSetTime_Click);
            // 
            // checkBoxAutoPCTime
            // 
            this.checkBoxAutoPCTime.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.checkBoxAutoPCTime.AutoSize = true;
            this.checkBoxAutoPCTime.Name = "checkBoxAutoPCTime";
            this.checkBoxAutoPCTime.TabIndex = 1;
            this.checkBoxAutoPCTime.Text = "Set PC time with config";
            this.checkBoxAutoPCTime.UseVisualStyleBackColor = true;
            this.tableLayoutPanel18.SetColumnSpan(this.checkBoxAutoPCTime, 2);
            // 
            // dateTimePickerDate
            // 
            this.dateTimePickerDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePickerDate.Name = "dateTimePickerDate";
            this.dateTimePickerDate.Size = new System.Drawing.Size(100, 20);
            this.dateTimePickerDate.TabIndex = 2;
            // 
            // dateTimePickerTime
            // 
            this.dateTimePickerTime.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dateTimePickerTime.Name = "dateTimePickerTime";
            this.dateTimePickerTime.ShowUpDown = true;
            this.dateTimePickerTime.Size = new System.Drawing.Size(100, 20);
            this.dateTimePickerTime.TabIndex = 3;
            // 
            // buttonSetTimeMan
            // 
            this.buttonSetTimeMan.AutoSize = true;
            this.buttonSetTimeMan.Name = "buttonSetTimeMan";
            this.buttonSetTimeMan.Size = new System.Drawing.Size(75, 23);
            this.buttonSetTimeMan.TabIndex = 4;
            this.buttonSetTimeMan.Text = "Set";
            this.buttonSetTimeMan.UseVisualStyleBackColor = true;
            this.buttonSetTimeMan.Click += new System.EventHandler(this.buttonSetTimeMan_Click);
            // 
            // buttonGetTime
            // 
            this.buttonGetTime.AutoSize = true;
            this.buttonGetTime.Name = "buttonGetTime";
            this.buttonGetTime.Size = new System.Drawing.Size(100, 23);
            this.buttonGetTime.TabIndex = 5;
            this.buttonGetTime.Text = "Get Time";
            this.buttonGetTime.UseVisualStyleBackColor = true;
            this.buttonGetTime.Click += new System.EventHandler(this.buttonGetTime_Click);
            // 
            // daylightsavingenable
            // 
            this.daylightsavingenable.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.daylightsavingenable.AutoSize = true;
            this.daylightsavingenable.Name = "daylightsavingenable";
            this.daylightsavingenable.TabIndex = 6;
            this.daylightsavingenable.Text = "Daylight saving";
            this.daylightsavingenable.UseVisualStyleBackColor = true;
            this.tableLayoutPanel18.SetColumnSpan(this.daylightsavingenable, 2);
            // 
            // tableLayoutPanel_Time
            // 
            this.tableLayoutPanel_Time.AutoSize = true;
            this.tableLayoutPanel_Time.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel_Time.ColumnCount = 3;
            this.tableLayoutPanel_Time.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel_Time.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel_Time.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel_Time.Controls.Add(this.label15, 0, 0);
            this.tableLayoutPanel_Time.Controls.Add(this.Time1, 1, 0);
            this.tableLayoutPanel_Time.Controls.Add(this.TimeTest, 2, 0);
            this.tableLayoutPanel_Time.Controls.Add(this.label26, 0, 1);
            this.tableLayoutPanel_Time.Controls.Add(this.Time2, 1, 1);
            this.tableLayoutPanel_Time.Name = "tableLayoutPanel_Time";
            this.tableLayoutPanel_Time.RowCount = 2;
            this.tableLayoutPanel_Time.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_Time.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_Time.TabIndex = 7;
            this.tableLayoutPanel18.SetColumnSpan(this.tableLayoutPanel_Time, 3);
            // 
            // label15
            // 
            this.label15.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label15.AutoSize = true;
            this.label15.Name = "label15";
            this.label15.TabIndex = 0;
            this.label15.Text = "PC";
            // 
            // Time1
            // 
            this.Time1.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.Time1.Name = "Time1";
            this.Time1.Size = new System.Drawing.Size(100, 20);
            this.Time1.TabIndex = 1;
            // 
            // TimeTest
            // 
            this.TimeTest.AutoSize = true;
            this.TimeTest.Name = "TimeTest";
            this.TimeTest.Size = new System.Drawing.Size(75, 23);
            this.TimeTest.TabIndex = 2;
            this.TimeTest.Text = "Compare";
            this.TimeTest.UseVisualStyleBackColor = true;
            this.TimeTest.Click += new System.EventHandler(this.buttonTimeTest_Click);
            // 
            // label26
            // 
            this.label26.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label26.AutoSize = true;
            this.label26.Name = "label26";
            this.label26.TabIndex = 3;
            this.label26.Text = "Station";
            // 
            // Time2
            // 
            this.Time2.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.Time2.Name = "Time2";
            this.Time2.Size = new System.Drawing.Size(100, 20);
            this.Time2.TabIndex = 4;
            // 
            // groupBoxFirmware
            // 
            this.groupBoxFirmware.AutoSize = true;
            this.groupBoxFirmware.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupBoxFirmware.Controls.Add(this.tableLayoutPanel19);
            this.groupBoxFirmware.Name = "groupBoxFirmware";
            this.groupBoxFirmware.TabIndex = 3;
            this.groupBoxFirmware.Text = "Station Firmware";
            // 
            // tableLayoutPanel19
            // 
            this.tableLayoutPanel19.AutoSize = true;
            this.tableLayoutPanel19.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel19.ColumnCount = 3;
            this.tableLayoutPanel19.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel19.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel19.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel19.Controls.Add(this.textBoxUpdateFirmware, 0, 0);
            this.tableLayoutPanel19.Controls.Add(this.buttonUpdateFirmwareOpen, 1, 0);
            this.tableLayoutPanel19.Controls.Add(this.buttonUpdateFirmware, 2, 0);
            this.tableLayoutPanel19.Controls.Add(this.buttonResetFirmware, 0, 1);
            this.tableLayoutPanel19.Controls.Add(this.buttonResetConfiguration, 1, 1);
            this.tableLayoutPanel19.Controls.Add(this.memoryformat, 2, 1);
            this.tableLayoutPanel19.Controls.Add(this.boottable, 0, 2);
            this.tableLayoutPanel19.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel19.Name = "tableLayoutPanel19";
            this.tableLayoutPanel19.RowCount = 3;
            this.tableLayoutPanel19.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel19.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel19.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel19.TabIndex = 0;
            // 
            // textBoxUpdateFirmware
            // 
            this.textBoxUpdateFirmware.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxUpdateFirmware.Name = "textBoxUpdateFirmware";
            this.textBoxUpdateFirmware.ReadOnly = true;
            this.textBoxUpdateFirmware.Size = new System.Drawing.Size(200, 20);
            this.textBoxUpdateFirmware.TabIndex = 0;
            // 
            // buttonUpdateFirmwareOpen
            // 
            this.buttonUpdateFirmwareOpen.AutoSize = true;
            this.buttonUpdateFirmwareOpen.Name = "buttonUpdateFirmwareOpen";
            this.buttonUpdateFirmwareOpen.Size = new System.Drawing.Size(75, 23);
            this.buttonUpdateFirmwareOpen.TabIndex = 1;
            this.buttonUpdateFirmwareOpen.Text = "Open...";
            this.buttonUpdateFirmwareOpen.UseVisualStyleBackColor = true;
            this.buttonUpdateFirmwareOpen.Click += new System.EventHandler(this.buttonUpdateFirmwareOpen_Click);
            // 
            // buttonUpdateFirmware
            // 
            this.buttonUpdateFirmware.AutoSize = true;
            this.buttonUpdateFirmware.Name = "buttonUpdateFirmware";
            this.buttonUpdateFirmware.Size = new System.Drawing.Size(75, 23);
            this.buttonUpdateFirmware.TabIndex = 2;
            this.buttonUpdateFirmware.Text = "Update";
            this.buttonUpdateFirmware.UseVisualStyleBackColor = true;
            this.buttonUpdateFirmware.Click += new System.EventHandler(this.buttonUpdateFirmware_Click);
            // 
            // buttonResetFirmware
            // 
            this.buttonResetFirmware.AutoSize = true;
            this.buttonResetFirmware.Name = "buttonResetFirmware";
            this.buttonResetFirmware.Size = new System.Drawing.Size(110, 23);
            this.buttonResetFirmware.TabIndex = 3;
            this.buttonResetFirmware.Text = "Reset Firmware";
            this.buttonResetFirmware.UseVisualStyleBackColor = true;
            this.buttonResetFirmware.Click += new System.EventHandler(this.buttonResetFirmware_Click);
            // 
            // buttonResetConfiguration
            // 
            this.buttonResetConfiguration.AutoSize = true;
            this.buttonResetConfiguration.Name = "buttonResetConfiguration";
            this.buttonResetConfiguration.Size = new System.Drawing.Size(100, 23);
            this.buttonResetConfiguration.TabIndex = 4;
            this.buttonResetConfiguration.Text = "Reset Config";
            this.buttonResetConfiguration.UseVisualStyleBackColor = true;
            this.buttonResetConfiguration.Click += new System.EventHandler(this.buttonResetConfiguration_Click);
            // 
            // memoryformat
            // 
            this.memoryformat.AutoSize = true;
            this.memoryformat.Name = "memoryformat";
            this.memoryformat.Size = new System.Drawing.Size(100, 23);
            this.memoryformat.TabIndex = 5;
            this.memoryformat.Text = "Format Memory";
            this.memoryformat.UseVisualStyleBackColor = true;
            this.memoryformat.Click += new System.EventHandler(this.buttonMemFormat_Click);
            // 
            // boottable
            // 
            this.boottable.AutoSize = true;
            this.boottable.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.boottable.ColumnCount = 4;
            this.boottable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.boottable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.boottable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.boottable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.boottable.Controls.Add(this.Bootlabel, 0, 0);
            this.boottable.Controls.Add(this.Bootfimware, 1, 0);
            this.boottable.Controls.Add(this.button1, 2, 0);
            this.boottable.Controls.Add(this.button2, 3, 0);
            this.boottable.Name = "boottable";
            this.boottable.RowCount = 1;
            this.boottable.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.boottable.TabIndex = 6;
            this.boottable.Visible = false;
            this.tableLayoutPanel19.SetColumnSpan(this.boottable, 3);
            // 
            // Bootlabel
            // 
            this.Bootlabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Bootlabel.AutoSize = true;
            this.Bootlabel.Name = "Bootlabel";
            this.Bootlabel.TabIndex = 0;
            this.Bootlabel.Text = "Bootloader";
            // 
            // Bootfimware
            // 
            this.Bootfimware.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.Bootfimware.Name = "Bootfimware";
            this.Bootfimware.ReadOnly = true;
            this.Bootfimware.Size = new System.Drawing.Size(150, 20);
            this.Bootfimware.TabIndex = 1;
            // 
            // button1
            // 
            this.button1.AutoSize = true;
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 2;
            this.button1.Text = "Open...";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.AutoSize = true;
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 23);
            this.button2.TabIndex = 3;
            this.button2.Text = "Update";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // groupBoxHardwareSettings
            // 
            this.groupBoxHardwareSettings.AutoSize = true;
            this.groupBoxHardwareSettings.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupBoxHardwareSettings.Controls.Add(this.tableLayoutPanel25);
            this.groupBoxHardwareSettings.Name = "groupBoxHardwareSettings";
            this.groupBoxHardwareSettings.TabIndex = 4;
            this.groupBoxHardwareSettings.Text = "Hardware Settings";
            // 
            // tableLayoutPanel25
            // 
            this.tableLayoutPanel25.AutoSize = true;
            this.tableLayoutPanel25.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel25.ColumnCount = 1;
            this.tableLayoutPanel25.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel25.Controls.Add(this.checkBoxEnableHardwareSettings, 0, 0);
            this.tableLayoutPanel25.Controls.Add(this.tableLayoutPanelHardwareSettinsControls, 0, 1);
            this.tableLayoutPanel25.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel25.Name = "tableLayoutPanel25";
            this.tableLayoutPanel25.RowCount = 2;
            this.tableLayoutPanel25.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel25.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel25.TabIndex = 0;
            // 
            // checkBoxEnableHardwareSettings
            // 
            this.checkBoxEnableHardwareSettings.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.checkBoxEnableHardwareSettings.AutoSize = true;
            this.checkBoxEnableHardwareSettings.Name = "checkBoxEnableHardwareSettings";
            this.checkBoxEnableHardwareSettings.TabIndex = 0;
            this.checkBoxEnableHardwareSettings.Text = "Enable";
            this.checkBoxEnableHardwareSettings.UseVisualStyleBackColor = true;
            this.checkBoxEnableHardwareSettings.CheckedChanged += new System.EventHandler(this.checkBoxEnableHardwareSettings_CheckedChanged_1);
            // 
            // tableLayoutPanelHardwareSettinsControls
            // 
            this.tableLayoutPanelHardwareSettinsControls.AutoSize = true;
            this.tableLayoutPanelHardwareSettinsControls.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanelHardwareSettinsControls.ColumnCount = 2;
            this.tableLayoutPanelHardwareSettinsControls.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelHardwareSettinsControls.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelHardwareSettinsControls.Controls.Add(this.labelButtonDebounceTime, 0, 0);
            this.tableLayoutPanelHardwareSettinsControls.Controls.Add(this.numericUpDownButtonDebounceTime, 1, 0);
            this.tableLayoutPanelHardwareSettinsControls.Controls.Add(this.labelMinClosure, 0, 1);
            this.tableLayoutPanelHardwareSettinsControls.Controls.Add(this.numericUpDownMinClosure, 1, 1);
            this.tableLayoutPanelHardwareSettinsControls.Controls.Add(this.labelConflictResolution, 0, 2);
            this.tableLayoutPanelHardwareSettinsControls.Controls.Add(this.numericUpDownConflictResolution, 1, 2);
            this.tableLayoutPanelHardwareSettinsControls.Controls.Add(this.labelStateDebounce, 0, 3);
            this.tableLayoutPanelHardwareSettinsControls.Controls.Add(this.numericUpDownStateDebounce, 1, 3);
            this.tableLayoutPanelHardwareSettinsControls.Controls.Add(this.labelMinSyncTime, 0, 4);
            this.tableLayoutPanelHardwareSettinsControls.Controls.Add(this.numericUpDownMinSyncTime, 1, 4);
            this.tableLayoutPanelHardwareSettinsControls.Controls.Add(this.labelMaxSyncTime, 0, 5);
            this.tableLayoutPanelHardwareSettinsControls.Controls.Add(this.numericUpDownMaxSyncTime, 1, 5);
            this.tableLayoutPanelHardwareSettinsControls.Name = "tableLayoutPanelHardwareSettinsControls";
            this.tableLayoutPanelHardwareSettinsControls.RowCount = 6;
            this.tableLayoutPanelHardwareSettinsControls.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelHardwareSettinsControls.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelHardwareSettinsControls.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelHardwareSettinsControls.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelHardwareSettinsControls.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelHardwareSettinsControls.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelHardwareSettinsControls.TabIndex = 1;
            // 
            // labelButtonDebounceTime
            // 
            this.labelButtonDebounceTime.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelButtonDebounceTime.AutoSize = true;
            this.labelButtonDebounceTime.Name = "labelButtonDebounceTime";
            this.labelButtonDebounceTime.TabIndex = 0;
            this.labelButtonDebounceTime.Text = "Button debounce (ms)";
            // 
            // numericUpDownButtonDebounceTime
            // 
            this.numericUpDownButtonDebounceTime.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.numericUpDownButtonDebounceTime.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDownButtonDebounceTime.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDownButtonDebounceTime.Name = "numericUpDownButtonDebounceTime";
            this.numericUpDownButtonDebounceTime.Size = new System.Drawing.Size(80, 20);
            this.numericUpDownButtonDebounceTime.TabIndex = 1;
            // 
            // labelMinClosure
            // 
            this.labelMinClosure.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelMinClosure.AutoSize = true;
            this.labelMinClosure.Name = "labelMinClosure";
            this.labelMinClosure.TabIndex = 2;
            this.labelMinClosure.Text = "Min closure (ms)";
            // 
            // numericUpDownMinClosure
            // 
            this.numericUpDownMinClosure.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.numericUpDownMinClosure.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDownMinClosure.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDownMinClosure.Name = "numericUpDownMinClosure";
            this.numericUpDownMinClosure.Size = new System.Drawing.Size(80, 20);
            this.numericUpDownMinClosure.TabIndex = 3;
            // 
            // labelConflictResolution
            // 
            this.labelConflictResolution.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelConflictResolution.AutoSize = true;
            this.labelConflictResolution.Name = "labelConflictResolution";
            this.labelConflictResolution.TabIndex = 4;
            this.labelConflictResolution.Text = "Conflict resolution (ms)";
            // 
            // numericUpDownConflictResolution
            // 
            this.numericUpDownConflictResolution.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.numericUpDownConflictResolution.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDownConflictResolution.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDownConflictResolution.Name = "numericUpDownConflictResolution";
            this.numericUpDownConflictResolution.Size = new System.Drawing.Size(80, 20);
            this.numericUpDownConflictResolution.TabIndex = 5;
            // 
            // labelStateDebounce
            // 
            this.labelStateDebounce.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelStateDebounce.AutoSize = true;
            this.labelStateDebounce.Name = "labelStateDebounce";
            this.labelStateDebounce.TabIndex = 6;
            this.labelStateDebounce.Text = "State debounce (ms)";
            // 
            // numericUpDownStateDebounce
            // 
            this.numericUpDownStateDebounce.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.numericUpDownStateDebounce.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDownStateDebounce.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDownStateDebounce.Name = "numericUpDownStateDebounce";
            this.numericUpDownStateDebounce.Size = new System.Drawing.Size(80, 20);
            this.numericUpDownStateDebounce.TabIndex = 7;
            // 
            // labelMinSyncTime
            // 
            this.labelMinSyncTime.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelMinSyncTime.AutoSize = true;
            this.labelMinSyncTime.Name = "labelMinSyncTime";
            this.labelMinSyncTime.TabIndex = 8;
            this.labelMinSyncTime.Text = "Min sync (ms)";
            // 
            // numericUpDownMinSyncTime
            // 
            this.numericUpDownMinSyncTime.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.numericUpDownMinSyncTime.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDownMinSyncTime.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDownMinSyncTime.Name = "numericUpDownMinSyncTime";
            this.numericUpDownMinSyncTime.Size = new System.Drawing.Size(80, 20);
            this.numericUpDownMinSyncTime.TabIndex = 9;
            // 
            // labelMaxSyncTime
            // 
            this.labelMaxSyncTime.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelMaxSyncTime.AutoSize = true;
            this.labelMaxSyncTime.Name = "labelMaxSyncTime";
            this.labelMaxSyncTime.TabIndex = 10;
            this.labelMaxSyncTime.Text = "Max sync (ms)";
            // 
            // numericUpDownMaxSyncTime
            // 
            this.numericUpDownMaxSyncTime.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.numericUpDownMaxSyncTime.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDownMaxSyncTime.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDownMaxSyncTime.Name = "numericUpDownMaxSyncTime";
            this.numericUpDownMaxSyncTime.Size = new System.Drawing.Size(80, 20);
            this.numericUpDownMaxSyncTime.TabIndex = 11;
            // 
            // groupBoxLogging
            // 
            this.groupBoxLogging.AutoSize = true;
            this.groupBoxLogging.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupBoxLogging.Controls.Add(this.tableLayoutPanel52);
            this.groupBoxLogging.Name = "groupBoxLogging";
            this.groupBoxLogging.TabIndex = 5;
            this.groupBoxLogging.Text = "Station Log";
            // 
            // tableLayoutPanel52
            // 
            this.tableLayoutPanel52.AutoSize = true;
            this.tableLayoutPanel52.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel52.ColumnCount = 2;
            this.tableLayoutPanel52.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel52.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel52.Controls.Add(this.buttonViewLog, 0, 0);
            this.tableLayoutPanel52.Controls.Add(this.checkBoxLog, 1, 0);
            this.tableLayoutPanel52.Controls.Add(this.buttonDeleteLogHourly, 0, 1);
            this.tableLayoutPanel52.Controls.Add(this.buttonDeleteLogDaily, 1, 1);
            this.tableLayoutPanel52.Controls.Add(this.buttonDeleteLogSensor, 0, 2);
            this.tableLayoutPanel52.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel52.Name = "tableLayoutPanel52";
            this.tableLayoutPanel52.RowCount = 3;
            this.tableLayoutPanel52.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel52.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel52.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel52.TabIndex = 0;
            // 
            // buttonViewLog
            // 
            this.buttonViewLog.AutoSize = true;
            this.buttonViewLog.Name = "buttonViewLog";
            this.buttonViewLog.Size = new System.Drawing.Size(100, 23);
            this.buttonViewLog.TabIndex = 0;
            this.buttonViewLog.Text = "Save Log...";
            this.buttonViewLog.UseVisualStyleBackColor = true;
            this.buttonViewLog.Click += new System.EventHandler(this.buttonViewLog_Click);
            // 
            // checkBoxLog
            // 
            this.checkBoxLog.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.checkBoxLog.AutoSize = true;
            this.checkBoxLog.Name = "checkBoxLog";
            this.checkBoxLog.TabIndex = 1;
            this.checkBoxLog.Text = "Logging";
            this.checkBoxLog.UseVisualStyleBackColor = true;
            // 
            // buttonDeleteLogHourly
            // 
            this.buttonDeleteLogHourly.AutoSize = true;
            this.buttonDeleteLogHourly.Name = "buttonDeleteLogHourly";
            this.buttonDeleteLogHourly.Size = new System.Drawing.Size(100, 23);
            this.buttonDeleteLogHourly.TabIndex = 2;
            this.buttonDeleteLogHourly.Text = "Reset Hourly";
            this.buttonDeleteLogHourly.UseVisualStyleBackColor = true;
            this.buttonDeleteLogHourly.Click += new System.EventHandler(this.buttonDeleteLogHourly_Click);
            // 
            // buttonDeleteLogDaily
            // 
            this.buttonDeleteLogDaily.AutoSize = true;
            this.buttonDeleteLogDaily.Name = "buttonDeleteLogDaily";
            this.buttonDeleteLogDaily.Size = new System.Drawing.Size(100, 23);
            this.buttonDeleteLogDaily.TabIndex = 3;
            this.buttonDeleteLogDaily.Text = "Reset Daily";
            this.buttonDeleteLogDaily.UseVisualStyleBackColor = true;
            this.buttonDeleteLogDaily.Click += new System.EventHandler(this.buttonDeleteLogDaily_Click);
            // 
            // buttonDeleteLogSensor
            // 
            this.buttonDeleteLogSensor.AutoSize = true;
            this.buttonDeleteLogSensor.Name = "buttonDeleteLogSensor";
            this.buttonDeleteLogSensor.Size = new System.Drawing.Size(100, 23);
            this.buttonDeleteLogSensor.TabIndex = 4;
            this.buttonDeleteLogSensor.Text = "Reset Sensor";
            this.buttonDeleteLogSensor.UseVisualStyleBackColor = true;
            this.buttonDeleteLogSensor.Click += new System.EventHandler(this.buttonDeleteLogSensor_Click);
            // 
            // groupBoxAudio
            // 
            this.groupBoxAudio.AutoSize = true;
            this.groupBoxAudio.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupBoxAudio.Controls.Add(this.tableLayoutPanel21);
            this.groupBoxAudio.Name = "groupBoxAudio";
            this.groupBoxAudio.TabIndex = 6;
            this.groupBoxAudio.Text = "Audio Files";
            // 
            // tableLayoutPanel21
            // 
            this.tableLayoutPanel21.AutoSize = true;
            this.tableLayoutPanel21.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel21.ColumnCount = 2;
            this.tableLayoutPanel21.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel21.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel21.Controls.Add(this.buttonMakeCountFile, 0, 0);
            this.tableLayoutPanel21.Controls.Add(this.checkBoxNormalizeAudio, 1, 0);
            this.tableLayoutPanel21.Controls.Add(this.audioconvert, 0, 1);
            this.tableLayoutPanel21.Controls.Add(this.checkBoxAudioFileSize, 1, 1);
            this.tableLayoutPanel21.Controls.Add(this.buttonOpusConvert, 0, 2);
            this.tableLayoutPanel21.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel21.Name = "tableLayoutPanel21";
            this.tableLayoutPanel21.RowCount = 3;
            this.tableLayoutPanel21.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel21.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel21.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel21.TabIndex = 0;
            // 
            // buttonMakeCountFile
            // 
            this.buttonMakeCountFile.AutoSize = true;
            this.buttonMakeCountFile.Name = "buttonMakeCountFile";
            this.buttonMakeCountFile.Size = new System.Drawing.Size(120, 23);
            this.buttonMakeCountFile.TabIndex = 0;
            this.buttonMakeCountFile.Text = "Countdown File...";
            this.buttonMakeCountFile.UseVisualStyleBackColor = true;
            this.buttonMakeCountFile.Click += new System.EventHandler(this.buttonMakeCountFile_Click);
            // 
            // checkBoxNormalizeAudio
            // 
            this.checkBoxNormalizeAudio.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.checkBoxNormalizeAudio.AutoSize = true;
            this.checkBoxNormalizeAudio.Name = "checkBoxNormalizeAudio";
            this.checkBoxNormalizeAudio.TabIndex = 1;
            this.checkBoxNormalizeAudio.Text = "Normalize";
            this.checkBoxNormalizeAudio.UseVisualStyleBackColor = true;
            // 
            // audioconvert
            // 
            this.audioconvert.AutoSize = true;
            this.audioconvert.Name = "audioconvert";
            this.audioconvert.Size = new System.Drawing.Size(120, 23);
            this.audioconvert.TabIndex = 2;
            this.audioconvert.Text = "Convert Audio...";
            this.audioconvert.UseVisualStyleBackColor = true;
            this.audioconvert.Click += new System.EventHandler(this.audioconvert_Click);
            // 
            // checkBoxAudioFileSize
            // 
            this.checkBoxAudioFileSize.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.checkBoxAudioFileSize.AutoSize = true;
            this.checkBoxAudioFileSize.Name = "checkBoxAudioFileSize";
            this.checkBoxAudioFileSize.TabIndex = 3;
            this.checkBoxAudioFileSize.Text = "8-bit audio";
            this.checkBoxAudioFileSize.UseVisualStyleBackColor = true;
            // 
            // buttonOpusConvert
            // 
            this.buttonOpusConvert.AutoSize = true;
            this.buttonOpusConvert.Name = "buttonOpusConvert";
            this.buttonOpusConvert.Size = new System.Drawing.Size(120, 23);
            this.buttonOpusConvert.TabIndex = 4;
            this.buttonOpusConvert.Text = "Convert to Opus...";
            this.buttonOpusConvert.UseVisualStyleBackColor = true;
            this.buttonOpusConvert.Click += new System.EventHandler(this.buttonOpusConvert_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.AutoSize = true;
            this.groupBox2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupBox2.Controls.Add(this.tableLayoutPanel51);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabIndex = 7;
            this.groupBox2.Text = "Station File";
            // 
            // tableLayoutPanel51
            // 
            this.tableLayoutPanel51.AutoSize = true;
            this.tableLayoutPanel51.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel51.ColumnCount = 3;
            this.tableLayoutPanel51.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel51.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel51.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel51.Controls.Add(this.textBoxFilename, 0, 0);
            this.tableLayoutPanel51.Controls.Add(this.buttonOpen, 0, 1);
            this.tableLayoutPanel51.Controls.Add(this.buttonPut, 1, 1);
            this.tableLayoutPanel51.Controls.Add(this.rmbutton, 2, 1);
            this.tableLayoutPanel51.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel51.Name = "tableLayoutPanel51";
            this.tableLayoutPanel51.RowCount = 2;
            this.tableLayoutPanel51.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel51.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel51.TabIndex = 0;
            // 
            // textBoxFilename
            // 
            this.textBoxFilename.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxFilename.Name = "textBoxFilename";
            this.textBoxFilename.Size = new System.Drawing.Size(150, 20);
            this.textBoxFilename.TabIndex = 0;
            this.tableLayoutPanel51.SetColumnSpan(this.textBoxFilename, 3);
            // 
            // buttonOpen
            // 
            this.buttonOpen.AutoSize = true;
            this.buttonOpen.Name = "buttonOpen";
            this.buttonOpen.Size = new System.Drawing.Size(75, 23);
            this.buttonOpen.TabIndex = 1;
            this.buttonOpen.Text = "Open...";
            this.buttonOpen.UseVisualStyleBackColor = true;
            this.buttonOpen.Click += new System.EventHandler(this.buttonOpen_Click);
            // 
            // buttonPut
            // 
            this.buttonPut.AutoSize = true;
            this.buttonPut.Name = "buttonPut";
            this.buttonPut.Size = new System.Drawing.Size(75, 23);
            this.buttonPut.TabIndex = 2;
            this.buttonPut.Text = "Put";
            this.buttonPut.UseVisualStyleBackColor = true;
            this.buttonPut.Click += new System.EventHandler(this.buttonPut_Click);
            // 
            // rmbutton
            // 
            this.rmbutton.AutoSize = true;
            this.rmbutton.Name = "rmbutton";
            this.rmbutton.Size = new System.Drawing.Size(75, 23);
            this.rmbutton.TabIndex = 3;
            this.rmbutton.Text = "Delete";
            this.rmbutton.UseVisualStyleBackColor = true;
            this.rmbutton.Click += new System.EventHandler(this.rmbutton_Click);
            // 
            // tableLayoutPanel41
            // 
            this.tableLayoutPanel41.AutoSize = true;
            this.tableLayoutPanel41.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel41.ColumnCount = 1;
            this.tableLayoutPanel41.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel41.Controls.Add(this.checkBoxStartMaximized, 0, 0);
            this.tableLayoutPanel41.Controls.Add(this.checkBoxDisableSplashScreen, 0, 1);
            this.tableLayoutPanel41.Controls.Add(this.AutoReadConfigcheckBox, 0, 2);
            this.tableLayoutPanel41.Name = "tableLayoutPanel41";
            this.tableLayoutPanel41.RowCount = 3;
            this.tableLayoutPanel41.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel41.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel41.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel41.TabIndex = 8;
            // 
            // checkBoxStartMaximized
            // 
            this.checkBoxStartMaximized.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.checkBoxStartMaximized.AutoSize = true;
            this.checkBoxStartMaximized.Checked = global::AGPSIIUtility.Properties.Settings.Default.StartMaximized;
            this.checkBoxStartMaximized.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::AGPSIIUtility.Properties.Settings.Default, "StartMaximized", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.checkBoxStartMaximized.Name = "checkBoxStartMaximized";
            this.checkBoxStartMaximized.TabIndex = 0;
            this.checkBoxStartMaximized.Text = "Start maximized";
            this.checkBoxStartMaximized.UseVisualStyleBackColor = true;
            // 
            // checkBoxDisableSplashScreen
            // 
            this.checkBoxDisableSplashScreen.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.checkBoxDisableSplashScreen.AutoSize = true;
            this.checkBoxDisableSplashScreen.Checked = global::AGPSIIUtility.Properties.Settings.Default.DisableSplashScreen;
            this.checkBoxDisableSplashScreen.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::AGPSIIUtility.Properties.Settings.Default, "DisableSplashScreen", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.checkBoxDisableSplashScreen.Name = "checkBoxDisableSplashScreen";
            this.checkBoxDisableSplashScreen.TabIndex = 1;
            this.checkBoxDisableSplashScreen.Text = "No splash screen";
            this.checkBoxDisableSplashScreen.UseVisualStyleBackColor = true;
            // 
            // AutoReadConfigcheckBox
            // 
            this.AutoReadConfigcheckBox.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.AutoReadConfigcheckBox.AutoSize = true;
            this.AutoReadConfigcheckBox.Name = "AutoReadConfigcheckBox";
            this.AutoReadConfigcheckBox.TabIndex = 2;
            this.AutoReadConfigcheckBox.Text = "Auto read config";
            this.AutoReadConfigcheckBox.UseVisualStyleBackColor = true;
            // 
            // groupBoxRadio
            // 
            this.groupBoxRadio.AutoSize = true;
            this.groupBoxRadio.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupBoxRadio.Controls.Add(this.tableLayoutPanelRadio);
            this.groupBoxRadio.Name = "groupBoxRadio";
            this.groupBoxRadio.TabIndex = 9;
            this.groupBoxRadio.Text = "Radio";
            this.groupBoxRadio.Visible = false;
            // 
            // tableLayoutPanelRadio
            // 
            this.tableLayoutPanelRadio.AutoSize = true;
            this.tableLayoutPanelRadio.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanelRadio.ColumnCount = 3;
            this.tableLayoutPanelRadio.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelRadio.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelRadio.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelRadio.Controls.Add(this.buttonHP, 0, 0);
            this.tableLayoutPanelRadio.Controls.Add(this.textBoxhp, 1, 0);
            this.tableLayoutPanelRadio.Controls.Add(this.buttonreadhp, 2, 0);
            this.tableLayoutPanelRadio.Controls.Add(this.buttonID, 0, 1);
            this.tableLayoutPanelRadio.Controls.Add(this.textBoxID, 1, 1);
            this.tableLayoutPanelRadio.Controls.Add(this.buttonreadid, 2, 1);
            this.tableLayoutPanelRadio.Controls.Add(this.buttonWR, 0, 2);
            this.tableLayoutPanelRadio.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanelRadio.Name = "tableLayoutPanelRadio";
            this.tableLayoutPanelRadio.RowCount = 3;
            this.tableLayoutPanelRadio.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelRadio.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelRadio.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelRadio.TabIndex = 0;
            // 
            // buttonHP
            // 
            this.buttonHP.AutoSize = true;
            this.buttonHP.Name = "buttonHP";
            this.buttonHP.Size = new System.Drawing.Size(75, 23);
            this.buttonHP.TabIndex = 0;
            this.buttonHP.Text = "Set HP";
            this.buttonHP.UseVisualStyleBackColor = true;
            this.buttonHP.Click += new System.EventHandler(this.buttonHP_Click);
            // 
            // textBoxhp
            // 
            this.textBoxhp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxhp.Name = "textBoxhp";
            this.textBoxhp.Size = new System.Drawing.Size(80, 20);
            this.textBoxhp.TabIndex = 1;
            // 
            // buttonreadhp
            // 
            this.buttonreadhp.AutoSize = true;
            this.buttonreadhp.Name = "buttonreadhp";
            this.buttonreadhp.Size = new System.Drawing.Size(75, 23);
            this.buttonreadhp.TabIndex = 2;
            this.buttonreadhp.Text = "Read HP";
            this.buttonreadhp.UseVisualStyleBackColor = true;
            this.buttonreadhp.Click += new System.EventHandler(this.buttonreadhp_Click);
            // 
            // buttonID
            // 
            this.buttonID.AutoSize = true;
            this.buttonID.Name = "buttonID";
            this.buttonID.Size = new System.Drawing.Size(75, 23);
            this.buttonID.TabIndex = 3;
            this.buttonID.Text = "Set ID";
            this.buttonID.UseVisualStyleBackColor = true;
            this.buttonID.Click += new System.EventHandler(this.buttonID_Click);
            // 
            // textBoxID
            // 
            this.textBoxID.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxID.Name = "textBoxID";
            this.textBoxID.Size = new System.Drawing.Size(80, 20);
            this.textBoxID.TabIndex = 4;
            // 
            // buttonreadid
            // 
            this.buttonreadid.AutoSize = true;
            this.buttonreadid.Name = "buttonreadid";
            this.buttonreadid.Size = new System.Drawing.Size(75, 23);
            this.buttonreadid.TabIndex = 5;
            this.buttonreadid.Text = "Read ID";
            this.buttonreadid.UseVisualStyleBackColor = true;
            this.buttonreadid.Click += new System.EventHandler(this.buttonreadid_Click);
            // 
            // buttonWR
            // 
            this.buttonWR.AutoSize = true;
            this.buttonWR.Name = "buttonWR";
            this.buttonWR.Size = new System.Drawing.Size(75, 23);
            this.buttonWR.TabIndex = 6;
            this.buttonWR.Text = "Write";
            this.buttonWR.UseVisualStyleBackColor = true;
            this.buttonWR.Click += new System.EventHandler(this.buttonWR_Click);
            // 
            // tabPageHelp
            // 
            this.tabPageHelp.Controls.Add(this.tableLayoutPanel14);
            this.tabPageHelp.Name = "tabPageHelp";
            this.tabPageHelp.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageHelp.Text = "Help";
            this.tabPageHelp.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel14
            // 
            this.tableLayoutPanel14.ColumnCount = 1;
            this.tableLayoutPanel14.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel14.Controls.Add(this.pictureBox1, 0, 0);
            this.tableLayoutPanel14.Controls.Add(this.linkLabel1, 0, 1);
            this.tableLayoutPanel14.Controls.Add(this.tableLayoutPanel30, 0, 2);
            this.tableLayoutPanel14.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel14.Name = "tableLayoutPanel14";
            this.tableLayoutPanel14.RowCount = 4;
            this.tableLayoutPanel14.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel14.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel14.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel14.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel14.TabIndex = 0;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(200, 100);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 0;
            // 
            // linkLabel1
            // 
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.TabIndex = 1;
            this.linkLabel1.Text = "www.vendor.example";
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // tableLayoutPanel30
            // 
            this.tableLayoutPanel30.AutoSize = true;
            this.tableLayoutPanel30.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel30.ColumnCount = 3;
            this.tableLayoutPanel30.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel30.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel30.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel30.Controls.Add(this.groupBoxUtilityHelp, 0, 0);
            this.tableLayoutPanel30.Controls.Add(this.groupBoxProductManuals, 1, 0);
            this.tableLayoutPanel30.Controls.Add(this.groupBoxWiringGuides, 2, 0);
            this.tableLayoutPanel30.Name = "tableLayoutPanel30";
            this.tableLayoutPanel30.RowCount = 1;
            this.tableLayoutPanel30.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel30.TabIndex = 2;
            // 
            // groupBoxUtilityHelp
            // 
            this.groupBoxUtilityHelp.AutoSize = true;
            this.groupBoxUtilityHelp.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupBoxUtilityHelp.Controls.Add(this.tableLayoutPanel15);
            this.groupBoxUtilityHelp.Name = "groupBoxUtilityHelp";
            this.groupBoxUtilityHelp.TabIndex = 0;
            this.groupBoxUtilityHelp.Text = "PedConnex";
            // 
            // tableLayoutPanel15
            // 
            this.tableLayoutPanel15.AutoSize = true;
            this.tableLayoutPanel15.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel15.ColumnCount = 1;
            this.tableLayoutPanel15.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel15.Controls.Add(this.buttonUtilityManual, 0, 0);
            this.tableLayoutPanel15.Controls.Add(this.buttonReadme, 0, 1);
            this.tableLayoutPanel15.Controls.Add(this.buttonLicense, 0, 2);
            this.tableLayoutPanel15.Controls.Add(this.buttonAboutUtility, 0, 3);
            this.tableLayoutPanel15.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel15.Name = "tableLayoutPanel15";
            this.tableLayoutPanel15.RowCount = 4;
            this.tableLayoutPanel15.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel15.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel15.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel15.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel15.TabIndex = 0;
            // 
            // buttonUtilityManual
            // 
            this.buttonUtilityManual.AutoSize = true;
            this.buttonUtilityManual.Name = "buttonUtilityManual";
            this.buttonUtilityManual.Size = new System.Drawing.Size(130, 23);
            this.buttonUtilityManual.TabIndex = 0;
            this.buttonUtilityManual.Text = "User Manual";
            this.buttonUtilityManual.UseVisualStyleBackColor = true;
            // 
            // buttonReadme
            // 
            this.buttonReadme.AutoSize = true;
            this.buttonReadme.Name = "buttonReadme";
            this.buttonReadme.Size = new System.Drawing.Size(130, 23);
            this.buttonReadme.TabIndex = 1;
            this.buttonReadme.Text = "Readme";
            this.buttonReadme.UseVisualStyleBackColor = true;
            // 
            // buttonLicense
            // 
            this.buttonLicense.AutoSize = true;
            this.buttonLicense.Name = "buttonLicense";
            this.buttonLicense.Size = new System.Drawing.Size(130, 23);
            this.buttonLicense.TabIndex = 2;
            this.buttonLicense.Text = "License";
            this.buttonLicense.UseVisualStyleBackColor = true;
            // 
            // buttonAboutUtility
            // 
            this.buttonAboutUtility.AutoSize = true;
            this.buttonAboutUtility.Name = "buttonAboutUtility";
            this.buttonAboutUtility.Size = new System.Drawing.Size(130, 23);
            this.buttonAboutUtility.TabIndex = 3;
            this.buttonAboutUtility.Text = "About";
            this.buttonAboutUtility.UseVisualStyleBackColor = true;
            this.buttonAboutUtility.Click += new System.EventHandler(this.buttonAboutUtility_Click);
            // 
            // groupBoxProductManuals
            // 
            this.groupBoxProductManuals.AutoSize = true;
            this.groupBoxProductManuals.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupBoxProductManuals.Controls.Add(this.tableLayoutPanel32);
            this.groupBoxProductManuals.Name = "groupBoxProductManuals";
            this.groupBoxProductManuals.TabIndex = 1;
            this.groupBoxProductManuals.Text = "Product Manuals";
            // 
            // tableLayoutPanel32
            // 
            this.tableLayoutPanel32.AutoSize = true;
            this.tableLayoutPanel32.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel32.ColumnCount = 1;
            this.tableLayoutPanel32.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel32.Controls.Add(this.buttonManualWiAPS, 0, 0);
            this.tableLayoutPanel32.Controls.Add(this.buttonManualGuardian, 0, 1);
            this.tableLayoutPanel32.Controls.Add(this.buttonManualBeacon, 0, 2);
            this.tableLayoutPanel32.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel32.Name = "tableLayoutPanel32";
            this.tableLayoutPanel32.RowCount = 3;
            this.tableLayoutPanel32.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel32.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel32.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel32.TabIndex = 0;
            // 
            // buttonManualWiAPS
            // 
            this.buttonManualWiAPS.AutoSize = true;
            this.buttonManualWiAPS.Name = "buttonManualWiAPS";
            this.buttonManualWiAPS.Size = new System.Drawing.Size(130, 23);
            this.buttonManualWiAPS.TabIndex = 0;
            this.buttonManualWiAPS.Text = "WiAPS";
            this.buttonManualWiAPS.UseVisualStyleBackColor = true;
            // 
            // buttonManualGuardian
            // 
            this.buttonManualGuardian.AutoSize = true;
            this.buttonManualGuardian.Name = "buttonManualGuardian";
            this.buttonManualGuardian.Size = new System.Drawing.Size(130, 23);
            this.buttonManualGuardian.TabIndex = 1;
            this.buttonManualGuardian.Text = "Guardian";
            this.buttonManualGuardian.UseVisualStyleBackColor = true;
            // 
            // buttonManualBeacon
            // 
            this.buttonManualBeacon.AutoSize = true;
            this.buttonManualBeacon.Name = "buttonManualBeacon";
            this.buttonManualBeacon.Size = new System.Drawing.Size(130, 23);
            this.buttonManualBeacon.TabIndex = 2;
            this.buttonManualBeacon.Text = "Beacon";
            this.buttonManualBeacon.UseVisualStyleBackColor = true;
            // 
            // groupBoxWiringGuides
            // 
            this.groupBoxWiringGuides.AutoSize = true;
            this.groupBoxWiringGuides.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupBoxWiringGuides.Controls.Add(this.tableLayoutPanel31);
            this.groupBoxWiringGuides.Name = "groupBoxWiringGuides";
            this.groupBoxWiringGuides.TabIndex = 2;
            this.groupBoxWiringGuides.Text = "Wiring Guides";
            // 
            // tableLayoutPanel31
            // 
            this.tableLayoutPanel31.AutoSize = true;
            this.tableLayoutPanel31.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel31.ColumnCount = 1;
            this.tableLayoutPanel31.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel31.Controls.Add(this.buttonWiringGuideWiAPS, 0, 0);
            this.tableLayoutPanel31.Controls.Add(this.buttonWiringGuideGuardian, 0, 1);
            this.tableLayoutPanel31.Controls.Add(this.buttonWiringGuideMini, 0, 2);
            this.tableLayoutPanel31.Controls.Add(this.buttonWiringGuideBeacon, 0, 3);
            this.tableLayoutPanel31.Controls.Add(this.buttonWiringGuideBBU, 0, 4);
            this.tableLayoutPanel31.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel31.Name = "tableLayoutPanel31";
            this.tableLayoutPanel31.RowCount = 5;
            this.tableLayoutPanel31.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel31.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel31.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel31.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel31.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel31.TabIndex = 0;
            // 
            // buttonWiringGuideWiAPS
            // 
            this.buttonWiringGuideWiAPS.AutoSize = true;
            this.buttonWiringGuideWiAPS.Name = "buttonWiringGuideWiAPS";
            this.buttonWiringGuideWiAPS.Size = new System.Drawing.Size(130, 23);
            this.buttonWiringGuideWiAPS.TabIndex = 0;
            this.buttonWiringGuideWiAPS.Text = "WiAPS";
            this.buttonWiringGuideWiAPS.UseVisualStyleBackColor = true;
            // 
            // buttonWiringGuideGuardian
            // 
            this.buttonWiringGuideGuardian.AutoSize = true;
            this.buttonWiringGuideGuardian.Name = "buttonWiringGuideGuardian";
            this.buttonWiringGuideGuardian.Size = new System.Drawing.Size(130, 23);
            this.buttonWiringGuideGuardian.TabIndex = 1;
            this.buttonWiringGuideGuardian.Text = "Guardian";
            this.buttonWiringGuideGuardian.UseVisualStyleBackColor = true;
            // 
            // buttonWiringGuideMini
            // 
            this.buttonWiringGuideMini.AutoSize = true;
            this.buttonWiringGuideMini.Name = "buttonWiringGuideMini";
            this.buttonWiringGuideMini.Size = new System.Drawing.Size(130, 23);
            this.buttonWiringGuideMini.TabIndex = 2;
            this.buttonWiringGuideMini.Text = "Guardian Mini";
            this.buttonWiringGuideMini.UseVisualStyleBackColor = true;
            // 
            // buttonWiringGuideBeacon
            // 
            this.buttonWiringGuideBeacon.AutoSize = true;
            this.buttonWiringGuideBeacon.Name = "buttonWiringGuideBeacon";
            this.buttonWiringGuideBeacon.Size = new System.Drawing.Size(130, 23);
            this.buttonWiringGuideBeacon.TabIndex = 3;
            this.buttonWiringGuideBeacon.Text = "Beacon";
            this.buttonWiringGuideBeacon.UseVisualStyleBackColor = true;
            // 
            // buttonWiringGuideBBU
            // 
            this.buttonWiringGuideBBU.AutoSize = true;
            this.buttonWiringGuideBBU.Name = "buttonWiringGuideBBU";
            this.buttonWiringGuideBBU.Size = new System.Drawing.Size(130, 23);
            this.buttonWiringGuideBBU.TabIndex = 4;
            this.buttonWiringGuideBBU.Text = "BBU";
            this.buttonWiringGuideBBU.UseVisualStyleBackColor = true;
            // 
            // tabPageTest
            // 
            this.tabPageTest.Controls.Add(this.flowLayoutPanelTesting);
            this.tabPageTest.Name = "tabPageTest";
            this.tabPageTest.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageTest.Text = "Test";
            this.tabPageTest.UseVisualStyleBackColor = true;
            // 
            // flowLayoutPanelTesting
            // 
            this.flowLayoutPanelTesting.AutoScroll = true;
            this.flowLayoutPanelTesting.Controls.Add(this.groupBoxFactoryOptions);
            this.flowLayoutPanelTesting.Controls.Add(this.groupBoxRunTests);
            this.flowLayoutPanelTesting.Controls.Add(this.groupBoxHardwareTests);
            this.flowLayoutPanelTesting.Controls.Add(this.groupBoxDeviceProgramming2);
            this.flowLayoutPanelTesting.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanelTesting.Name = "flowLayoutPanelTesting";
            this.flowLayoutPanelTesting.TabIndex = 0;
            // 
            // groupBoxFactoryOptions
            // 
            this.groupBoxFactoryOptions.AutoSize = true;
            this.groupBoxFactoryOptions.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupBoxFactoryOptions.Controls.Add(this.tableLayoutPanel12);
            this.groupBoxFactoryOptions.Name = "groupBoxFactoryOptions";
            this.groupBoxFactoryOptions.TabIndex = 0;
            this.groupBoxFactoryOptions.Text = "Factory";
            // 
            // tableLayoutPanel12
            // 
            this.tableLayoutPanel12.AutoSize = true;
            this.tableLayoutPanel12.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel12.ColumnCount = 3;
            this.tableLayoutPanel12.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel12.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel12.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel12.Controls.Add(this.label25, 0, 0);
            this.tableLayoutPanel12.Controls.Add(this.textBoxFactoryFirmware, 1, 0);
            this.tableLayoutPanel12.Controls.Add(this.buttonFactoryFirmware, 2, 0);
            this.tableLayoutPanel12.Controls.Add(this.buttonUploadFactoryFirmware, 0, 1);
            this.tableLayoutPanel12.Controls.Add(this.buttonMemFormat, 1, 1);
            this.tableLayoutPanel12.Controls.Add(this.checkBoxFormatMemWithTest, 0, 2);
            this.tableLayoutPanel12.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel12.Name = "tableLayoutPanel12";
            this.tableLayoutPanel12.RowCount = 3;
            this.tableLayoutPanel12.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel12.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel12.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel12.TabIndex = 0;
            // 
            // label25
            // 
            this.label25.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label25.AutoSize = true;
            this.label25.Name = "label25";
            this.label25.TabIndex = 0;
            this.label25.Text = "Factory firmware";
            // 
            // textBoxFactoryFirmware
            // 
            this.textBoxFactoryFirmware.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxFactoryFirmware.Name = "textBoxFactoryFirmware";
            this.textBoxFactoryFirmware.ReadOnly = true;
            this.textBoxFactoryFirmware.Size = new System.Drawing.Size(200, 20);
            this.textBoxFactoryFirmware.TabIndex = 1;
            // 
            // buttonFactoryFirmware
            // 
            this.buttonFactoryFirmware.AutoSize = true;
            this.buttonFactoryFirmware.Name = "buttonFactoryFirmware";
            this.buttonFactoryFirmware.Size = new System.Drawing.Size(75, 23);
            this.buttonFactoryFirmware.TabIndex = 2;
            this.buttonFactoryFirmware.Text = "Open...";
            this.buttonFactoryFirmware.UseVisualStyleBackColor = true;
            this.buttonFactoryFirmware.Click += new System.EventHandler(this.buttonFactoryFirmware_Click);
            // 
            // buttonUploadFactoryFirmware
            // 
            this.buttonUploadFactoryFirmware.AutoSize = true;
            this.buttonUploadFactoryFirmware.Name = "buttonUploadFactoryFirmware";
            this.buttonUploadFactoryFirmware.Size = new System.Drawing.Size(100, 23);
            this.buttonUploadFactoryFirmware.TabIndex = 3;
            this.buttonUploadFactoryFirmware.Text = "Upload";
            this.buttonUploadFactoryFirmware.UseVisualStyleBackColor = true;
            this.buttonUploadFactoryFirmware.Click += new System.EventHandler(this.buttonUploadFactoryFirmware_Click);
            // 
            // buttonMemFormat
            // 
            this.buttonMemFormat.AutoSize = true;
            this.buttonMemFormat.Name = "buttonMemFormat";
            this.buttonMemFormat.Size = new System.Drawing.Size(100, 23);
            this.buttonMemFormat.TabIndex = 4;
            this.buttonMemFormat.Text = "Format Memory";
            this.buttonMemFormat.UseVisualStyleBackColor = true;
            this.buttonMemFormat.Click += new System.EventHandler(this.buttonMemFormat_Click);
            // 
            // checkBoxFormatMemWithTest
            // 
            this.checkBoxFormatMemWithTest.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.checkBoxFormatMemWithTest.AutoSize = true;
            this.checkBoxFormatMemWithTest.Name = "checkBoxFormatMemWithTest";
            this.checkBoxFormatMemWithTest.TabIndex = 5;
            this.checkBoxFormatMemWithTest.Text = "Format memory with tests";
            this.checkBoxFormatMemWithTest.UseVisualStyleBackColor = true;
            this.tableLayoutPanel12.SetColumnSpan(this.checkBoxFormatMemWithTest, 3);
            // 
            // groupBoxRunTests
            // 
            this.groupBoxRunTests.AutoSize = true;
            this.groupBoxRunTests.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupBoxRunTests.Controls.Add(this.tableLayoutPanel6);
            this.groupBoxRunTests.Name = "groupBoxRunTests";
            this.groupBoxRunTests.TabIndex = 1;
            this.groupBoxRunTests.Text = "Run Tests";
            // 
            // tableLayoutPanel6
            // 
            this.tableLayoutPanel6.AutoSize = true;
            this.tableLayoutPanel6.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel6.ColumnCount = 3;
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel6.Controls.Add(this.buttonRunTestMode, 0, 0);
            this.tableLayoutPanel6.Controls.Add(this.buttonUploadAll2, 1, 0);
            this.tableLayoutPanel6.Controls.Add(this.buttonCancelUpload2, 2, 0);
            this.tableLayoutPanel6.Controls.Add(this.checkBoxUploadAudioWithTest, 0, 1);
            this.tableLayoutPanel6.Controls.Add(this.checkBoxLoadFactoryFirmware, 0, 2);
            this.tableLayoutPanel6.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            this.tableLayoutPanel6.RowCount = 3;
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel6.TabIndex = 0;
            // 
            // buttonRunTestMode
            // 
            this.buttonRunTestMode.AutoSize = true;
            this.buttonRunTestMode.Name = "buttonRunTestMode";
            this.buttonRunTestMode.Size = new System.Drawing.Size(100, 23);
            this.buttonRunTestMode.TabIndex = 0;
            this.buttonRunTestMode.Text = "Run Tests";
            this.buttonRunTestMode.UseVisualStyleBackColor = true;
            this.buttonRunTestMode.Click += new System.EventHandler(this.buttonRunTestMode_Click);
            // 
            // buttonUploadAll2
            // 
            this.buttonUploadAll2.AutoSize = true;
            this.buttonUploadAll2.Name = "buttonUploadAll2";
            this.buttonUploadAll2.Size = new System.Drawing.Size(100, 23);
            this.buttonUploadAll2.TabIndex = 1;
            this.buttonUploadAll2.Text = "Upload Audio";
            this.buttonUploadAll2.UseVisualStyleBackColor = true;
            this.buttonUploadAll2.Click += new System.EventHandler(this.uploadallaudio_Click);
            // 
            // buttonCancelUpload2
            // 
            this.buttonCancelUpload2.AutoSize = true;
            this.buttonCancelUpload2.Enabled = false;
            this.buttonCancelUpload2.Name = "buttonCancelUpload2";
            this.buttonCancelUpload2.Size = new System.Drawing.Size(75, 23);
            this.buttonCancelUpload2.TabIndex = 2;
            this.buttonCancelUpload2.Text = "Cancel";
            this.buttonCancelUpload2.UseVisualStyleBackColor = true;
            this.buttonCancelUpload2.Click += new System.EventHandler(this.buttonCancelUpload_Click);
            // 
            // checkBoxUploadAudioWithTest
            // 
            this.checkBoxUploadAudioWithTest.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.checkBoxUploadAudioWithTest.AutoSize = true;
            this.checkBoxUploadAudioWithTest.Name = "checkBoxUploadAudioWithTest";
            this.checkBoxUploadAudioWithTest.TabIndex = 3;
            this.checkBoxUploadAudioWithTest.Text = "Upload audio with tests";
            this.checkBoxUploadAudioWithTest.UseVisualStyleBackColor = true;
            this.tableLayoutPanel6.SetColumnSpan(this.checkBoxUploadAudioWithTest, 3);
            // 
            // checkBoxLoadFactoryFirmware
            // 
            this.checkBoxLoadFactoryFirmware.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.checkBoxLoadFactoryFirmware.AutoSize = true;
            this.checkBoxLoadFactoryFirmware.Name = "checkBoxLoadFactoryFirmware";
            this.checkBoxLoadFactoryFirmware.TabIndex = 4;
            this.checkBoxLoadFactoryFirmware.Text = "Load factory firmware with tests";
            this.checkBoxLoadFactoryFirmware.UseVisualStyleBackColor = true;
            this.tableLayoutPanel6.SetColumnSpan(this.checkBoxLoadFactoryFirmware, 3);
            // 
            // groupBoxHardwareTests
            // 
            this.groupBoxHardwareTests.AutoSize = true;
            this.groupBoxHardwareTests.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupBoxHardwareTests.Controls.Add(this.tableLayoutPanel24);
            this.groupBoxHardwareTests.Name = "groupBoxHardwareTests";
            this.groupBoxHardwareTests.TabIndex = 2;
            this.groupBoxHardwareTests.Text = "Hardware Tests";
            // 
            // tableLayoutPanel24
            // 
            this.tableLayoutPanel24.AutoSize = true;
            this.tableLayoutPanel24.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel24.ColumnCount = 3;
            this.tableLayoutPanel24.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel24.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel24.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel24.Controls.Add(this.buttonReadAGC, 0, 0);
            this.tableLayoutPanel24.Controls.Add(this.textBoxReadAGC, 1, 0);
            this.tableLayoutPanel24.Controls.Add(this.checkBoxReadMicContinuous, 2, 0);
            this.tableLayoutPanel24.Controls.Add(this.buttonReadDate, 0, 1);
            this.tableLayoutPanel24.Controls.Add(this.textBoxReadDate, 1, 1);
            this.tableLayoutPanel24.Controls.Add(this.buttonVibTest, 0, 2);
            this.tableLayoutPanel24.Controls.Add(this.buttonMemTest, 1, 2);
            this.tableLayoutPanel24.Controls.Add(this.buttonPlayTone, 0, 3);
            this.tableLayoutPanel24.Controls.Add(this.numericUpDownPlayTone, 1, 3);
            this.tableLayoutPanel24.Controls.Add(this.trackBarPlayTone, 2, 3);
            this.tableLayoutPanel24.Controls.Add(this.tableLayoutPanel45, 0, 4);
            this.tableLayoutPanel24.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel24.Name = "tableLayoutPanel24";
            this.tableLayoutPanel24.RowCount = 5;
            this.tableLayoutPanel24.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel24.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel24.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel24.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel24.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel24.TabIndex = 0;
            // 
            // buttonReadAGC
            // 
            this.buttonReadAGC.AutoSize = true;
            this.buttonReadAGC.Name = "buttonReadAGC";
            this.buttonReadAGC.Size = new System.Drawing.Size(100, 23);
            this.buttonReadAGC.TabIndex = 0;
            this.buttonReadAGC.Text = "Read Mic";
            this.buttonReadAGC.UseVisualStyleBackColor = true;
            this.buttonReadAGC.Click += new System.EventHandler(this.buttonReadAGC_Click);
            // 
            // textBoxReadAGC
            // 
            this.textBoxReadAGC.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxReadAGC.Name = "textBoxReadAGC";
            this.textBoxReadAGC.ReadOnly = true;
            this.textBoxReadAGC.Size = new System.Drawing.Size(150, 20);
            this.textBoxReadAGC.TabIndex = 1;
            // 
            // checkBoxReadMicContinuous
            // 
            this.checkBoxReadMicContinuous.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.checkBoxReadMicContinuous.AutoSize = true;
            this.checkBoxReadMicContinuous.Name = "checkBoxReadMicContinuous";
            this.checkBoxReadMicContinuous.TabIndex = 2;
            this.checkBoxReadMicContinuous.Text = "Continuous";
            this.checkBoxReadMicContinuous.UseVisualStyleBackColor = true;
            // 
            // buttonReadDate
            // 
            this.buttonReadDate.AutoSize = true;
            this.buttonReadDate.Name = "buttonReadDate";
            this.buttonReadDate.Size = new System.Drawing.Size(100, 23);
            this.buttonReadDate.TabIndex = 3;
            this.buttonReadDate.Text = "Read Date";
            this.buttonReadDate.UseVisualStyleBackColor = true;
            this.buttonReadDate.Click += new System.EventHandler(this.buttonReadDate_Click);
            // 
            // textBoxReadDate
            // 
            this.textBoxReadDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxReadDate.Name = "textBoxReadDate";
            this.textBoxReadDate.ReadOnly = true;
            this.textBoxReadDate.Size = new System.Drawing.Size(150, 20);
            this.textBoxReadDate.TabIndex = 4;
            // 
            // buttonVibTest
            // 
            this.buttonVibTest.AutoSize = true;
            this.buttonVibTest.Name = "buttonVibTest";
            this.buttonVibTest.Size = new System.Drawing.Size(100, 23);
            this.buttonVibTest.TabIndex = 5;
            this.buttonVibTest.Text = "Vibrate";
            this.buttonVibTest.UseVisualStyleBackColor = true;
            this.buttonVibTest.Click += new System.EventHandler(this.buttonVibTest_Click);
            // 
            // buttonMemTest
            // 
            this.buttonMemTest.AutoSize = true;
            this.buttonMemTest.Name = "buttonMemTest";
            this.buttonMemTest.Size = new System.Drawing.Size(100, 23);
            this.buttonMemTest.TabIndex = 6;
            this.buttonMemTest.Text = "Memory Test";
            this.buttonMemTest.UseVisualStyleBackColor = true;
            this.buttonMemTest.Click += new System.EventHandler(this.buttonMemTest_Click);
            // 
            // buttonPlayTone
            // 
            this.buttonPlayTone.AutoSize = true;
            this.buttonPlayTone.Name = "buttonPlayTone";
            this.buttonPlayTone.Size = new System.Drawing.Size(100, 23);
            this.buttonPlayTone.TabIndex = 7;
            this.buttonPlayTone.Text = "Play Tone";
            this.buttonPlayTone.UseVisualStyleBackColor = true;
            this.buttonPlayTone.Click += new System.EventHandler(this.buttonPlayTone_Click);
            // 
            // numericUpDownPlayTone
            // 
            this.numericUpDownPlayTone.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.numericUpDownPlayTone.DecimalPlaces = 1;
            this.numericUpDownPlayTone.Increment = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.numericUpDownPlayTone.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numericUpDownPlayTone.Name = "numericUpDownPlayTone";
            this.numericUpDownPlayTone.Size = new System.Drawing.Size(80, 20);
            this.numericUpDownPlayTone.TabIndex = 8;
            this.numericUpDownPlayTone.ValueChanged += new System.EventHandler(this.numericUpDownPlayTone_ValueChanged);
            // 
            // trackBarPlayTone
            // 
            this.trackBarPlayTone.Maximum = 100;
            this.trackBarPlayTone.Name = "trackBarPlayTone";
            this.trackBarPlayTone.Size = new System.Drawing.Size(150, 45);
            this.trackBarPlayTone.TabIndex = 9;
            this.trackBarPlayTone.TickFrequency = 10;
            this.trackBarPlayTone.ValueChanged += new System.EventHandler(this.trackBar1_ValueChanged);
            // 
            // tableLayoutPanel45
            // 
            this.tableLayoutPanel45.AutoSize = true;
            this.tableLayoutPanel45.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel45.ColumnCount = 3;
            this.tableLayoutPanel45.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel45.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel45.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel45.Controls.Add(this.playtone1, 0, 0);
            this.tableLayoutPanel45.Controls.Add(this.playtone2, 1, 0);
            this.tableLayoutPanel45.Controls.Add(this.playtone3, 2, 0);
            this.tableLayoutPanel45.Name = "tableLayoutPanel45";
            this.tableLayoutPanel45.RowCount = 1;
            this.tableLayoutPanel45.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel45.TabIndex = 10;
            this.tableLayoutPanel24.SetColumnSpan(this.tableLayoutPanel45, 3);
            // 
            // playtone1
            // 
            this.playtone1.AutoSize = true;
            this.playtone1.Name = "playtone1";
            this.playtone1.Size = new System.Drawing.Size(75, 23);
            this.playtone1.TabIndex = 0;
            this.playtone1.Text = "95";
            this.playtone1.UseVisualStyleBackColor = true;
            this.playtone1.Click += new System.EventHandler(this.playtone1_Click);
            // 
            // playtone2
            // 
            this.playtone2.AutoSize = true;
            this.playtone2.Name = "playtone2";
            this.playtone2.Size = new System.Drawing.Size(75, 23);
            this.playtone2.TabIndex = 1;
            this.playtone2.Text = "70";
            this.playtone2.UseVisualStyleBackColor = true;
            this.playtone2.Click += new System.EventHandler(this.playtone2_Click);
            // 
            // playtone3
            // 
            this.playtone3.AutoSize = true;
            this.playtone3.Name = "playtone3";
            this.playtone3.Size = new System.Drawing.Size(75, 23);
            this.playtone3.TabIndex = 2;
            this.playtone3.Text = "55";
            this.playtone3.UseVisualStyleBackColor = true;
            this.playtone3.Click += new System.EventHandler(this.playtone3_Click);
            // 
            // groupBoxDeviceProgramming2
            // 
            this.groupBoxDeviceProgramming2.AutoSize = true;
            this.groupBoxDeviceProgramming2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupBoxDeviceProgramming2.Controls.Add(this.tableLayoutPanel33);
            this.groupBoxDeviceProgramming2.Name = "groupBoxDeviceProgramming2";
            this.groupBoxDeviceProgramming2.TabIndex = 3;
            this.groupBoxDeviceProgramming2.Text = "Device Programming";
            // 
            // tableLayoutPanel33
            // 
            this.tableLayoutPanel33.AutoSize = true;
            this.tableLayoutPanel33.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel33.ColumnCount = 3;
            this.tableLayoutPanel33.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel33.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel33.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel33.Controls.Add(this.tableLayoutPanel34, 0, 0);
            this.tableLayoutPanel33.Controls.Add(this.groupBox3, 1, 0);
            this.tableLayoutPanel33.Controls.Add(this.pictureBoxPCBFirmwareSelection2, 2, 0);
            this.tableLayoutPanel33.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel33.Name = "tableLayoutPanel33";
            this.tableLayoutPanel33.RowCount = 1;
            this.tableLayoutPanel33.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel33.TabIndex = 0;
            // 
            // tableLayoutPanel34
            // 
            this.tableLayoutPanel34.AutoSize = true;
            this.tableLayoutPanel34.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel34.ColumnCount = 1;
            this.tableLayoutPanel34.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel34.Controls.Add(this.listBoxFirmwareChoice2, 0, 0);
            this.tableLayoutPanel34.Controls.Add(this.buttonRunProgramAll2, 0, 1);
            this.tableLayoutPanel34.Controls.Add(this.buttonRunAutoProgram2, 0, 2);
            this.tableLayoutPanel34.Name = "tableLayoutPanel34";
            this.tableLayoutPanel34.RowCount = 3;
            this.tableLayoutPanel34.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel34.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel34.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel34.TabIndex = 0;
            // 
            // listBoxFirmwareChoice2
            // 
            this.listBoxFirmwareChoice2.FormattingEnabled = true;
            this.listBoxFirmwareChoice2.Items.AddRange(new object[] {
            "MAPS 5.0",
            "MAPS BGA",
            "Guardian",
            "Guardian 5.0",
            "Guardian Wave",
            "Guardian BGA",
            "APBII",
            "APBII 5.0/Wave",
            "APBII BGA",
            "APC XBee"});
            this.listBoxFirmwareChoice2.Name = "listBoxFirmwareChoice2";
            this.listBoxFirmwareChoice2.Size = new System.Drawing.Size(120, 134);
            this.listBoxFirmwareChoice2.TabIndex = 0;
            this.listBoxFirmwareChoice2.SelectedIndexChanged += new System.EventHandler(this.listBoxFirmwareChoice2_SelectedIndexChanged);
            this.listBoxFirmwareChoice2.Click += new System.EventHandler(this.listBoxFirmwareChoice2_Click);
            // 
            // buttonRunProgramAll2
            // 
            this.buttonRunProgramAll2.AutoSize = true;
            this.buttonRunProgramAll2.Name = "buttonRunProgramAll2";
            this.buttonRunProgramAll2.Size = new System.Drawing.Size(120, 23);
            this.buttonRunProgramAll2.TabIndex = 1;
            this.buttonRunProgramAll2.Text = "Program All";
            this.buttonRunProgramAll2.UseVisualStyleBackColor = true;
            this.buttonRunProgramAll2.Click += new System.EventHandler(this.buttonRunProgramAll_Click);
            // 
            // buttonRunAutoProgram2
            // 
            this.buttonRunAutoProgram2.AutoSize = true;
            this.buttonRunAutoProgram2.Name = "buttonRunAutoProgram2";
            this.buttonRunAutoProgram2.Size = new System.Drawing.Size(120, 23);
            this.buttonRunAutoProgram2.TabIndex = 2;
            this.buttonRunAutoProgram2.Text = "Auto Program";
            this.buttonRunAutoProgram2.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.AutoSize = true;
            this.groupBox3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupBox3.Controls.Add(this.tableLayoutPanel35);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabIndex = 1;
            this.groupBox3.Text = "Status";
            // 
            // tableLayoutPanel35
            // 
            this.tableLayoutPanel35.AutoSize = true;
            this.tableLayoutPanel35.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel35.ColumnCount = 1;
            this.tableLayoutPanel35.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel35.Controls.Add(this.labelProgStatusSTBoot2, 0, 0);
            this.tableLayoutPanel35.Controls.Add(this.labelProgStatusSTApp2, 0, 1);
            this.tableLayoutPanel35.Controls.Add(this.labelProgStatusMSP2, 0, 2);
            this.tableLayoutPanel35.Controls.Add(this.labelProgStatusFTDI2, 0, 3);
            this.tableLayoutPanel35.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel35.Name = "tableLayoutPanel35";
            this.tableLayoutPanel35.RowCount = 4;
            this.tableLayoutPanel35.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel35.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel35.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel35.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel35.TabIndex = 0;
            // 
            // labelProgStatusSTBoot2
            // 
            this.labelProgStatusSTBoot2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelProgStatusSTBoot2.AutoSize = true;
            this.labelProgStatusSTBoot2.Name = "labelProgStatusSTBoot2";
            this.labelProgStatusSTBoot2.TabIndex = 0;
            this.labelProgStatusSTBoot2.Text = "ST Boot";
            // 
            // labelProgStatusSTApp2
            // 
            this.labelProgStatusSTApp2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelProgStatusSTApp2.AutoSize = true;
            this.labelProgStatusSTApp2.Name = "labelProgStatusSTApp2";
            this.labelProgStatusSTApp2.TabIndex = 1;
            this.labelProgStatusSTApp2.Text = "ST App";
            // 
            // labelProgStatusMSP2
            // 
            this.labelProgStatusMSP2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelProgStatusMSP2.AutoSize = true;
            this.labelProgStatusMSP2.Name = "labelProgStatusMSP2";
            this.labelProgStatusMSP2.TabIndex = 2;
            this.labelProgStatusMSP2.Text = "MSP";
            // 
            // labelProgStatusFTDI2
            // 
            this.labelProgStatusFTDI2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelProgStatusFTDI2.AutoSize = true;
            this.labelProgStatusFTDI2.Name = "labelProgStatusFTDI2";
            this.labelProgStatusFTDI2.TabIndex = 3;
            this.labelProgStatusFTDI2.Text = "FTDI";
            // 
            // pictureBoxPCBFirmwareSelection2
            // 
            this.pictureBoxPCBFirmwareSelection2.Name = "pictureBoxPCBFirmwareSelection2";
            this.pictureBoxPCBFirmwareSelection2.Size = new System.Drawing.Size(200, 150);
            this.pictureBoxPCBFirmwareSelection2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxPCBFirmwareSelection2.TabIndex = 2;
            // 
            // tabPageProgram
            // 
            this.tabPageProgram.Controls.Add(this.flowLayoutPanelProgram);
            this.tabPageProgram.Name = "tabPageProgram";
            this.tabPageProgram.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageProgram.Text = "Program";
            this.tabPageProgram.UseVisualStyleBackColor = true;
            // 
            // flowLayoutPanelProgram
            // 
            this.flowLayoutPanelProgram.AutoScroll = true;
            this.flowLayoutPanelProgram.Controls.Add(this.groupBoxProgram);
            this.flowLayoutPanelProgram.Controls.Add(this.groupBoxFirmwareChoice);
            this.flowLayoutPanelProgram.Controls.Add(this.groupBox1);
            this.flowLayoutPanelProgram.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanelProgram.Name = "flowLayoutPanelProgram";
            this.flowLayoutPanelProgram.TabIndex = 0;
            // 
            // groupBoxProgram
            // 
            this.groupBoxProgram.AutoSize = true;
            this.groupBoxProgram.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupBoxProgram.Controls.Add(this.tableLayoutPanel5);
            this.groupBoxProgram.Name = "groupBoxProgram";
            this.groupBoxProgram.TabIndex = 0;
            this.groupBoxProgram.Text = "Program Chips";
            // 
            // tableLayoutPanel5
            // 
            this.tableLayoutPanel5.AutoSize = true;
            this.tableLayoutPanel5.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel5.ColumnCount = 4;
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel5.Controls.Add(this.checkBoxProgSTBootFirmware, 0, 0);
            this.tableLayoutPanel5.Controls.Add(this.textBoxSTBootloaderFirmware, 1, 0);
            this.tableLayoutPanel5.Controls.Add(this.buttonOpenSTBootloaderFirmware, 2, 0);
            this.tableLayoutPanel5.Controls.Add(this.buttonProgSTBootFirmware, 3, 0);
            this.tableLayoutPanel5.Controls.Add(this.checkBoxProgSTAppFirmware, 0, 1);
            this.tableLayoutPanel5.Controls.Add(this.textBoxSTAppFirmware, 1, 1);
            this.tableLayoutPanel5.Controls.Add(this.buttonOpenSTAppFirmware, 2, 1);
            this.tableLayoutPanel5.Controls.Add(this.buttonProgSTAppFirmware, 3, 1);
            this.tableLayoutPanel5.Controls.Add(this.checkBoxMSPFirmware, 0, 2);
            this.tableLayoutPanel5.Controls.Add(this.textBoxMSPFirmware, 1, 2);
            this.tableLayoutPanel5.Controls.Add(this.buttonOpenMSPFirmware, 2, 2);
            this.tableLayoutPanel5.Controls.Add(this.buttonProgMSPFirmware, 3, 2);
            this.tableLayoutPanel5.Controls.Add(this.checkBoxXBeeFirmware, 0, 3);
            this.tableLayoutPanel5.Controls.Add(this.textBoxXBeeFirmware, 1, 3);
            this.tableLayoutPanel5.Controls.Add(this.buttonOpenXBeeFirmware, 2, 3);
            this.tableLayoutPanel5.Controls.Add(this.buttonProgXBeeFirmware, 3, 3);
            this.tableLayoutPanel5.Controls.Add(this.checkBoxFTDIFirmware, 0, 4);
            this.tableLayoutPanel5.Controls.Add(this.textBoxFTDIFirmware, 1, 4);
            this.tableLayoutPanel5.Controls.Add(this.buttonOpenFTDIFirmware, 2, 4);
            this.tableLayoutPanel5.Controls.Add(this.buttonProgFTDIFirmware, 3, 4);
            this.tableLayoutPanel5.Controls.Add(this.tableLayoutPanel37, 0, 5);
            this.tableLayoutPanel5.Controls.Add(this.tableLayoutPanel38, 0, 6);
            this.tableLayoutPanel5.Controls.Add(this.tableLayoutPanel39, 0, 7);
            this.tableLayoutPanel5.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            this.tableLayoutPanel5.RowCount = 8;
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel5.TabIndex = 0;
            // 
            // checkBoxProgSTBootFirmware
            // 
            this.checkBoxProgSTBootFirmware.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.checkBoxProgSTBootFirmware.AutoSize = true;
            this.checkBoxProgSTBootFirmware.Name = "checkBoxProgSTBootFirmware";
            this.checkBoxProgSTBootFirmware.TabIndex = 0;
            this.checkBoxProgSTBootFirmware.Text = "ST boot";
            this.checkBoxProgSTBootFirmware.UseVisualStyleBackColor = true;
            // 
            // textBoxSTBootloaderFirmware
            // 
            this.textBoxSTBootloaderFirmware.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxSTBootloaderFirmware.Name = "textBoxSTBootloaderFirmware";
            this.textBoxSTBootloaderFirmware.ReadOnly = true;
            this.textBoxSTBootloaderFirmware.Size = new System.Drawing.Size(250, 20);
            this.textBoxSTBootloaderFirmware.TabIndex = 1;
            // 
            // buttonOpenSTBootloaderFirmware
            // 
            this.buttonOpenSTBootloaderFirmware.AutoSize = true;
            this.buttonOpenSTBootloaderFirmware.Name = "buttonOpenSTBootloaderFirmware";
            this.buttonOpenSTBootloaderFirmware.Size = new System.Drawing.Size(75, 23);
            this.buttonOpenSTBootloaderFirmware.TabIndex = 2;
            this.buttonOpenSTBootloaderFirmware.Text = "Open...";
            this.buttonOpenSTBootloaderFirmware.UseVisualStyleBackColor = true;
            this.buttonOpenSTBootloaderFirmware.Click += new System.EventHandler(this.buttonOpenSTBootloaderFirmware_Click);
            // 
            // buttonProgSTBootFirmware
            // 
            this.buttonProgSTBootFirmware.AutoSize = true;
            this.buttonProgSTBootFirmware.Name = "buttonProgSTBootFirmware";
            this.buttonProgSTBootFirmware.Size = new System.Drawing.Size(75, 23);
            this.buttonProgSTBootFirmware.TabIndex = 3;
            this.buttonProgSTBootFirmware.Text = "Program";
            this.buttonProgSTBootFirmware.UseVisualStyleBackColor = true;
            this.buttonProgSTBootFirmware.Click += new System.EventHandler(this.buttonProgSTBootFirmware_Click);
            // 
            // checkBoxProgSTAppFirmware
            // 
            this.checkBoxProgSTAppFirmware.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.checkBoxProgSTAppFirmware.AutoSize = true;
            this.checkBoxProgSTAppFirmware.Name = "checkBoxProgSTAppFirmware";
            this.checkBoxProgSTAppFirmware.TabIndex = 4;
            this.checkBoxProgSTAppFirmware.Text = "ST app";
            this.checkBoxProgSTAppFirmware.UseVisualStyleBackColor = true;
            // 
            // textBoxSTAppFirmware
            // 
            this.textBoxSTAppFirmware.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxSTAppFirmware.Name = "textBoxSTAppFirmware";
            this.textBoxSTAppFirmware.ReadOnly = true;
            this.textBoxSTAppFirmware.Size = new System.Drawing.Size(250, 20);
            this.textBoxSTAppFirmware.TabIndex = 5;
            // 
            // buttonOpenSTAppFirmware
            // 
            this.buttonOpenSTAppFirmware.AutoSize = true;
            this.buttonOpenSTAppFirmware.Name = "buttonOpenSTAppFirmware";
            this.buttonOpenSTAppFirmware.Size = new System.Drawing.Size(75, 23);
            this.buttonOpenSTAppFirmware.TabIndex = 6;
            this.buttonOpenSTAppFirmware.Text = "Open...";
            this.buttonOpenSTAppFirmware.UseVisualStyleBackColor = true;
            this.buttonOpenSTAppFirmware.Click += new System.EventHandler(this.buttonOpenSTAppFirmware_Click);
            // 
            // buttonProgSTAppFirmware
            // 
            this.buttonProgSTAppFirmware.AutoSize = true;
            this.buttonProgSTAppFirmware.Name = "buttonProgSTAppFirmware";
            this.buttonProgSTAppFirmware.Size = new System.Drawing.Size(75, 23);
            this.buttonProgSTAppFirmware.TabIndex = 7;
            this.buttonProgSTAppFirmware.Text = "Program";
            this.buttonProgSTAppFirmware.UseVisualStyleBackColor = true;
            this.buttonProgSTAppFirmware.Click += new System.EventHandler(this.buttonProgSTAppFirmware_Click);
            // 
            // checkBoxMSPFirmware
            // 
            this.checkBoxMSPFirmware.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.checkBoxMSPFirmware.AutoSize = true;
            this.checkBoxMSPFirmware.Name = "checkBoxMSPFirmware";
            this.checkBoxMSPFirmware.TabIndex = 8;
            this.checkBoxMSPFirmware.Text = "MSP";
            this.checkBoxMSPFirmware.UseVisualStyleBackColor = true;
            // 
            // textBoxMSPFirmware
            // 
            this.textBoxMSPFirmware.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxMSPFirmware.Name = "textBoxMSPFirmware";
            this.textBoxMSPFirmware.ReadOnly = true;
            this.textBoxMSPFirmware.Size = new System.Drawing.Size(250, 20);
            this.textBoxMSPFirmware.TabIndex = 9;
            // 
            // buttonOpenMSPFirmware
            // 
            this.buttonOpenMSPFirmware.AutoSize = true;
            this.buttonOpenMSPFirmware.Name = "buttonOpenMSPFirmware";
            this.buttonOpenMSPFirmware.Size = new System.Drawing.Size(75, 23);
            this.buttonOpenMSPFirmware.TabIndex = 10;
            this.buttonOpenMSPFirmware.Text = "Open...";
            this.buttonOpenMSPFirmware.UseVisualStyleBackColor = true;
            this.buttonOpenMSPFirmware.Click += new System.EventHandler(this.buttonOpenMSPFirmware_Click);
            // 
            // buttonProgMSPFirmware
            // 
            this.buttonProgMSPFirmware.AutoSize = true;
            this.buttonProgMSPFirmware.Name = "buttonProgMSPFirmware";
            this.buttonProgMSPFirmware.Size = new System.Drawing.Size(75, 23);
            this.buttonProgMSPFirmware.TabIndex = 11;
            this.buttonProgMSPFirmware.Text = "Program";
            this.buttonProgMSPFirmware.UseVisualStyleBackColor = true;
            this.buttonProgMSPFirmware.Click += new System.EventHandler(this.buttonProgMSPFirmware_Click);
            // 
            // checkBoxXBeeFirmware
            // 
            this.checkBoxXBeeFirmware.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.checkBoxXBeeFirmware.AutoSize = true;
            this.checkBoxXBeeFirmware.Name = "checkBoxXBeeFirmware";
            this.checkBoxXBeeFirmware.TabIndex = 12;
            this.checkBoxXBeeFirmware.Text = "XBee";
            this.checkBoxXBeeFirmware.UseVisualStyleBackColor = true;
            // 
            // textBoxXBeeFirmware
            // 
            this.textBoxXBeeFirmware.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxXBeeFirmware.Name = "textBoxXBeeFirmware";
            this.textBoxXBeeFirmware.ReadOnly = true;
            this.textBoxXBeeFirmware.Size = new System.Drawing.Size(250, 20);
            this.textBoxXBeeFirmware.TabIndex = 13;
            // 
            // buttonOpenXBeeFirmware
            // 
            this.buttonOpenXBeeFirmware.AutoSize = true;
            this.buttonOpenXBeeFirmware.Name = "buttonOpenXBeeFirmware";
            this.buttonOpenXBeeFirmware.Size = new System.Drawing.Size(75, 23);
            this.buttonOpenXBeeFirmware.TabIndex = 14;
            this.buttonOpenXBeeFirmware.Text = "Open...";
            this.buttonOpenXBeeFirmware.UseVisualStyleBackColor = true;
            this.buttonOpenXBeeFirmware.Click += new System.EventHandler(this.buttonOpenXBeeFirmware_Click);
            // 
            // buttonProgXBeeFirmware
            // 
            this.buttonProgXBeeFirmware.AutoSize = true;
            this.buttonProgXBeeFirmware.Name = "buttonProgXBeeFirmware";
            this.buttonProgXBeeFirmware.Size = new System.Drawing.Size(75, 23);
            this.buttonProgXBeeFirmware.TabIndex = 15;
            this.buttonProgXBeeFirmware.Text = "Program";
            this.buttonProgXBeeFirmware.UseVisualStyleBackColor = true;
            this.buttonProgXBeeFirmware.Click += new System.EventHandler(this.buttonProgXBeeFirmware_Click);
            // 
            // checkBoxFTDIFirmware
            // 
            this.checkBoxFTDIFirmware.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.checkBoxFTDIFirmware.AutoSize = true;
            this.checkBoxFTDIFirmware.Name = "checkBoxFTDIFirmware";
            this.checkBoxFTDIFirmware.TabIndex = 16;
            this.checkBoxFTDIFirmware.Text = "FTDI";
            this.checkBoxFTDIFirmware.UseVisualStyleBackColor = true;
            // 
            // textBoxFTDIFirmware
            // 
            this.textBoxFTDIFirmware.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxFTDIFirmware.Name = "textBoxFTDIFirmware";
            this.textBoxFTDIFirmware.ReadOnly = true;
            this.textBoxFTDIFirmware.Size = new System.Drawing.Size(250, 20);
            this.textBoxFTDIFirmware.TabIndex = 17;
            // 
            // buttonOpenFTDIFirmware
            // 
            this.buttonOpenFTDIFirmware.AutoSize = true;
            this.buttonOpenFTDIFirmware.Name = "buttonOpenFTDIFirmware";
            this.buttonOpenFTDIFirmware.Size = new System.Drawing.Size(75, 23);
            this.buttonOpenFTDIFirmware.TabIndex = 18;
            this.buttonOpenFTDIFirmware.Text = "Open...";
            this.buttonOpenFTDIFirmware.UseVisualStyleBackColor = true;
            this.buttonOpenFTDIFirmware.Click += new System.EventHandler(this.buttonOpenFTDIFirmware_Click);
            // 
            // buttonProgFTDIFirmware
            // 
            this.buttonProgFTDIFirmware.AutoSize = true;
            this.buttonProgFTDIFirmware.Name = "buttonProgFTDIFirmware";
            this.buttonProgFTDIFirmware.Size = new System.Drawing.Size(75, 23);
            this.buttonProgFTDIFirmware.TabIndex = 19;
            this.buttonProgFTDIFirmware.Text = "Program";
            this.buttonProgFTDIFirmware.UseVisualStyleBackColor = true;
            this.buttonProgFTDIFirmware.Click += new System.EventHandler(this.buttonProgFTDIFirmware_Click);
            // 
            // tableLayoutPanel37
            // 
            this.tableLayoutPanel37.AutoSize = true;
            this.tableLayoutPanel37.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel37.ColumnCount = 5;
            this.tableLayoutPanel37.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel37.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel37.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel37.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel37.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel37.Controls.Add(this.label11, 0, 0);
            this.tableLayoutPanel37.Controls.Add(this.buttonCheckSTProgrammer, 1, 0);
            this.tableLayoutPanel37.Controls.Add(this.buttonCheckMSPProgrammer, 2, 0);
            this.tableLayoutPanel37.Controls.Add(this.buttonCheckFTDIProgrammer, 3, 0);
            this.tableLayoutPanel37.Controls.Add(this.buttonCheckXBeeProgrammer, 4, 0);
            this.tableLayoutPanel37.Name = "tableLayoutPanel37";
            this.tableLayoutPanel37.RowCount = 1;
            this.tableLayoutPanel37.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel37.TabIndex = 20;
            this.tableLayoutPanel5.SetColumnSpan(this.tableLayoutPanel37, 4);
            // 
            // label11
            // 
            this.label11.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label11.AutoSize = true;
            this.label11.Name = "label11";
            this.label11.TabIndex = 0;
            this.label11.Text = "Check";
            // 
            // buttonCheckSTProgrammer
            // 
            this.buttonCheckSTProgrammer.AutoSize = true;
            this.buttonCheckSTProgrammer.Name = "buttonCheckSTProgrammer";
            this.buttonCheckSTProgrammer.Size = new System.Drawing.Size(75, 23);
            this.buttonCheckSTProgrammer.TabIndex = 1;
            this.buttonCheckSTProgrammer.Text = "ST";
            this.buttonCheckSTProgrammer.UseVisualStyleBackColor = true;
            this.buttonCheckSTProgrammer.Click += new System.EventHandler(this.buttonCheckSTProgrammer_Click);
            // 
            // buttonCheckMSPProgrammer
            // 
            this.buttonCheckMSPProgrammer.AutoSize = true;
            this.buttonCheckMSPProgrammer.Name = "buttonCheckMSPProgrammer";
            this.buttonCheckMSPProgrammer.Size = new System.Drawing.Size(75, 23);
            this.buttonCheckMSPProgrammer.TabIndex = 2;
            this.buttonCheckMSPProgrammer.Text = "MSP";
            this.buttonCheckMSPProgrammer.UseVisualStyleBackColor = true;
            this.buttonCheckMSPProgrammer.Click += new System.EventHandler(this.buttonCheckMSPProgrammer_Click);
            // 
            // buttonCheckFTDIProgrammer
            // 
            this.buttonCheckFTDIProgrammer.AutoSize = true;
            this.buttonCheckFTDIProgrammer.Name = "buttonCheckFTDIProgrammer";
            this.buttonCheckFTDIProgrammer.Size = new System.Drawing.Size(75, 23);
            this.buttonCheckFTDIProgrammer.TabIndex = 3;
            this.buttonCheckFTDIProgrammer.Text = "FTDI";
            this.buttonCheckFTDIProgrammer.UseVisualStyleBackColor = true;
            this.buttonCheckFTDIProgrammer.Click += new System.EventHandler(this.buttonCheckFTDIProgrammer_Click);
            // 
            // buttonCheckXBeeProgrammer
            // 
            this.buttonCheckXBeeProgrammer.AutoSize = true;
            this.buttonCheckXBeeProgrammer.Name = "buttonCheckXBeeProgrammer";
            this.buttonCheckXBeeProgrammer.Size = new System.Drawing.Size(75, 23);
            this.buttonCheckXBeeProgrammer.TabIndex = 4;
            this.buttonCheckXBeeProgrammer.Text = "XBee";
            this.buttonCheckXBeeProgrammer.UseVisualStyleBackColor = true;
            this.buttonCheckXBeeProgrammer.Click += new System.EventHandler(this.buttonCheckXBeeProgrammer_Click);
            // 
            // tableLayoutPanel38
            // 
            this.tableLayoutPanel38.AutoSize = true;
            this.tableLayoutPanel38.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel38.ColumnCount = 5;
            this.tableLayoutPanel38.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel38.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel38.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel38.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel38.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel38.Controls.Add(this.label24, 0, 0);
            this.tableLayoutPanel38.Controls.Add(this.buttonResetFTDIChip, 1, 0);
            this.tableLayoutPanel38.Controls.Add(this.buttonResetMSPChip, 2, 0);
            this.tableLayoutPanel38.Controls.Add(this.buttonResetSTChip, 3, 0);
            this.tableLayoutPanel38.Controls.Add(this.buttonResetXBeeChip, 4, 0);
            this.tableLayoutPanel38.Name = "tableLayoutPanel38";
            this.tableLayoutPanel38.RowCount = 1;
            this.tableLayoutPanel38.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel38.TabIndex = 21;
            this.tableLayoutPanel5.SetColumnSpan(this.tableLayoutPanel38, 4);
            // 
            // label24
            // 
            this.label24.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label24.AutoSize = true;
            this.label24.Name = "label24";
            this.label24.TabIndex = 0;
            this.label24.Text = "Reset";
            // 
            // buttonResetFTDIChip
            // 
            this.buttonResetFTDIChip.AutoSize = true;
            this.buttonResetFTDIChip.Name = "buttonResetFTDIChip";
            this.buttonResetFTDIChip.Size = new System.Drawing.Size(75, 23);
            this.buttonResetFTDIChip.TabIndex = 1;
            this.buttonResetFTDIChip.Text = "FTDI";
            this.buttonResetFTDIChip.UseVisualStyleBackColor = true;
            this.buttonResetFTDIChip.Click += new System.EventHandler(this.buttonResetFTDIChip_Click);
            // 
            // buttonResetMSPChip
            // 
            this.buttonResetMSPChip.AutoSize = true;
            this.buttonResetMSPChip.Name = "buttonResetMSPChip";
            this.buttonResetMSPChip.Size = new System.Drawing.Size(75, 23);
            this.buttonResetMSPChip.TabIndex = 2;
            this.buttonResetMSPChip.Text = "MSP";
            this.buttonResetMSPChip.UseVisualStyleBackColor = true;
            this.buttonResetMSPChip.Click += new System.EventHandler(this.buttonResetMSPChip_Click);
            // 
            // buttonResetSTChip
            // 
            this.buttonResetSTChip.AutoSize = true;
            this.buttonResetSTChip.Name = "buttonResetSTChip";
            this.buttonResetSTChip.Size = new System.Drawing.Size(75, 23);
            this.buttonResetSTChip.TabIndex = 3;
            this.buttonResetSTChip.Text = "ST";
            this.buttonResetSTChip.UseVisualStyleBackColor = true;
            this.buttonResetSTChip.Click += new System.EventHandler(this.buttonRunSTChip_Click);
            // 
            // buttonResetXBeeChip
            // 
            this.buttonResetXBeeChip.AutoSize = true;
            this.buttonResetXBeeChip.Name = "buttonResetXBeeChip";
            this.buttonResetXBeeChip.Size = new System.Drawing.Size(75, 23);
            this.buttonResetXBeeChip.TabIndex = 4;
            this.buttonResetXBeeChip.Text = "XBee";
            this.buttonResetXBeeChip.UseVisualStyleBackColor = true;
            this.buttonResetXBeeChip.Click += new System.EventHandler(this.buttonResetXBeeChip_Click);
            // 
            // tableLayoutPanel39
            // 
            this.tableLayoutPanel39.AutoSize = true;
            this.tableLayoutPanel39.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel39.ColumnCount = 3;
            this.tableLayoutPanel39.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel39.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel39.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel39.Controls.Add(this.labelXBeeCOMPortSpeed, 0, 0);
            this.tableLayoutPanel39.Controls.Add(this.comboBoxXBeeCOMPort, 1, 0);
            this.tableLayoutPanel39.Controls.Add(this.comboBoxXBeeCOMSpeed, 2, 0);
            this.tableLayoutPanel39.Name = "tableLayoutPanel39";
            this.tableLayoutPanel39.RowCount = 1;
            this.tableLayoutPanel39.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel39.TabIndex = 22;
            this.tableLayoutPanel5.SetColumnSpan(this.tableLayoutPanel39, 4);
            // 
            // labelXBeeCOMPortSpeed
            // 
            this.labelXBeeCOMPortSpeed.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelXBeeCOMPortSpeed.AutoSize = true;
            this.labelXBeeCOMPortSpeed.Name = "labelXBeeCOMPortSpeed";
            this.labelXBeeCOMPortSpeed.TabIndex = 0;
            this.labelXBeeCOMPortSpeed.Text = "XBee port";
            // 
            // comboBoxXBeeCOMPort
            // 
            this.comboBoxXBeeCOMPort.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxXBeeCOMPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxXBeeCOMPort.FormattingEnabled = true;
            this.comboBoxXBeeCOMPort.Name = "comboBoxXBeeCOMPort";
            this.comboBoxXBeeCOMPort.Size = new System.Drawing.Size(100, 21);
            this.comboBoxXBeeCOMPort.TabIndex = 1;
            this.comboBoxXBeeCOMPort.Click += new System.EventHandler(this.comboBoxXBeeCOMPort_Click);
            // 
            // comboBoxXBeeCOMSpeed
            // 
            this.comboBoxXBeeCOMSpeed.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxXBeeCOMSpeed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxXBeeCOMSpeed.FormattingEnabled = true;
            this.comboBoxXBeeCOMSpeed.Name = "comboBoxXBeeCOMSpeed";
            this.comboBoxXBeeCOMSpeed.Size = new System.Drawing.Size(100, 21);
            this.comboBoxXBeeCOMSpeed.TabIndex = 2;
            // 
            // groupBoxFirmwareChoice
            // 
            this.groupBoxFirmwareChoice.AutoSize = true;
            this.groupBoxFirmwareChoice.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupBoxFirmwareChoice.Controls.Add(this.tableLayoutPanel28);
            this.groupBoxFirmwareChoice.Name = "groupBoxFirmwareChoice";
            this.groupBoxFirmwareChoice.TabIndex = 1;
            this.groupBoxFirmwareChoice.Text = "Board";
            // 
            // tableLayoutPanel28
            // 
            this.tableLayoutPanel28.AutoSize = true;
            this.tableLayoutPanel28.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel28.ColumnCount = 3;
            this.tableLayoutPanel28.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel28.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel28.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel28.Controls.Add(this.tableLayoutPanel29, 0, 0);
            this.tableLayoutPanel28.Controls.Add(this.groupBox4, 1, 0);
            this.tableLayoutPanel28.Controls.Add(this.pictureBoxPCBFirmwareSelection, 2, 0);
            this.tableLayoutPanel28.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel28.Name = "tableLayoutPanel28";
            this.tableLayoutPanel28.RowCount = 1;
            this.tableLayoutPanel28.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel28.TabIndex = 0;
            // 
            // tableLayoutPanel29
            // 
            this.tableLayoutPanel29.AutoSize = true;
            this.tableLayoutPanel29.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel29.ColumnCount = 1;
            this.tableLayoutPanel29.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel29.Controls.Add(this.listBoxFirmwareChoice, 0, 0);
            this.tableLayoutPanel29.Controls.Add(this.buttonRunProgramAll, 0, 1);
            this.tableLayoutPanel29.Controls.Add(this.buttonRunAutoProgram, 0, 2);
            this.tableLayoutPanel29.Name = "tableLayoutPanel29";
            this.tableLayoutPanel29.RowCount = 3;
            this.tableLayoutPanel29.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel29.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel29.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel29.TabIndex = 0;
            // 
            // listBoxFirmwareChoice
            // 
            this.listBoxFirmwareChoice.FormattingEnabled = true;
            this.listBoxFirmwareChoice.Items.AddRange(new object[] {
            "MAPS 5.0",
            "MAPS BGA",
            "Guardian",
            "Guardian 5.0",
            "Guardian Wave",
            "Guardian BGA",
            "APBII",
            "APBII 5.0/Wave",
            "APBII BGA",
            "APC XBee"});
            this.listBoxFirmwareChoice.Name = "listBoxFirmwareChoice";
            this.listBoxFirmwareChoice.Size = new System.Drawing.Size(120, 134);
            this.listBoxFirmwareChoice.TabIndex = 0;
            this.listBoxFirmwareChoice.SelectedIndexChanged += new System.EventHandler(this.listBoxFirmwareChoice_SelectedIndexChanged);
            // 
            // buttonRunProgramAll
            // 
            this.buttonRunProgramAll.AutoSize = true;
            this.buttonRunProgramAll.Name = "buttonRunProgramAll";
            this.buttonRunProgramAll.Size = new System.Drawing.Size(120, 23);
            this.buttonRunProgramAll.TabIndex = 1;
            this.buttonRunProgramAll.Text = "Program All";
            this.buttonRunProgramAll.UseVisualStyleBackColor = true;
            this.buttonRunProgramAll.Click += new System.EventHandler(this.buttonRunProgramAll_Click);
            // 
            // buttonRunAutoProgram
            // 
            this.buttonRunAutoProgram.AutoSize = true;
            this.buttonRunAutoProgram.Name = "buttonRunAutoProgram";
            this.buttonRunAutoProgram.Size = new System.Drawing.Size(120, 23);
            this.buttonRunAutoProgram.TabIndex = 2;
            this.buttonRunAutoProgram.Text = "Auto Program";
            this.buttonRunAutoProgram.UseVisualStyleBackColor = true;
            // 
            // groupBox4
            // 
            this.groupBox4.AutoSize = true;
            this.groupBox4.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupBox4.Controls.Add(this.tableLayoutPanel36);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabIndex = 1;
            this.groupBox4.Text = "Status";
            // 
            // tableLayoutPanel36
            // 
            this.tableLayoutPanel36.AutoSize = true;
            this.tableLayoutPanel36.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel36.ColumnCount = 1;
            this.tableLayoutPanel36.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel36.Controls.Add(this.labelProgStatusSTBoot, 0, 0);
            this.tableLayoutPanel36.Controls.Add(this.labelProgStatusSTApp, 0, 1);
            this.tableLayoutPanel36.Controls.Add(this.labelProgStatusMSP, 0, 2);
            this.tableLayoutPanel36.Controls.Add(this.labelProgStatusFTDI, 0, 3);
            this.tableLayoutPanel36.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel36.Name = "tableLayoutPanel36";
            this.tableLayoutPanel36.RowCount = 4;
            this.tableLayoutPanel36.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel36.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel36.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel36.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel36.TabIndex = 0;
            // 
            // labelProgStatusSTBoot
            // 
            this.labelProgStatusSTBoot.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelProgStatusSTBoot.AutoSize = true;
            this.labelProgStatusSTBoot.Name = "labelProgStatusSTBoot";
            this.labelProgStatusSTBoot.TabIndex = 0;
            this.labelProgStatusSTBoot.Text = "ST Boot";
            // 
            // labelProgStatusSTApp
            // 
            this.labelProgStatusSTApp.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelProgStatusSTApp.AutoSize = true;
            this.labelProgStatusSTApp.Name = "labelProgStatusSTApp";
            this.labelProgStatusSTApp.TabIndex = 1;
            this.labelProgStatusSTApp.Text = "ST App";
            // 
            // labelProgStatusMSP
            // 
            this.labelProgStatusMSP.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelProgStatusMSP.AutoSize = true;
            this.labelProgStatusMSP.Name = "labelProgStatusMSP";
            this.labelProgStatusMSP.TabIndex = 2;
            this.labelProgStatusMSP.Text = "MSP";
            // 
            // labelProgStatusFTDI
            // 
            this.labelProgStatusFTDI.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelProgStatusFTDI.AutoSize = true;
            this.labelProgStatusFTDI.Name = "labelProgStatusFTDI";
            this.labelProgStatusFTDI.TabIndex = 3;
            this.labelProgStatusFTDI.Text = "FTDI";
            // 
            // pictureBoxPCBFirmwareSelection
            // 
            this.pictureBoxPCBFirmwareSelection.Name = "pictureBoxPCBFirmwareSelection";
            this.pictureBoxPCBFirmwareSelection.Size = new System.Drawing.Size(200, 150);
            this.pictureBoxPCBFirmwareSelection.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxPCBFirmwareSelection.TabIndex = 2;
            // 
            // groupBox1
            // 
            this.groupBox1.AutoSize = true;
            this.groupBox1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupBox1.Controls.Add(this.tableLayoutPanel26);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabIndex = 2;
            this.groupBox1.Text = "Output";
            // 
            // tableLayoutPanel26
            // 
            this.tableLayoutPanel26.AutoSize = true;
            this.tableLayoutPanel26.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel26.ColumnCount = 1;
            this.tableLayoutPanel26.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel26.Controls.Add(this.textBoxProgramOutput, 0, 0);
            this.tableLayoutPanel26.Controls.Add(this.tableLayoutPanel27, 0, 1);
            this.tableLayoutPanel26.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel26.Name = "tableLayoutPanel26";
            this.tableLayoutPanel26.RowCount = 2;
            this.tableLayoutPanel26.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel26.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel26.TabIndex = 0;
            // 
            // textBoxProgramOutput
            // 
            this.textBoxProgramOutput.Multiline = true;
            this.textBoxProgramOutput.Name = "textBoxProgramOutput";
            this.textBoxProgramOutput.ReadOnly = true;
            this.textBoxProgramOutput.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxProgramOutput.Size = new System.Drawing.Size(500, 150);
            this.textBoxProgramOutput.TabIndex = 0;
            // 
            // tableLayoutPanel27
            // 
            this.tableLayoutPanel27.AutoSize = true;
            this.tableLayoutPanel27.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel27.ColumnCount = 1;
            this.tableLayoutPanel27.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel27.Controls.Add(this.buttonProgramOutputClear, 0, 0);
            this.tableLayoutPanel27.Name = "tableLayoutPanel27";
            this.tableLayoutPanel27.RowCount = 1;
            this.tableLayoutPanel27.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel27.TabIndex = 1;
            // 
            // buttonProgramOutputClear
            // 
            this.buttonProgramOutputClear.AutoSize = true;
            this.buttonProgramOutputClear.Name = "buttonProgramOutputClear";
            this.buttonProgramOutputClear.Size = new System.Drawing.Size(75, 23);
            this.buttonProgramOutputClear.TabIndex = 0;
            this.buttonProgramOutputClear.Text = "Clear";
            this.buttonProgramOutputClear.UseVisualStyleBackColor = true;
            this.buttonProgramOutputClear.Click += new System.EventHandler(this.buttonProgramOutputClear_Click);
            // 
            // tabPageMisc
            // 
            this.tabPageMisc.Controls.Add(this.flowLayoutPanel2);
            this.tabPageMisc.Name = "tabPageMisc";
            this.tabPageMisc.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageMisc.Text = "Misc";
            this.tabPageMisc.UseVisualStyleBackColor = true;
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.AutoScroll = true;
            this.flowLayoutPanel2.Controls.Add(this.groupBoxTesting);
            this.flowLayoutPanel2.Controls.Add(this.groupBoxConsole);
            this.flowLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.TabIndex = 0;
            // 
            // groupBoxTesting
            // 
            this.groupBoxTesting.AutoSize = true;
            this.groupBoxTesting.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupBoxTesting.Controls.Add(this.tableLayoutPanel10);
            this.groupBoxTesting.Name = "groupBoxTesting";
            this.groupBoxTesting.TabIndex = 0;
            this.groupBoxTesting.Text = "Station Files";
            // 
            // tableLayoutPanel10
            // 
            this.tableLayoutPanel10.AutoSize = true;
            this.tableLayoutPanel10.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel10.ColumnCount = 3;
            this.tableLayoutPanel10.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel10.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel10.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel10.Controls.Add(this.textBoxOpenFile, 0, 0);
            this.tableLayoutPanel10.Controls.Add(this.buttonOpenFile, 1, 0);
            this.tableLayoutPanel10.Controls.Add(this.buttonPutFile, 2, 0);
            this.tableLayoutPanel10.Controls.Add(this.textBoxPutFileName, 0, 1);
            this.tableLayoutPanel10.Controls.Add(this.buttonGetFile, 1, 1);
            this.tableLayoutPanel10.Controls.Add(this.buttonRmFile, 2, 1);
            this.tableLayoutPanel10.Controls.Add(this.textBoxLoadAllFiles, 0, 2);
            this.tableLayoutPanel10.Controls.Add(this.buttonOpenLoadAllFiles, 1, 2);
            this.tableLayoutPanel10.Controls.Add(this.buttonPutLoadAllFiles, 2, 2);
            this.tableLayoutPanel10.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel10.Name = "tableLayoutPanel10";
            this.tableLayoutPanel10.RowCount = 3;
            this.tableLayoutPanel10.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel10.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel10.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel10.TabIndex = 0;
            // 
            // textBoxOpenFile
            // 
            this.textBoxOpenFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxOpenFile.Name = "textBoxOpenFile";
            this.textBoxOpenFile.ReadOnly = true;
            this.textBoxOpenFile.Size = new System.Drawing.Size(200, 20);
            this.textBoxOpenFile.TabIndex = 0;
            // 
            // buttonOpenFile
            // 
            this.buttonOpenFile.AutoSize = true;
            this.buttonOpenFile.Name = "buttonOpenFile";
            this.buttonOpenFile.Size = new System.Drawing.Size(75, 23);
            this.buttonOpenFile.TabIndex = 1;
            this.buttonOpenFile.Text = "Open...";
            this.buttonOpenFile.UseVisualStyleBackColor = true;
            this.buttonOpenFile.Click += new System.EventHandler(this.buttonOpenFile_Click);
            // 
            // buttonPutFile
            // 
            this.buttonPutFile.AutoSize = true;
            this.buttonPutFile.Name = "buttonPutFile";
            this.buttonPutFile.Size = new System.Drawing.Size(75, 23);
            this.buttonPutFile.TabIndex = 2;
            this.buttonPutFile.Text = "Put";
            this.buttonPutFile.UseVisualStyleBackColor = true;
            this.buttonPutFile.Click += new System.EventHandler(this.buttonPutFile_Click);
            // 
            // textBoxPutFileName
            // 
            this.textBoxPutFileName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxPutFileName.Name = "textBoxPutFileName";
            this.textBoxPutFileName.Size = new System.Drawing.Size(200, 20);
            this.textBoxPutFileName.TabIndex = 3;
            // 
            // buttonGetFile
            // 
            this.buttonGetFile.AutoSize = true;
            this.buttonGetFile.Name = "buttonGetFile";
            this.buttonGetFile.Size = new System.Drawing.Size(75, 23);
            this.buttonGetFile.TabIndex = 4;
            this.buttonGetFile.Text = "Get";
            this.buttonGetFile.UseVisualStyleBackColor = true;
            this.buttonGetFile.Click += new System.EventHandler(this.buttonGetFile_Click);
            // 
            // buttonRmFile
            // 
            this.buttonRmFile.AutoSize = true;
            this.buttonRmFile.Name = "buttonRmFile";
            this.buttonRmFile.Size = new System.Drawing.Size(75, 23);
            this.buttonRmFile.TabIndex = 5;
            this.buttonRmFile.Text = "Delete";
            this.buttonRmFile.UseVisualStyleBackColor = true;
            this.buttonRmFile.Click += new System.EventHandler(this.buttonRmFile_Click);
            // 
            // textBoxLoadAllFiles
            // 
            this.textBoxLoadAllFiles.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxLoadAllFiles.Name = "textBoxLoadAllFiles";
            this.textBoxLoadAllFiles.ReadOnly = true;
            this.textBoxLoadAllFiles.Size = new System.Drawing.Size(200, 20);
            this.textBoxLoadAllFiles.TabIndex = 6;
            // 
            // buttonOpenLoadAllFiles
            // 
            this.buttonOpenLoadAllFiles.AutoSize = true;
            this.buttonOpenLoadAllFiles.Name = "buttonOpenLoadAllFiles";
            this.buttonOpenLoadAllFiles.Size = new System.Drawing.Size(75, 23);
            this.buttonOpenLoadAllFiles.TabIndex = 7;
            this.buttonOpenLoadAllFiles.Text = "Open...";
            this.buttonOpenLoadAllFiles.UseVisualStyleBackColor = true;
            this.buttonOpenLoadAllFiles.Click += new System.EventHandler(this.buttonOpenLoadAllFiles_Click);
            // 
            // buttonPutLoadAllFiles
            // 
            this.buttonPutLoadAllFiles.AutoSize = true;
            this.buttonPutLoadAllFiles.Name = "buttonPutLoadAllFiles";
            this.buttonPutLoadAllFiles.Size = new System.Drawing.Size(75, 23);
            this.buttonPutLoadAllFiles.TabIndex = 8;
            this.buttonPutLoadAllFiles.Text = "Load All";
            this.buttonPutLoadAllFiles.UseVisualStyleBackColor = true;
            this.buttonPutLoadAllFiles.Click += new System.EventHandler(this.buttonPutLoadAllFiles_Click);
            // 
            // groupBoxConsole
            // 
            this.groupBoxConsole.AutoSize = true;
            this.groupBoxConsole.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupBoxConsole.Controls.Add(this.tableLayoutPanel22);
            this.groupBoxConsole.Name = "groupBoxConsole";
            this.groupBoxConsole.TabIndex = 1;
            this.groupBoxConsole.Text = "Console";
            // 
            // tableLayoutPanel22
            // 
            this.tableLayoutPanel22.AutoSize = true;
            this.tableLayoutPanel22.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel22.ColumnCount = 1;
            this.tableLayoutPanel22.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel22.Controls.Add(this.textBoxCmdOutput, 0, 0);
            this.tableLayoutPanel22.Controls.Add(this.tableLayoutPanel23, 0, 1);
            this.tableLayoutPanel22.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel22.Name = "tableLayoutPanel22";
            this.tableLayoutPanel22.RowCount = 2;
            this.tableLayoutPanel22.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel22.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel22.TabIndex = 0;
            // 
            // textBoxCmdOutput
            // 
            this.textBoxCmdOutput.Multiline = true;
            this.textBoxCmdOutput.Name = "textBoxCmdOutput";
            this.textBoxCmdOutput.ReadOnly = true;
            this.textBoxCmdOutput.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxCmdOutput.Size = new System.Drawing.Size(500, 150);
            this.textBoxCmdOutput.TabIndex = 0;
            // 
            // tableLayoutPanel23
            // 
            this.tableLayoutPanel23.AutoSize = true;
            this.tableLayoutPanel23.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel23.ColumnCount = 4;
            this.tableLayoutPanel23.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel23.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel23.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel23.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel23.Controls.Add(this.textBoxCmdInput, 0, 0);
            this.tableLayoutPanel23.Controls.Add(this.buttonCmdSend, 1, 0);
            this.tableLayoutPanel23.Controls.Add(this.buttonCmdClear, 2, 0);
            this.tableLayoutPanel23.Controls.Add(this.checkBoxCmdClear, 3, 0);
            this.tableLayoutPanel23.Name = "tableLayoutPanel23";
            this.tableLayoutPanel23.RowCount = 1;
            this.tableLayoutPanel23.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel23.TabIndex = 1;
            // 
            // textBoxCmdInput
            // 
            this.textBoxCmdInput.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxCmdInput.Name = "textBoxCmdInput";
            this.textBoxCmdInput.Size = new System.Drawing.Size(300, 20);
            this.textBoxCmdInput.TabIndex = 0;
            this.textBoxCmdInput.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxCmdInput_KeyPress);
            // 
            // buttonCmdSend
            // 
            this.buttonCmdSend.AutoSize = true;
            this.buttonCmdSend.Name = "buttonCmdSend";
            this.buttonCmdSend.Size = new System.Drawing.Size(75, 23);
            this.buttonCmdSend.TabIndex = 1;
            this.buttonCmdSend.Text = "Send";
            this.buttonCmdSend.UseVisualStyleBackColor = true;
            this.buttonCmdSend.Click += new System.EventHandler(this.buttonCmdSend_Click);
            // 
            // buttonCmdClear
            // 
            this.buttonCmdClear.AutoSize = true;
            this.buttonCmdClear.Name = "buttonCmdClear";
            this.buttonCmdClear.Size = new System.Drawing.Size(75, 23);
            this.buttonCmdClear.TabIndex = 2;
            this.buttonCmdClear.Text = "Clear";
            this.buttonCmdClear.UseVisualStyleBackColor = true;
            this.buttonCmdClear.Click += new System.EventHandler(this.buttonCmdClear_Click);
            // 
            // checkBoxCmdClear
            // 
            this.checkBoxCmdClear.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.checkBoxCmdClear.AutoSize = true;
            this.checkBoxCmdClear.Name = "checkBoxCmdClear";
            this.checkBoxCmdClear.TabIndex = 3;
            this.checkBoxCmdClear.Text = "Clear on send";
            this.checkBoxCmdClear.UseVisualStyleBackColor = true;
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.toolStripStatusLabelStatus,
            this.Progress,
            this.toolStripProgressBar1,
            this.toolStripStatusLabel2});
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.TabIndex = 1;
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Text = "Not connected...";
            // 
            // toolStripStatusLabelStatus
            // 
            this.toolStripStatusLabelStatus.Name = "toolStripStatusLabelStatus";
            this.toolStripStatusLabelStatus.Text = "";
            // 
            // Progress
            // 
            this.Progress.Name = "Progress";
            this.Progress.Text = "Progress:";
            // 
            // toolStripProgressBar1
            // 
            this.toolStripProgressBar1.Name = "toolStripProgressBar1";
            this.toolStripProgressBar1.Size = new System.Drawing.Size(200, 16);
            // 
            // toolStripStatusLabel2
            // 
            this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            this.toolStripStatusLabel2.Spring = true;
            this.toolStripStatusLabel2.Text = "";
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // settingsBindingSource
            // 
            this.settingsBindingSource.DataSource = typeof(AGPSIIUtility.Properties.Settings);
            // 
            // AGPSIIUtitlity
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1264, 761);
            this.Controls.Add(this.tableLayoutPanelMain);
            this.Controls.Add(this.statusStrip1);
            this.KeyPreview = true;
            this.Name = "AGPSIIUtitlity";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.AGPSIIUtitlity_FormClosing);
            this.Load += new System.EventHandler(this.AGPSIIUtitlity_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.AGPSIIUtitlity_KeyDown);
            this.tableLayoutPanelMain.ResumeLayout(false);
            this.tableLayoutPanelMain.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPageSetup.ResumeLayout(false);
            this.tabPageSetup.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.groupBoxConfig1.ResumeLayout(false);
            this.groupBoxConfig1.PerformLayout();
            this.tableLayoutPanel8.ResumeLayout(false);
            this.tableLayoutPanel8.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownWalkTimeout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLocatorPeriod)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownEPTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAckRepeatTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownWalkAudioDelay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownFDWAudioDelay)).EndInit();
            this.tableLayoutPanel40.ResumeLayout(false);
            this.tableLayoutPanel40.PerformLayout();
            this.tableLayoutPanel9.ResumeLayout(false);
            this.tableLayoutPanel9.PerformLayout();
            this.groupBoxConfig2.ResumeLayout(false);
            this.groupBoxConfig2.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.tableLayoutPanel46.ResumeLayout(false);
            this.tableLayoutPanel46.PerformLayout();
            this.tableLayoutPanel43.ResumeLayout(false);
            this.tableLayoutPanel43.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownVIBIntensity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownVibPulseTime)).EndInit();
            this.tableLayoutPanel42.ResumeLayout(false);
            this.tableLayoutPanel42.PerformLayout();
            this.tableLayoutPanel44.ResumeLayout(false);
            this.tableLayoutPanel44.PerformLayout();
            this.sensortablelayout.ResumeLayout(false);
            this.sensortablelayout.PerformLayout();
            this.IRsettings.ResumeLayout(false);
            this.IRsettings.PerformLayout();
            this.tableLayoutPanel47.ResumeLayout(false);
            this.tableLayoutPanel47.PerformLayout();
            this.tableLayoutPanel48.ResumeLayout(false);
            this.tableLayoutPanel48.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.IRSensitivityBar)).EndInit();
            this.tableLayoutPanel50.ResumeLayout(false);
            this.tableLayoutPanel50.PerformLayout();
            this.irledconfig.ResumeLayout(false);
            this.irledconfig.PerformLayout();
            this.tableLayoutPanel49.ResumeLayout(false);
            this.tableLayoutPanel49.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.IRontime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.IRofftime)).EndInit();
            this.sensordetecttale.ResumeLayout(false);
            this.sensordetecttale.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDelay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownslope)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownoffset)).EndInit();
            this.groupBoxAudioSlots.ResumeLayout(false);
            this.groupBoxAudioSlots.PerformLayout();
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel1.PerformLayout();
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.tableLayoutPanel7.ResumeLayout(false);
            this.tableLayoutPanel7.PerformLayout();
            this.tableLayoutPanel11.ResumeLayout(false);
            this.tableLayoutPanel11.PerformLayout();
            this.tabPageVolumes.ResumeLayout(false);
            this.tabPageVolumes.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.groupBoxNightMode.ResumeLayout(false);
            this.groupBoxNightMode.PerformLayout();
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownNMStartHour)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownNMStartMinute)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownNMEndHour)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownNMEndMinute)).EndInit();
            this.tabControl2.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tableLayoutPanel53.ResumeLayout(false);
            this.tableLayoutPanel53.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.tableLayoutPanel20.ResumeLayout(false);
            this.tableLayoutPanel20.PerformLayout();
            this.tableLayoutPanel13.ResumeLayout(false);
            this.tableLayoutPanel13.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarAGCSensitivity)).EndInit();
            this.tabPageAdvanced.ResumeLayout(false);
            this.tabPageAdvanced.PerformLayout();
            this.flowLayoutPanelAdvanced.ResumeLayout(false);
            this.flowLayoutPanelAdvanced.PerformLayout();
            this.groupBoxConnectionSettings.ResumeLayout(false);
            this.groupBoxConnectionSettings.PerformLayout();
            this.tableLayoutPanel16.ResumeLayout(false);
            this.tableLayoutPanel16.PerformLayout();
            this.groupBoxSecurity.ResumeLayout(false);
            this.groupBoxSecurity.PerformLayout();
            this.tableLayoutPanel17.ResumeLayout(false);
            this.tableLayoutPanel17.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.tableLayoutPanel18.ResumeLayout(false);
            this.tableLayoutPanel18.PerformLayout();
            this.tableLayoutPanel_Time.ResumeLayout(false);
            this.tableLayoutPanel_Time.PerformLayout();
            this.groupBoxFirmware.ResumeLayout(false);
            this.groupBoxFirmware.PerformLayout();
            this.tableLayoutPanel19.ResumeLayout(false);
            this.tableLayoutPanel19.PerformLayout();
            this.boottable.ResumeLayout(false);
            this.boottable.PerformLayout();
            this.groupBoxHardwareSettings.ResumeLayout(false);
            this.groupBoxHardwareSettings.PerformLayout();
            this.tableLayoutPanel25.ResumeLayout(false);
            this.tableLayoutPanel25.PerformLayout();
            this.tableLayoutPanelHardwareSettinsControls.ResumeLayout(false);
            this.tableLayoutPanelHardwareSettinsControls.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownButtonDebounceTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMinClosure)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownConflictResolution)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownStateDebounce)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMinSyncTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMaxSyncTime)).EndInit();
            this.groupBoxLogging.ResumeLayout(false);
            this.groupBoxLogging.PerformLayout();
            this.tableLayoutPanel52.ResumeLayout(false);
            this.tableLayoutPanel52.PerformLayout();
            this.groupBoxAudio.ResumeLayout(false);
            this.groupBoxAudio.PerformLayout();
            this.tableLayoutPanel21.ResumeLayout(false);
            this.tableLayoutPanel21.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.tableLayoutPanel51.ResumeLayout(false);
            this.tableLayoutPanel51.PerformLayout();
            this.tableLayoutPanel41.ResumeLayout(false);
            this.tableLayoutPanel41.PerformLayout();
            this.groupBoxRadio.ResumeLayout(false);
            this.groupBoxRadio.PerformLayout();
            this.tableLayoutPanelRadio.ResumeLayout(false);
            this.tableLayoutPanelRadio.PerformLayout();
            this.tabPageHelp.ResumeLayout(false);
            this.tabPageHelp.PerformLayout();
            this.tableLayoutPanel14.ResumeLayout(false);
            this.tableLayoutPanel14.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.tableLayoutPanel30.ResumeLayout(false);
            this.tableLayoutPanel30.PerformLayout();
            this.groupBoxUtilityHelp.ResumeLayout(false);
            this.groupBoxUtilityHelp.PerformLayout();
            this.tableLayoutPanel15.ResumeLayout(false);
            this.tableLayoutPanel15.PerformLayout();
            this.groupBoxProductManuals.ResumeLayout(false);
            this.groupBoxProductManuals.PerformLayout();
            this.tableLayoutPanel32.ResumeLayout(false);
            this.tableLayoutPanel32.PerformLayout();
            this.groupBoxWiringGuides.ResumeLayout(false);
            this.groupBoxWiringGuides.PerformLayout();
            this.tableLayoutPanel31.ResumeLayout(false);
            this.tableLayoutPanel31.PerformLayout();
            this.tabPageTest.ResumeLayout(false);
            this.tabPageTest.PerformLayout();
            this.flowLayoutPanelTesting.ResumeLayout(false);
            this.flowLayoutPanelTesting.PerformLayout();
            this.groupBoxFactoryOptions.ResumeLayout(false);
            this.groupBoxFactoryOptions.PerformLayout();
            this.tableLayoutPanel12.ResumeLayout(false);
            this.tableLayoutPanel12.PerformLayout();
            this.groupBoxRunTests.ResumeLayout(false);
            this.groupBoxRunTests.PerformLayout();
            this.tableLayoutPanel6.ResumeLayout(false);
            this.tableLayoutPanel6.PerformLayout();
            this.groupBoxHardwareTests.ResumeLayout(false);
            this.groupBoxHardwareTests.PerformLayout();
            this.tableLayoutPanel24.ResumeLayout(false);
            this.tableLayoutPanel24.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPlayTone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarPlayTone)).EndInit();
            this.tableLayoutPanel45.ResumeLayout(false);
            this.tableLayoutPanel45.PerformLayout();
            this.groupBoxDeviceProgramming2.ResumeLayout(false);
            this.groupBoxDeviceProgramming2.PerformLayout();
            this.tableLayoutPanel33.ResumeLayout(false);
            this.tableLayoutPanel33.PerformLayout();
            this.tableLayoutPanel34.ResumeLayout(false);
            this.tableLayoutPanel34.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.tableLayoutPanel35.ResumeLayout(false);
            this.tableLayoutPanel35.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPCBFirmwareSelection2)).EndInit();
            this.tabPageProgram.ResumeLayout(false);
            this.tabPageProgram.PerformLayout();
            this.flowLayoutPanelProgram.ResumeLayout(false);
            this.flowLayoutPanelProgram.PerformLayout();
            this.groupBoxProgram.ResumeLayout(false);
            this.groupBoxProgram.PerformLayout();
            this.tableLayoutPanel5.ResumeLayout(false);
            this.tableLayoutPanel5.PerformLayout();
            this.tableLayoutPanel37.ResumeLayout(false);
            this.tableLayoutPanel37.PerformLayout();
            this.tableLayoutPanel38.ResumeLayout(false);
            this.tableLayoutPanel38.PerformLayout();
            this.tableLayoutPanel39.ResumeLayout(false);
            this.tableLayoutPanel39.PerformLayout();
            this.groupBoxFirmwareChoice.ResumeLayout(false);
            this.groupBoxFirmwareChoice.PerformLayout();
            this.tableLayoutPanel28.ResumeLayout(false);
            this.tableLayoutPanel28.PerformLayout();
            this.tableLayoutPanel29.ResumeLayout(false);
            this.tableLayoutPanel29.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.tableLayoutPanel36.ResumeLayout(false);
            this.tableLayoutPanel36.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPCBFirmwareSelection)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tableLayoutPanel26.ResumeLayout(false);
            this.tableLayoutPanel26.PerformLayout();
            this.tableLayoutPanel27.ResumeLayout(false);
            this.tableLayoutPanel27.PerformLayout();
            this.tabPageMisc.ResumeLayout(false);
            this.tabPageMisc.PerformLayout();
            this.flowLayoutPanel2.ResumeLayout(false);
            this.flowLayoutPanel2.PerformLayout();
            this.groupBoxTesting.ResumeLayout(false);
            this.groupBoxTesting.PerformLayout();
            this.tableLayoutPanel10.ResumeLayout(false);
            this.tableLayoutPanel10.PerformLayout();
            this.groupBoxConsole.ResumeLayout(false);
            this.groupBoxConsole.PerformLayout();
            this.tableLayoutPanel22.ResumeLayout(false);
            this.tableLayoutPanel22.PerformLayout();
            this.tableLayoutPanel23.ResumeLayout(false);
            this.tableLayoutPanel23.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.settingsBindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button buttonLoadFromComputer;
    }
}
