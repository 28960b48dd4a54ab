// Stand-in for FTDI's managed D2XX driver wrapper (FTD2XX_NET). No FTDI chip or driver exists
// here: every link named COM<n> in the working directory (a station stand-in's serial line)
// counts as one FTDI device. Its stored EEPROM data is the file COM<n>.eeprom beside the link,
// lines of Name=Value (Manufacturer, Description, SerialNumber); without it the device is
// described "AGPSII".
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace FTD2XX_NET
{
    public class FTDI
    {
        public enum FT_STATUS
        {
            FT_OK = 0,
            FT_DEVICE_NOT_FOUND,
            FT_DEVICE_NOT_OPENED,
            FT_INVALID_ARGS
        }

        public class FT_DEVICE_INFO_NODE
        {
            public string SerialNumber;
            public string Description;
        }

        public class FT232R_EEPROM_STRUCTURE
        {
            public string Manufacturer;
            public string Description;
            public string SerialNumber;
        }

        private string port_;

        //! The COM<n> links in the working directory, in name order.
        private static string[] Ports_()
        {
            return Directory.GetFiles(".", "COM*")
                .Select(Path.GetFileName)
                .Where(n => Regex.IsMatch(n, "^COM[0-9]+$"))
                .OrderBy(n => n).ToArray();
        }

        //! The stored EEPROM values of a port, with the defaults for missing ones.
        private static Dictionary<string, string> Eeprom_(string port)
        {
            Dictionary<string, string> values = new Dictionary<string, string>();
            values["Manufacturer"] = "FTDI";
            values["Description"] = "AGPSII";
            values["SerialNumber"] = "FT" + port.Substring(3).PadLeft(6, '0');
            string file = port + ".eeprom";
            if (File.Exists(file))
                foreach (string line in File.ReadAllLines(file))
                {
                    int eq = line.IndexOf('=');
                    if (eq > 0)
                        values[line.Substring(0, eq).Trim()] = line.Substring(eq + 1).Trim();
                }
            return values;
        }

        public FT_STATUS GetNumberOfDevices(ref uint devcount)
        {
            devcount = (uint)Ports_().Length;
            return FT_STATUS.FT_OK;
        }

        public FT_STATUS GetDeviceList(FT_DEVICE_INFO_NODE[] devicelist)
        {
            string[] ports = Ports_();
            if (devicelist.Length < ports.Length)
                return FT_STATUS.FT_INVALID_ARGS;
            for (int i = 0; i < ports.Length; i++)
            {
                Dictionary<string, string> e = Eeprom_(ports[i]);
                devicelist[i] = new FT_DEVICE_INFO_NODE { Description = e["Description"], SerialNumber = e["SerialNumber"] };
            }
            return FT_STATUS.FT_OK;
        }

        public FT_STATUS OpenByDescription(string description)
        {
            port_ = Ports_().FirstOrDefault(p => Eeprom_(p)["Description"] == description);
            return port_ == null ? FT_STATUS.FT_DEVICE_NOT_FOUND : FT_STATUS.FT_OK;
        }

        public FT_STATUS OpenByIndex(uint index)
        {
            string[] ports = Ports_();
            port_ = index < ports.Length ? ports[index] : null;
            return port_ == null ? FT_STATUS.FT_DEVICE_NOT_FOUND : FT_STATUS.FT_OK;
        }

        public FT_STATUS ReadFT232REEPROM(FT232R_EEPROM_STRUCTURE ee)
        {
            if (port_ == null)
                return FT_STATUS.FT_DEVICE_NOT_OPENED;
            Dictionary<string, string> e = Eeprom_(port_);
            ee.Manufacturer = e["Manufacturer"];
            ee.Description = e["Description"];
            ee.SerialNumber = e["SerialNumber"];
            return FT_STATUS.FT_OK;
        }

        public FT_STATUS WriteFT232REEPROM(FT232R_EEPROM_STRUCTURE ee)
        {
            if (port_ == null)
                return FT_STATUS.FT_DEVICE_NOT_OPENED;
            File.WriteAllLines(port_ + ".eeprom", new[] { "Manufacturer=" + ee.Manufacturer, "Description=" + ee.Description, "SerialNumber=" + ee.SerialNumber });
            return FT_STATUS.FT_OK;
        }

        //! The device leaves the bus and comes back, which ends the open handle.
        public FT_STATUS CyclePort()
        {
            if (port_ == null)
                return FT_STATUS.FT_DEVICE_NOT_OPENED;
            port_ = null;
            return FT_STATUS.FT_OK;
        }

        //! The open device's port name, or "" when none is open.
        public FT_STATUS GetCOMPort(out string ComPortName)
        {
            ComPortName = port_ ?? "";
            return port_ == null ? FT_STATUS.FT_DEVICE_NOT_OPENED : FT_STATUS.FT_OK;
        }

        public FT_STATUS Close()
        {
            port_ = null;
            return FT_STATUS.FT_OK;
        }
    }
}
