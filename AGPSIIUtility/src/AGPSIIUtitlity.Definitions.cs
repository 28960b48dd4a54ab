/*
 * Holds the shared constants and small data types for the utility form: relative folder names for
 * firmware, bootloader, audio-message and profile files, file-dialog filter strings, list-entry
 * wrapper classes, and structs grouping the settings of each APS mode. Derived folder paths are
 * built by string concatenation during static initialization, so they depend on the order of the
 * field declarations. Only the audio XML path is made absolute, from the application's base
 * directory. The mode structs share the two day AGC sets and add only the fields their mode
 * carries.
 */
using System;
using System.IO;
using System.IO.Ports;

using System.Text.RegularExpressions; // for regular expressions

using System.Net; // Internet Access
using System.Security.Policy;

using AGPS;


using System.Windows.Forms; // primary focus



namespace AGPSIIUtility {
    public partial class AGPSIIUtitlity : Form
    {

        // directory for the firmware and audio configuration files
        private static string DIRECTORY_FIRMWARE = "Firmware\\";
        private static string DIRECTORY_FIRMWARE_ST = "st\\";
        /// <summary>
        /// Static initializers run in textual order, so DIRECTORY_FIRMWARE_ST must stay above the
        /// fields that use it; if it were declared below, it would still be null here and the
        /// result would be just "guardian". These paths have no trailing backslash, unlike the root
        /// folders, so appending a file name needs a separator.
        /// </summary>
        private static string DIRECTORY_FIRMWARE_AGPSII_V2 = DIRECTORY_FIRMWARE_ST + "guardian";
        private static string DIRECTORY_FIRMWARE_BOOTLOADER_AGPSII_V2 = DIRECTORY_FIRMWARE_ST + "guardian_bootloader";
        private static string DIRECTORY_FIRMWARE_MAPS_V2 = DIRECTORY_FIRMWARE_ST + "maps";
        private static string DIRECTORY_FIRMWARE_BOOTLOADER_MAPS_V2 = DIRECTORY_FIRMWARE_ST + "maps_bootloader";
        private static string DIRECTORY_FIRMWARE_APBII_V2 = DIRECTORY_FIRMWARE_ST + "wiaps";
        private static string DIRECTORY_FIRMWARE_BOOTLOADER_APBII_V2 = DIRECTORY_FIRMWARE_ST + "wiaps_bootloader";
        private static string DIRECTORY_FIRMWARE_FTDI = "ftdi";
        private static string DIRECTORY_FIRMWARE_MSP = "4evr";
        private static string DIRECTORY_FIRMWARE_XBEE = "xbee";
        private static string DIRECTORY_AUDIO_ROOT = "Audio Files\\";
        private static string DIRECTORY_MESSAGE_LOCATOR = DIRECTORY_AUDIO_ROOT + "Locator";
        private static string DIRECTORY_MESSAGE_ACK = DIRECTORY_AUDIO_ROOT + "Acknowledgement";
        private static string DIRECTORY_MESSAGE_LOCATION = DIRECTORY_AUDIO_ROOT + "Location";
        private static string DIRECTORY_MESSAGE_WALK = DIRECTORY_AUDIO_ROOT + "Walk";
        private static string DIRECTORY_MESSAGE_CLEARANCE = DIRECTORY_AUDIO_ROOT + "Clearance";
        private static string DIRECTORY_MESSAGE_COUNTDOWN = DIRECTORY_AUDIO_ROOT + "Countdown";
        private static string DIRECTORY_PROFILE_ROOT = "Profiles\\";
        private static string DIRECTORY_CONFIGS = "Configurations";
        /// <summary>
        /// Evaluated once, when the class's static state is first initialized. No separator is
        /// inserted between BaseDirectory and "Audio Files\\", so the path relies on BaseDirectory
        /// ending in one.
        /// </summary>
        private static string FILE_AUDIO_XML = AppDomain.CurrentDomain.BaseDirectory + DIRECTORY_AUDIO_ROOT + "audio.xml";

        // Filter strings for upload and download of APS profiles
        private static string FILTER_STRING_WAV = "OPUS Audio File|*.opus|WAV Audio File|*.wav";
        /// <summary>
        /// Each filter is made of label|pattern pairs in the Windows Forms file-dialog format. The
        /// WAV filter above holds two pairs, so a dialog using it lists OPUS first and WAV second.
        /// </summary>
        private static string FILTER_STRING_AGPS = "Configuration File|*.agps";
        private static string FILTER_STRING_FIRMWARE = "Firmware File|*.bin";
        private static string FILTER_STRING_COUNTFILE = "Countdown File|*.advcount";
        private static string FILTER_STRING_MSP_FIRMWARE = "MSP Firmware|*.txt";
        private static string FILTER_STRING_FTDI_FIRMWARE = "FTDI Template|*.xml";
        private static string FILTER_STRING_XML = "XML|*.xml";
        private static string FILTER_STRING_XPRO = "XPRO|*.xpro";
        private static string FILTER_STRING_CSV = "CSV|*.csv";
        private static string FILTER_STRING_ZIP = "Configuration File|*.zip";

        /// <summary>
        /// Wraps a FileInfo so that anything showing the object through ToString sees only the bare
        /// file name, while FullName still gives the complete path. Constructing the FileInfo does
        /// not require the file to exist, but a null filename throws ArgumentNullException and an
        /// empty one throws ArgumentException.
        /// </summary>
        private class FileInfo_FileName
        {
            public FileInfo file_info;

            public FileInfo_FileName(string filename)
            {
                file_info = new System.IO.FileInfo(filename);
            }

            public override string ToString()
            {
                return file_info.Name;
            }

            public string Name()
            {
                return file_info.Name;
            }
            public string FullName()
            {
                return file_info.FullName;
            }
        }

        /// <summary>
        /// Carries no data. Code can tell it apart from real FileInfo_FileName entries by its type,
        /// and its display text comes only from ToString.
        /// </summary>
        private class NullFile
        {
            public NullFile() { }

            public override string ToString()
            {
                return "No file";
            }
        }

        /// <summary>
        /// A marker entry like NullFile, identified by its type rather than by its text.
        /// </summary>
        private class AddFile
        {
            public AddFile() { }

            public override string ToString()
            {
                return "Add file to list...";
            }
        }

        /// <summary>
        /// A value type, so assigning it copies all four fields. A nested AGC inside a mode struct
        /// can be edited in place only through a variable, not through a copy returned by a
        /// property or a method.
        /// </summary>
        private struct AGC
        {
            public int A;
            public int B;
            public int Min;
            public int Max;
        }

        /// <summary>
        /// Every field defaults to zero when a containing struct is created without initialization.
        /// </summary>
        private struct IR_Settings
        {
            public int offset;
            public int slopeInv;
            public int delay;
            public int sensitivity;
            public int detect1;
            public int detect2;
            public int detect3;
            public int iron;
            public int iroff;
        }

        /// <summary>
        /// Members take the implicit values 0 to 5 in declaration order, so APS_OFF is 0, which is
        /// the default of an unset field. Inserting or reordering members changes the numeric value
        /// of every later member.
        /// </summary>
        private enum APSMODE_TYPE
        {
            APS_OFF,
            APS_MUTCD,
            APS_RRFB,
            APS_BEACON,
            APS_TAC,
            APS_TEST,
        }

        /// <summary>
        /// The fullest mode layout. It is the only mode with separate Walk and FDW message AGC
        /// sets, and it shares irconfig with the TAC and RRFB modes.
        /// </summary>
        private struct S_APS_MUTCD
        {
            public int ExtendedPressTime_ms;
            public int LocatorInterval_ms;
            public int WalkTimeout_ms;
            public int AckRepeatTime_ms;
            public int SyncCall;
            public int Recall;
            public int FreshWalk;
            public int epcf;
            public int epaps;
            public int vto;
            public int agcw;
            public int VibPulseTime_ms;
            public int VIBIntensity_pct;
            public AGC DayLocatorAGC;
            public AGC DayNonLocatorAGC;
            public AGC WalkMsgAGC;
            public AGC FDWMsgAGC;
            public IR_Settings irconfig;
        };

        private struct S_APS_BEACON
        {
            public int ExtendedPressTime_ms;
            public int WalkTimeout_ms;
            public int WalkAudioDelay_ms;
            public int FDWAudioDelay_ms;
            public AGC DayLocatorAGC;
            public AGC DayNonLocatorAGC;
        };

        private struct S_APS_TAC
        {
            public int ExtendedPressTime_ms;
            public int LocatorInterval_ms;
            public int WalkTimeout_ms;
            public int AckRepeatTime_ms;
            public int SyncCall;
            public int FreshWalk;
            public int VibPulseTime_ms;
            public int VIBIntensity_pct;
            public AGC DayLocatorAGC;
            public AGC DayNonLocatorAGC;
            public IR_Settings irconfig;
        };

        private struct S_APS_TEST
        {
            public int ExtendedPressTime_ms;
            public int LocatorInterval_ms;
            public int WalkTimeout_ms;
            public int AckRepeatTime_ms;
            public int FDWAudioDelay_ms;
            public int WalkAudioDelay_ms;
            public int VibPulseTime_ms;
            public int VIBIntensity_pct;
            public AGC DayLocatorAGC;
            public AGC DayNonLocatorAGC;
        };

        /// <summary>
        /// Keeps only the two day AGC sets that every mode struct has.
        /// </summary>
        private struct S_APS_OFF
        {
            public AGC DayLocatorAGC;
            public AGC DayNonLocatorAGC;
        };

        /// <summary>
        /// Like TAC, it has IR settings and SyncCall, but it has no AckRepeatTime_ms. Like BEACON,
        /// it has WalkAudioDelay_ms.
        /// </summary>
        private struct S_APS_RRFB
        {
            public int ExtendedPressTime_ms;
            public int LocatorInterval_ms;
            public int WalkTimeout_ms;
            public int WalkAudioDelay_ms;
            public int SyncCall;
            public int VibPulseTime_ms;
            public int VIBIntensity_pct;
            public AGC DayLocatorAGC;
            public AGC DayNonLocatorAGC;
            public IR_Settings irconfig;
        };

    }
}
