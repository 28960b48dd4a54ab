using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Xml;
using FTD2XX_NET;

namespace AGPSIIProgram
{
    /// <summary>
    /// The chip programmers of the Program tab. The FTDI chip is reached through the D2XX driver;
    /// the ST, MSP and XBee chips through their command-line programmers, found in folders of the
    /// working directory. Each call appends what the programmer reported to output.
    /// </summary>
    public class Program
    {
        private static string ST_LINK = Path.Combine("ST-LINK", "ST-LINK_CLI.exe");
        private static string MSP_FLASHER = Path.Combine("MSP430Flasher", "MSP430Flasher.exe");
        private static string XBEE_LOADER = Path.Combine("XBee", "XBeeLoader.exe");
        private const string ST_FLASH_START = "0x08000000";
        // The FTDI descriptions a chip is programmed with for a station and for an XBee adapter.
        private const string FTDI_DESCRIPTION_STATION = "AGPSII";
        private const string FTDI_DESCRIPTION_XBEE = "XBee Adapter";

        /// <summary>
        /// Runs a programmer and returns its exit code. One that cannot be started throws an
        /// InvalidOperationException, or when check is set gives -1.
        /// </summary>
        private static int run_(string tool, string arguments, ref string output, bool check = false)
        {
            Process p;
            try
            {
                p = Process.Start(new ProcessStartInfo(tool, arguments)
                {
                    RedirectStandardError = true,
                    RedirectStandardOutput = true,
                    UseShellExecute = false,
                    CreateNoWindow = true
                });
            }
            catch (Win32Exception ex)
            {
                string message = tool + " could not be started: " + ex.Message;
                if (!check)
                    throw new InvalidOperationException(message);
                output += message + "\r\n";
                return -1;
            }
            output += (p.StandardOutput.ReadToEnd() + p.StandardError.ReadToEnd()).Replace("\n", "\r\n");
            p.WaitForExit();
            return p.ExitCode;
        }

        //! Lists the FTDI chips with their description, serial number and COM port.
        private static FTDI.FT_DEVICE_INFO_NODE[] ftdi_find_(ref string output)
        {
            FTDI ftdi = new FTDI();
            uint count = 0;
            ftdi.GetNumberOfDevices(ref count);
            FTDI.FT_DEVICE_INFO_NODE[] devices = new FTDI.FT_DEVICE_INFO_NODE[count];
            ftdi.GetDeviceList(devices);
            for (uint i = 0; i < count; i++)
            {
                string port;
                ftdi.OpenByIndex(i);
                ftdi.GetCOMPort(out port);
                ftdi.Close();
                output += "FTDI device " + i + ": " + devices[i].Description + ", serial number " + devices[i].SerialNumber + ", " + port + "\r\n";
            }
            if (count == 0)
                output += "No FTDI device found\r\n";
            return devices;
        }

        public int ftdi_check_for_chip(ref string output)
        {
            return ftdi_find_(ref output).Length > 0 ? 0 : 1;
        }

        /// <summary>
        /// -1 for a chip programmed for a station, -2 for an XBee adapter, 0 for any other chip
        /// and 1 for none.
        /// </summary>
        public int ftdi_check_for_programmed_chip(ref string output)
        {
            FTDI.FT_DEVICE_INFO_NODE[] devices = ftdi_find_(ref output);
            if (devices.Length == 0)
                return 1;
            if (devices[0].Description == FTDI_DESCRIPTION_STATION)
                return -1;
            return devices[0].Description == FTDI_DESCRIPTION_XBEE ? -2 : 0;
        }

        /// <summary>
        /// Writes the manufacturer and description of an FT_Prog style template into the first
        /// chip's EEPROM; the chip keeps its serial number. Returns the driver's status.
        /// </summary>
        public int ftdi_program(string file, ref string output)
        {
            XmlDocument template = new XmlDocument();
            // Read as text: Load takes the name as a URI, and Mono turns its backslashes into slashes.
            template.LoadXml(File.ReadAllText(file));
            FTDI ftdi = new FTDI();
            FTDI.FT232R_EEPROM_STRUCTURE eeprom = new FTDI.FT232R_EEPROM_STRUCTURE();
            FTDI.FT_STATUS status = ftdi.OpenByIndex(0);
            if (status == FTDI.FT_STATUS.FT_OK)
                status = ftdi.ReadFT232REEPROM(eeprom);
            if (status == FTDI.FT_STATUS.FT_OK)
            {
                eeprom.Manufacturer = template.SelectSingleNode("//USB_String_Descriptors/Manufacturer").InnerText;
                eeprom.Description = template.SelectSingleNode("//USB_String_Descriptors/Product_Description").InnerText;
                status = ftdi.WriteFT232REEPROM(eeprom);
            }
            ftdi.Close();
            output += "FTDI EEPROM: " + eeprom.Manufacturer + ", " + eeprom.Description + ", serial number " + eeprom.SerialNumber + ": " + status + "\r\n";
            return (int)status;
        }

        public int ftdi_cycle(ref string output)
        {
            FTDI ftdi = new FTDI();
            FTDI.FT_STATUS status = ftdi.OpenByIndex(0);
            if (status == FTDI.FT_STATUS.FT_OK)
                status = ftdi.CyclePort();
            ftdi.Close();
            output += "FTDI cycle port: " + status + "\r\n";
            return (int)status;
        }

        public int st_check_for_programmer(ref string output)
        {
            return run_(ST_LINK, "-List", ref output, true);
        }

        public int st_check_for_chip(ref string output)
        {
            return run_(ST_LINK, "-c SWD", ref output, true);
        }

        //! Erases the whole flash, then writes the bootloader at its start.
        public int st_program_bootloader(string file, ref string output)
        {
            return run_(ST_LINK, "-c SWD -ME -P \"" + file + "\" " + ST_FLASH_START + " -V -Rst", ref output);
        }

        //! Writes the application behind the board's bootloader.
        public int st_program_application(string file, ref string output, string board)
        {
            string address = board == "Guardian" ? "0x08004000" : "0x08008000";
            return run_(ST_LINK, "-c SWD -P \"" + file + "\" " + address + " -V -Rst", ref output);
        }

        public int st_reset(ref string output)
        {
            return run_(ST_LINK, "-c SWD -Rst", ref output);
        }

        //! 0 for FET and chip found, 16 for no chip, -1 for no flasher.
        public int msp_check_for_chip(ref string output)
        {
            return run_(MSP_FLASHER, "", ref output, true);
        }

        public int msp_program_application(string file, ref string output)
        {
            return run_(MSP_FLASHER, "-w \"" + file + "\" -v -z [RESET]", ref output);
        }

        public int msp_reset(ref string output)
        {
            return run_(MSP_FLASHER, "-z [RESET]", ref output);
        }

        public int xbee_check_for_chip(string port, int speed)
        {
            string output = "";
            return run_(XBEE_LOADER, "-p \"" + port + "\" -b " + speed, ref output, true);
        }

        public int xbee_program_application(string file, string port, int speed, ref string output)
        {
            return run_(XBEE_LOADER, "-p \"" + port + "\" -b " + speed + " -l \"" + file + "\"", ref output);
        }
    }
}
