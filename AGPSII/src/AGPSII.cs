using System;
using System.IO;
using System.Globalization;
using System.Linq;
using System.IO.Ports;
namespace AGPSII
{                                             
    /// <summary>
    /// Wraps one USB serial session with the device. Every command is echoed back line by line, so
    /// each exchange reads the echo first, then the reply lines, then the "# &gt; " prompt. Keeping
    /// that order leaves the input buffer lined up for the next command.
    /// </summary>
    public class AGPSII : IDisposable
    {
        #region Private Member Variables
        /// <summary>
        /// Connect() walks these states in a loop until it reaches CONN_GOOD or CONN_ERROR. Only
        /// the code in each case decides the next state; the numbers carry no meaning.
        /// </summary>
        private enum ConnectFSM   //Connection Finite State Machine
        {
            CONN_INIT = 0,                      // Intializes Connection
            CONN_CHECK_RESPONSE = 1,            // Checks Connection Repsonse after initalize from main.
            CONN_GET_SPEED = 2,                 // Gets the speed from secret file that is stored on the unit.  Speed is used to set appropriate Connection speed
            CONN_ENTER_BOOTLOADER = 3,          // Enters Bootloader with reboot command.  If the speed received from GETSPEED state is incorrect it switches to 300 baud, which is bootloader speed.
            CONN_GET_VERSION = 4,               // Increments through bootloader responses, with or without password, till it gets to a good state.
            CONN_ENTER_PASSWORD = 5,            // If the device has a bootloader password, this portion enters the password.
            CONN_CHECK_RESPONSE_BOOTLOADER = 6, // This is an optional portion that checks to see if there is a bootloader response.
            CONN_GOOD = 7,                      // Connects to application firmware and gets application version information.
            CONN_ERROR = 8                      // If there was an error at any part of the process, this state disconnects.
        }
        private enum Status
        {
            OK = 0,
            Error = 1
        }
        /// <summary>
        /// IsAtPrompt_ compares all pending input to this exact text, so a trailing byte or a
        /// changed space makes every prompt check false.
        /// </summary>
        public static string prompt_str = "# > ";
        public SerialPort sp_;
        private string boot_loader_info_;
        private string app_info_;
        private bool is_POAS_;
        #endregion

        #region Constructor
        public AGPSII()
        {
            
        }

        #endregion

        #region Public Methods
        //! Connects to AGPSII
        /// Iterates throught the states in the ConnectFSM enum.
        /// Disconnects if the connection couldn't be made.
        public ConnectStatus Connect(string com_port_name, int baud_rate = 19200, String password = "")
        {
            // Callers get CS_UNKNOWN only if the loop ends without setting a status.
            ConnectStatus cs = ConnectStatus.CS_UNKNOWN;
            ConnectFSM current_state = ConnectFSM.CONN_INIT;
            // Baud rate used once the device reboots into the bootloader.
            int bl_baud_rate = 115200;
            int connect_baud_rate = baud_rate;
            string response = "";
            // Times the waits for the bootloader, which end after the read timeout.
            System.Diagnostics.Stopwatch waited = new System.Diagnostics.Stopwatch();
            //Find COM port.
            try
            {
                // May rewrite com_port_name when it is "auto". A failed search is turned into
                // ArgumentException so callers see a bad-argument error.
                CorrectCOMPortName_(ref com_port_name);
            }
            catch (COMPortSearchException e) { throw new ArgumentException(e.Message); }
            sp_ = new SerialPort(com_port_name, connect_baud_rate, System.IO.Ports.Parity.None, 8, System.IO.Ports.StopBits.One);

            // A 2 s read timeout bounds every ReadLine below. On expiry ReadLine throws
            // TimeoutException, and only WriteLineAndVerify_ catches it, closing the port and
            // throwing InvalidOperationException instead.
            sp_.ReadTimeout = 2000;
            sp_.Handshake = Handshake.XOnXOff;
            // The device ends lines with "\n" alone, so ReadLine splits on that character.
            sp_.NewLine = "\n";
            sp_.Open();
            bool still_connecting = true;
            while (still_connecting)
            {
                switch (current_state)
                {

                    case ConnectFSM.CONN_INIT:
                        current_state = ConnectFSM.CONN_CHECK_RESPONSE;//Make the go ahead
                        // Drops whatever the device sent before this session so the first echo
                        // check is not misaligned.
                        sp_.DiscardInBuffer();
                        break;
                    case ConnectFSM.CONN_CHECK_RESPONSE:
                        if (ConnectionCheck())
                        {
                            current_state = ConnectFSM.CONN_GET_SPEED;
                        }
                        else
                        {
                            current_state = ConnectFSM.CONN_ERROR;
                            cs = ConnectStatus.CS_MAIN_NO_RESPONSE;
                            this.DisconnectNoReboot();
                        }
                        break;
                    case ConnectFSM.CONN_GET_SPEED:
                        // Empties the input so the next ReadLine returns the echo of the cat
                        // command.
                        sp_.DiscardInBuffer();
                        WriteLineAndVerify_("cat usbcom.txt");
                        response = sp_.ReadLine();
                        // Parse speed
                        if (!Int32.TryParse(response, out connect_baud_rate))
                            connect_baud_rate = bl_baud_rate;
                        connect_baud_rate = bl_baud_rate;
                        // Consumes the line that follows the speed value so the prompt check that
                        // comes next sees only "# > ".
                        SkipLine_();
                        IsAtPrompt_();
                        current_state = ConnectFSM.CONN_ENTER_BOOTLOADER;
                        break;
                    case ConnectFSM.CONN_ENTER_BOOTLOADER:
                        WriteLineAndVerify_("reboot");
                        waited.Restart();
                        // Change baud speed if needed
                        if (connect_baud_rate != baud_rate)
                        {
                            sp_.Close();
                            sp_.BaudRate = connect_baud_rate;
                            sp_.Open();
                        }
                        else if (sp_.BytesToRead > 0)
                            SkipLine_();
                        current_state = ConnectFSM.CONN_GET_VERSION;
                        break;
                    // Polls every 50 ms. With no input, or with an empty line, the state stays the
                    // same and the loop tries again until a non-empty line arrives. No input for the
                    // read timeout after the reboot ends the connection with
                    // CS_BOOTLOADER_NO_RESPONSE.
                    case ConnectFSM.CONN_GET_VERSION:
                        System.Threading.Thread.Sleep(50);
                        if (sp_.BytesToRead > 0)
                        {
                            response = sp_.ReadLine();
                            // A banner starting with "Campbell" is taken as the bootloader. Any
                            // other non-empty line ends the connection with
                            // CS_BOOTLOADER_BAD_HEADER.
                            if (response.StartsWith("Campbell"))
                            {
                                current_state = ConnectFSM.CONN_CHECK_RESPONSE_BOOTLOADER;
                                // Keeps the banner from its first 'V' onward, for example
                                // "Campbell ... V2.0" gives "BL: V2.0".
                                boot_loader_info_ = "BL: " + response.Substring(response.IndexOf('V'));
                                // A space is sent after the banner. The line after the next one
                                // decides whether a password is needed.
                                sp_.Write(" ");
                                SkipLine_();
                                response = sp_.ReadLine();
                                //If password is requested.
                                if (response.StartsWith("Enter Password"))
                                {
                                    current_state = ConnectFSM.CONN_ENTER_PASSWORD;
                                    waited.Restart();
                                }
                            }
                            // Bootloader but bad header
                            else if (response != "")
                            {
                                // Disconnect sends "reboot" before closing, so the device leaves
                                // the bootloader.
                                Disconnect();
                                current_state = ConnectFSM.CONN_ERROR;
                                cs = ConnectStatus.CS_BOOTLOADER_BAD_HEADER;
                            }
                        }
                        else if (waited.ElapsedMilliseconds > sp_.ReadTimeout)
                        {
                            current_state = ConnectFSM.CONN_ERROR;
                            cs = ConnectStatus.CS_BOOTLOADER_NO_RESPONSE;
                            Disconnect();
                        }
                        break;
                    case ConnectFSM.CONN_ENTER_PASSWORD:
                        // The password is sent only once the prompt has been read. If the prompt
                        // is not there, the state stays the same and the check runs again on the
                        // next pass, every 50 ms for at most the read timeout. Pending input is
                        // read only when there is some: under Mono ReadExisting waits for input.
                        System.Threading.Thread.Sleep(50);
                        if (sp_.BytesToRead > 0 && IsAtPrompt_())
                        {
                            // The password goes out as it was given, and an empty string sends an
                            // empty line. Only a reply starting with "OK" counts as success.
                            WriteLineAndVerify_(password);
                            response = sp_.ReadLine();
                            if (response.StartsWith("OK"))
                            {
                                current_state = ConnectFSM.CONN_CHECK_RESPONSE_BOOTLOADER;
                                SkipLine_();
                            }
                            else
                            {
                                current_state = ConnectFSM.CONN_ERROR;
                                cs = ConnectStatus.CS_BOOTLOADER_PASSWORD_FAIL;
                                // Closes without rebooting, so the device stays where it is.
                                this.DisconnectNoReboot();
                            }
                        }
                        else if (waited.ElapsedMilliseconds > sp_.ReadTimeout)
                        {
                            current_state = ConnectFSM.CONN_ERROR;
                            cs = ConnectStatus.CS_BOOTLOADER_NO_PROMPT;
                            Disconnect();
                        }
                        break;
                    case ConnectFSM.CONN_CHECK_RESPONSE_BOOTLOADER:
                        System.Threading.Thread.Sleep(50);
                        if (!IsAtPrompt_())
                        {
                            current_state = ConnectFSM.CONN_ERROR;
                            cs = ConnectStatus.CS_BOOTLOADER_NO_PROMPT;
                            Disconnect();
                        }
                        else
                        {
                            current_state = ConnectFSM.CONN_GOOD;
                        }
                        break;
                    // The application info is read here, while the port is still open. SetTime
                    // later depends on it.
                    case ConnectFSM.CONN_GOOD:
                        cs = ConnectStatus.CS_OK;
                        app_info_ = this.GetApplicationInfo();
                        // Decided once here: a station without audio.xml keeps no catalogue. The
                        // rest of the cat reply is read up to the prompt.
                        is_POAS_ = !Check_AUDIOXML();
                        ReadToPrompt_();
                        still_connecting = false;
                        break;
                    case ConnectFSM.CONN_ERROR:
                        still_connecting = false;
                        break;
                    default:
                        current_state = ConnectFSM.CONN_ERROR;
                        cs = ConnectStatus.CS_ERROR_UNKNOWN;
                        break;
                }
            }
            return cs;
        }
        /// <summary>
        /// Opens the port with the same settings as Connect but sends nothing. Success means only
        /// that the port opened, not that the device answered.
        /// </summary>
        public bool Connect_to_FTDI(string com_port_name, int baud_rate = 19200, String password = "")
        {
            bool connect = false;
            int connect_baud_rate = baud_rate;
            //Find COM port.
            try
            {
                CorrectCOMPortName_(ref com_port_name);
            }
            catch (COMPortSearchException e) { throw new ArgumentException(e.Message); }
            sp_ = new SerialPort(com_port_name, connect_baud_rate, System.IO.Ports.Parity.None, 8, System.IO.Ports.StopBits.One);

            sp_.ReadTimeout = 2000;
            sp_.Handshake = Handshake.XOnXOff;
            sp_.NewLine = "\n";
            sp_.Open();

            if (sp_.IsOpen)
            {
                connect = true;
            }
            return connect;
        }
        /// <summary>
        /// Reports memory as present unless both logperm.bin and radiocom.txt answer "File not
        /// found". Throws if the port is closed.
        /// </summary>
        public bool Check_Mem()
        {
            if (!this.sp_.IsOpen)
            {
                throw new System.InvalidOperationException();
            }
            bool mem_found = true;
            //Check for July 11 logperm.bin file & latest radiocom file
            WriteLineAndVerify_("cat logperm.bin");
            // The reply line is read right after the echo. The rest of the last reply is read up
            // to the prompt before returning, so the next command's echo comes first.
            if (sp_.ReadLine().StartsWith("File not found"))
            {
                SkipLine_();
                IsAtPrompt_();
                WriteLineAndVerify_("cat radiocom.txt");
                if (sp_.ReadLine().StartsWith("File not found"))
                {
                        mem_found = false;       
                }

            }
            ReadToPrompt_();
            return mem_found;
        }
        /// <summary>
        /// True unless the first reply line to "cat audio.xml" starts with "File not found".
        /// </summary>
        public bool Check_AUDIOXML()
        {
            if (!this.sp_.IsOpen)
            {
                throw new System.InvalidOperationException();
            }
            bool audioxml = true;
            //Check for audio.xml file on unit 
            WriteLineAndVerify_("cat audio.xml");
            if (sp_.ReadLine().StartsWith("File not found"))
            {
                audioxml = false;
            }
            return audioxml;
        }

        //! Checks connection
        public bool ConnectionCheck()
        {
            // Throws InvalidOperationException when there is no open port, rather than returning
            // false.
            if (!is_connected)
            {
                throw new System.InvalidOperationException();
            }

            // Sends Ctrl+C (0x03). A device that gives no bytes back within 50 ms counts as not
            // responding.
            sp_.Write(((char)3).ToString());
            System.Threading.Thread.Sleep(50);

            if (sp_.BytesToRead > 0)
            {
                SkipLine_();
            }
            else
            {
                return false;
            }

            // Gives the prompt 100 ms to arrive after the first line is dropped. The result is
            // true only if the remaining input is exactly "# > ".
            System.Threading.Thread.Sleep(100);
            return IsAtPrompt_();
        }

        //! Keeps connection alive
        public void KeepAlive()
        {
            if (!is_connected)
            {
                throw new System.InvalidOperationException();
            }

            // Writing a Ctrl+C or 0x03 means move to next command in reset queue
            //   if in reset queue
            sp_.Write(new Byte[] { 3 }, 0, 1);
            // Otherwise it's a do-nothing byte like NULL or SOH
        }

        //! Disconnects from AGPSII
        public void Disconnect()
        {
            // Sends "reboot" before closing, so a device left in the bootloader starts its
            // application again. sp_ becomes null, and is_connected then returns false.
            if (is_connected)
            {
                sp_.Write("reboot\n");
                sp_.Close();
                sp_ = null;
            }
        }

        /// <summary>
        /// Sends "reboot" without closing the port or reading anything, so the reboot output stays
        /// in the input buffer.
        /// </summary>
        public void Reboot()
        {
            if (is_connected)
            {
                sp_.Write("reboot\n");
            }
        }
        /// <summary>
        /// Closes the port and leaves the device in whatever mode it is in.
        /// </summary>
        public void DisconnectNoReboot()
        {
            if (is_connected)
            {
                sp_.Close();
                sp_ = null;
            }
        }

        //! Sends a command and returns whatever the device answered
        public string SendCmd(string cmd)
        {
            if (!is_connected)
            {
                throw new System.InvalidOperationException();
            }
            sp_.DiscardInBuffer();
            WriteLineAndVerify_(cmd);
            System.Threading.Thread.Sleep(200);
            string response = "";
            if (sp_.BytesToRead > 0)
            {
                response = sp_.ReadExisting();
            }
            return response;
        }

        #endregion

        #region IDisposable Members

        /// <summary>
        /// Disposing reboots the device through Disconnect before the port is closed.
        /// </summary>
        public void Dispose()
        {
            this.Disconnect();
        }

        #endregion
        #region Protected Functions
        /// <summary>
        /// True only when a port object exists and is open. It turns false after either Disconnect
        /// variant, or after a write timeout in WriteLineAndVerify_.
        /// </summary>
        public bool is_connected
        {
            get
            {
                if ((sp_ != null) && sp_.IsOpen)
                {
                    return true;
                }
                return false;
            }
        }
        public string BootloaderInfo
        {
            get
            {
                return boot_loader_info_;
            }
        }
        public string ApplicationInfo
        {
            get
            {
                return app_info_;
            }
        }
        //! The firmware's major version: 7 for "... V(G)7.3 B12", 0 when none is found.
        public int MajorVersion
        {
            get
            {
                System.Text.RegularExpressions.Match m = System.Text.RegularExpressions.Regex.Match(app_info_ ?? "", @"V(\([^)]*\))?([0-9]+)");
                return m.Success ? Int32.Parse(m.Groups[2].Value) : 0;
            }
        }
        //! True for a station that keeps no audio.xml catalogue.
        public bool is_POAS
        {
            get
            {
                return is_POAS_;
            }
        }
        #endregion

        #region Private Functions
        //! Writes a line to the serial port and verifies that the read string is the same.
        public bool WriteLineAndVerify_(String line)
        {
            this.sp_.WriteLine(line);
            try { // we dropped a char once, at least don't fail silently
                String read_line = this.sp_.ReadLine();
                if (line != read_line)
                    return false;
            }
            catch (TimeoutException) {
                this.Disconnect();
                throw new System.InvalidOperationException("The station did not echo a command within the read timeout.");
            }
            return true;
        }
        //! Reads a line from the serial port if needed.
        public void SkipLine_()
        {
            // Skips the read when the port is gone, for example after Disconnect, instead of
            // touching a null port.
            if(is_connected)
                this.sp_.ReadLine();
        }

        //! Checks whether the pending input is the prompt.
        public bool IsAtPrompt_()
        {
            return (this.sp_.ReadExisting() == AGPSII.prompt_str);
        } 
        //! Reads whatever is pending up to and including the prompt, for at most the read timeout.
        private void ReadToPrompt_()
        {
            string rest = "";
            System.Diagnostics.Stopwatch sw = System.Diagnostics.Stopwatch.StartNew();
            while (is_connected && !rest.EndsWith(prompt_str) && sw.ElapsedMilliseconds < sp_.ReadTimeout)
            {
                System.Threading.Thread.Sleep(20);
                if (sp_.BytesToRead > 0)
                    rest += sp_.ReadExisting();
            }
        }
        //! Wait for the prompt
        public bool WaitForPrompt()
        {
            if (!is_connected)
            {
                throw new System.InvalidOperationException();
            }
            return true;
        }

        //! Corrects COM port name.  Launches COMPortSearchException if bad port.
        private void CorrectCOMPortName_(ref string cpn)
        {
            if (cpn.ToLower() == "auto")
            {
                FTD2XX_NET.FTDI myFtdiDevice = new FTD2XX_NET.FTDI();
                uint numDevices = 0;
                myFtdiDevice.GetNumberOfDevices(ref numDevices);

                FTD2XX_NET.FTDI.FT_DEVICE_INFO_NODE[] device_info = new FTD2XX_NET.FTDI.FT_DEVICE_INFO_NODE[numDevices];
                myFtdiDevice.GetDeviceList(device_info);
                // The status codes that the FTDI calls return are not checked. A failed lookup is
                // caught only by the pattern test on the resulting name.
                myFtdiDevice.OpenByDescription("AGPSII");
                myFtdiDevice.GetCOMPort(out cpn);
                myFtdiDevice.Close();
                if (! System.Text.RegularExpressions.Regex.Match(cpn, "COM[0-9]+").Success) 
                    throw new COMPortSearchException("Could not auto find COM port");
            }
            else if (! System.Text.RegularExpressions.Regex.Match(cpn, "COM[0-9]+").Success) {
                throw new COMPortSearchException("Serial port name was not valid");
            }
        }

        /// <summary>
        /// Sends "appversion" and returns the first reply line as it stands.
        /// </summary>
        private String GetApplicationInfo()
        {
            // Ensure that we are connected
            if (!is_connected)
            {
                throw new System.InvalidOperationException();
            }
            
            // Write the command then read back what we just wrote
            WriteLineAndVerify_("appversion");
            // If the application version isn't recognized then skip past
            //  the "unrecognized command" string
            String app_info = this.sp_.ReadLine();

            //Moves the rest of the app info to proper line
            SkipLine_();
            //Checks for bootloader prompt
            IsAtPrompt_();

            return app_info;
        }
        public bool CheckPassword ( string pass)
        {
            //This function checks to see it the password is in compliance
            bool good = false;
            // Letters and digits only, with * also allowing the empty string.
            String pass_regexp = "^[0-9a-zA-Z]*$";
            if ((0 >= pass.Length || pass.Length <= 16))
            {
                if (System.Text.RegularExpressions.Regex.IsMatch(pass, pass_regexp))
                    good = true;
            }
            return good;
                
        }
        /// <summary>
        /// Big-endian: {0x01, 0x02} gives 0x0102 = 258. A buffer shorter than 2 bytes, for example
        /// a short read at end of stream, gives 0.
        /// </summary>
        public UInt16 arrayToUint16(byte[] buffer)
        {
            UInt16 temp=0;
            if (buffer.Length >=2)
            { temp = (UInt16)((buffer[0] << 8) | (buffer[1] << 0)); }
            return temp;
       }
        /// <summary>
        /// Big-endian: {0x00, 0x00, 0x01, 0x00} gives 256. A buffer shorter than 4 bytes gives 0.
        /// </summary>
        public UInt32 arrayToUint32(byte[] buffer)
        {
            UInt32 temp = 0;
            if (buffer.Length >= 4)
            {
                temp = (UInt32)(buffer[0] << 24) | (UInt32)(buffer[1] << 16) | (UInt32)(buffer[2] << 8) | (UInt32)(buffer[3] << 0);
            }
            return temp;
        }

        #endregion
        #region Public File Functions
        //! Uses an open stream (s) to load the contents from the AGPSII.
        public delegate void ProgressCallback(int percent);
        /// <summary>
        /// Uploads the stream from its start as uuencoded lines of at most 45 bytes. Each line is
        /// echo-checked, and a zero-length line marks the end. Progress example: 90 of 200 bytes
        /// gives 45.
        /// </summary>
        public void PutFile(string file_name, Stream s, ProgressCallback callback = null)
        {
            if (!is_connected)
            {
                throw new System.InvalidOperationException();
            }
            WriteLineAndVerify_("put " + file_name);

            Byte[] buffer = new Byte[45];
            s.Seek(0, System.IO.SeekOrigin.Begin);
            // An empty stream skips the loop, so Length is never used as a divisor. Only the end
            // line is sent.
            while (s.Position < s.Length)
            {
                int nBytes_read = s.Read(buffer, 0, buffer.Length);
                String line = UUEncoding.EncodeLine(buffer, nBytes_read);

                WriteLineAndVerify_(line);

                if (callback != null)
                    callback((int)(s.Position * 100 / s.Length));
            }
            // EncodeLine with length 0 produces the end-of-data line, whatever is left in the
            // buffer.
            WriteLineAndVerify_(UUEncoding.EncodeLine(buffer, 0));

            SkipLine_();
            IsAtPrompt_();
        }
        //! - similar to put command only creates a text file witha  given location on pc
        public void ConvertFile(string file_path, Stream s, ProgressCallback callback = null)
        {
            StreamWriter sw = new StreamWriter(file_path);

            Byte[] buffer = new Byte[45];
            
            while (s.Position < s.Length)
            {
                int nBytes_read = s.Read(buffer, 0, buffer.Length);
                String line = UUEncoding.EncodeLine(buffer, nBytes_read);

                sw.WriteLine(line);

                if (callback != null)
                    callback((int)(s.Position * 100 / s.Length));
            }
            sw.WriteLine(UUEncoding.EncodeLine(buffer, 0));
            sw.Close();
        }

        //! Given a filename uses a stream (s) to dump the contents of that file from the connected device.  Filesize is used for the progress callback
        public void GetFile(string file_name, Stream s, ProgressCallback callback = null, int filesize = 100)
        {
            if (!is_connected)
            {
                throw new System.InvalidOperationException();
            }
            WriteLineAndVerify_("get " + file_name);

            while (true)
            {
                string line = sp_.ReadLine();
                // Checked before decoding, so a data line that happens to start with "File" would
                // also be treated as not found.
                if (line.StartsWith("File"))
                    throw new FileNotFoundException("Filename: " + file_name);

                Byte[] bytes = UUEncoding.DecodeLine(line);

                if (bytes.Length == 0)
                    break;

                s.Write(bytes, 0, bytes.Length);
                if (callback != null)
                    callback((int)(s.Position * 100 / filesize));
            }
            // Ends the stream with the file, so no stale bytes of a longer earlier copy stay.
            s.SetLength(s.Position);

            // Drops the line after the end marker, then the prompt.
            SkipLine_();
            IsAtPrompt_();
        }

        //! Deletes file 
        public void DeleteFile(String filename)
        {
            if (!is_connected)
            {
                throw new System.InvalidOperationException();
            }

            WriteLineAndVerify_("rm " + filename);
            SkipLine_();
            IsAtPrompt_();
        }

        #endregion

        #region Dangerous Command Functions
        public void MemFormat()
        {
            if (!is_connected)
            {
                throw new System.InvalidOperationException();
            }

            // The reply spans three lines, including the "y" answer shown below, which are all
            // skipped. The 3 s pause lets the format finish before the next command.
            WriteLineAndVerify_("memformat");
            // example response
// Format file system [y]:  y
// < Return: Format done.  > 
            SkipLine_();
            SkipLine_();
            SkipLine_();
            System.Threading.Thread.Sleep(3000);
        }

        #endregion

        #region Misc Command Functions
        /*! 
            wday: 1-7 (MON-SUN)
            day: 1-31 range
            month: 1-12
            yr: depends on firmware
            hrs, mins, secs: Normal hours:minutes:seconds format (14:03:58)
        */
        public void SetTime(DateTime t)
        {
            if (!is_connected)
            {
                throw new System.InvalidOperationException();
            }
            //If firmware version is very old V(G)4.1 Build 0 does not want day of the week so we have to do this different for each!  Backwards compatibility doesn't really exist for firmware.
            if (this.ApplicationInfo.Substring(Math.Max(0, this.ApplicationInfo.IndexOf('V'))) == "V(G)4.1 B0" 
                || this.ApplicationInfo.Substring(Math.Max(0, this.ApplicationInfo.IndexOf('V'))) == "V(M)4.1 B0"
                || this.ApplicationInfo.Substring(Math.Max(0, this.ApplicationInfo.IndexOf('V'))).Contains("V(Wi)"))
            {
                WriteLineAndVerify_(string.Format("date {0} {1} {2} {3} {4} {5}", t.Month, t.Day, t.Year - 2000, t.Hour, t.Minute, t.Second));
            }   //If day is Sunday we have an issue with setting the date it counts from sunday = 0 but the firmware wants 7.  It counts sunday as the last day.
            else if ((int)t.DayOfWeek == 0)
                WriteLineAndVerify_(String.Format("date {0} {1} {2} {3} {4} {5} {6}", t.Month, t.Day, (7), t.Year - 2000, t.Hour, t.Minute, t.Second));
            else
                WriteLineAndVerify_(String.Format("date {0} {1} {2} {3} {4} {5} {6}", t.Month, t.Day, (int)t.DayOfWeek, t.Year - 2000, t.Hour, t.Minute, t.Second));

            SkipLine_();
            IsAtPrompt_();
        }
        //! Gets the current time from the AGPSII
        public DateTime GetTime()
        {
            DateTime d;
            if (!is_connected)
            {
                throw new System.InvalidOperationException();
            }
            CultureInfo en_provider = new CultureInfo("en-US", true);
            WriteLineAndVerify_("date");
            String response = sp_.ReadLine();
            bool parsed = DateTime.TryParse(response, en_provider, DateTimeStyles.AssumeLocal, out d);
            SkipLine_();
            IsAtPrompt_();
            if (!parsed)
                throw new FormatException("The station's date was not understood: " + response);
            return d;

        }

        //! - Configuration

        public void SendConfiguration(Configuration cfg, ProgressCallback callback = null, bool include_location = false)
        {
            if (!is_connected)
            {
                throw new System.InvalidOperationException();
            }
            // The configuration is encoded in memory and rewound so PutFile sends it from byte 0
            // as config.dat.
            MemoryStream stream = new MemoryStream();
            cfg.Encode(stream, include_location);
            stream.Seek(0, System.IO.SeekOrigin.Begin);
            this.PutFile("config.dat", stream, callback);
        }

        //! -Password - Sets Password
        public bool SetPassword(string pass, ProgressCallback callback = null)
        {
            if (!is_connected)
            {
                throw new System.InvalidOperationException();
            }
            bool success = false;
            // The password is checked locally first. A password that is rejected here is never
            // sent, and the method returns false.
            if (this.CheckPassword(pass))// Check to see if the password is in the proper format
            {
                WriteLineAndVerify_("password " + pass);
                System.Threading.Thread.Sleep(50);
                String response = sp_.ReadLine();
                if (response.StartsWith("OK"))
                    success = true;
                SkipLine_();
                IsAtPrompt_();
            }
            return success;
        }
    

        //! - Use baudrate --> Writes baudrate to secret file and the tells the user to reconnect at that baudrate
        public void SetUSBSpeed(int baudrate)
        {
            if (!is_connected)
            {
                throw new System.InvalidOperationException();
            }

            WriteLineAndVerify_("usbspeed " + baudrate.ToString());
            // response
            SkipLine_();
            SkipLine_();
            IsAtPrompt_();
        }

        /// <summary>
        /// A factory image is only uploaded as factory.bin. A normal image is uploaded as
        /// firmware.bin and then flashed, with a 4 s wait before reading the reply.
        /// </summary>
        public void UpdateFirmware(Stream s, ProgressCallback callback = null, bool factory_firmware = false)
        {
            if (factory_firmware)
            { this.PutFile("factory.bin", s, callback); }
            else
            {
                this.PutFile("firmware.bin", s, callback);
                // Actually flash application code
                WriteLineAndVerify_("flashapp firmware.bin");
                System.Threading.Thread.Sleep(4000);
                SkipLine_();
                IsAtPrompt_();
            }
            
        }

        /// <summary>
        /// Does nothing unless factory_firmware is true. Then it uploads boot.bin, reboots, waits 5
        /// s, checks the link, and flashes it with a second 5 s wait.
        /// </summary>
        public void UpdateBoot(Stream s, ProgressCallback callback = null, bool factory_firmware = false)
        {
            if (factory_firmware)
            { 
                this.PutFile("boot.bin", s, callback);                
            
                // Actually flash application code
                this.Reboot();
                System.Threading.Thread.Sleep(5000);
                // Its result is not checked, so the flash command goes out even if the device has
                // not answered yet.
                this.ConnectionCheck();
                WriteLineAndVerify_("flashboot boot.bin");
                System.Threading.Thread.Sleep(5000);
                SkipLine_();
                IsAtPrompt_();
            }

        }

        /// <summary>
        /// Sends "password" and expects two reply lines and then the prompt. Without the prompt it
        /// returns false before anything is flashed.
        /// </summary>
        public bool FactoryFirmware(ProgressCallback callback = null)
        {
            bool worked = false;
            WriteLineAndVerify_("password");
            SkipLine_();
            SkipLine_();
            if (!IsAtPrompt_())
            {
                return false;
            }
            WriteLineAndVerify_("flashapp factory.bin");
            System.Threading.Thread.Sleep(50);
            //Checks to see if Factory Firmware is on the unit
            if (sp_.BytesToRead > 0)                    //Read line looking for the file not being found
            {
                string temp = sp_.ReadLine();
                if (temp.StartsWith("File not found"))   //When Factory firmare is not found, the unit is giving an error due to the next portion
                {
                    SkipLine_();
                }
                else
                {
                    System.Threading.Thread.Sleep(4000);    //Sleeping after command is vital so the unit doesn't go in a "bad state"
                    worked = true;
                }    
            }
            else
            {
                System.Threading.Thread.Sleep(4000);    //Sleeping after command is vital so the unit doesn't go in a "bad state"
                worked = true;
            }
            IsAtPrompt_();
            return worked;
        }

        /// <summary>
        /// Tries "hprof" first. A reply starting with "Command" means the firmware does not know
        /// it, so the hprof.txt file is read instead. hardware_profile is changed only when a value
        /// is found.
        /// </summary>
        public bool HardwareProfile(ref string hardware_profile, ProgressCallback callback = null)
        {
            bool found = false;
            //grab hardware profile
            WriteLineAndVerify_("hprof");
            string temp = sp_.ReadLine();
            SkipLine_();
            //command worked
            if (!temp.StartsWith("Command"))
            {
                found = true;
                hardware_profile = temp;
            }
            //command was unrecognized, we are in old firmware
            else
            {
                WriteLineAndVerify_("cat hprof.txt");
                temp = sp_.ReadLine();
                SkipLine_();
                //file was there
                if (!temp.StartsWith("File"))
                {
                    found = true;
                    hardware_profile = temp;
                }
            }
            IsAtPrompt_();
            return found;
        }

        //! - Message - Sends audio file path to file and then plays that over speakers
        public void PlayMessage(string filename)
        {
            if (!is_connected)
            {
                throw new System.InvalidOperationException();
            }
            WriteLineAndVerify_("play " + filename);
            SkipLine_();
            // can't hang forever on this command
            //   wait either for 15 sec or until data is present
            System.Diagnostics.Stopwatch sw = new System.Diagnostics.Stopwatch();
            sw.Start();
            if (sp_ != null)
            {
                // The loop spins without sleeping until the time runs out or data arrives.
                do { } while (sw.ElapsedMilliseconds < 15000 && sp_.BytesToRead == 0);
                SkipLine_();
                IsAtPrompt_();
            }
        }// Use for the old version before it was updated to 3 arguments.
        /// <summary>
        /// Waits for the end of playback only when the first reply starts with "OK". Any other
        /// reply returns false after the prompt check.
        /// </summary>
        public bool PlayMessage(string filename, int volume)
        {
            bool worked = false;
            if (!is_connected)
            {
                throw new System.InvalidOperationException();
            }
            WriteLineAndVerify_("play " + filename + " " + volume.ToString());
            SkipLine_();
            // can't hang forever on this command
            //   wait either for 15 sec or until data is present
            System.Diagnostics.Stopwatch sw = new System.Diagnostics.Stopwatch();
            sw.Start();
            if (sp_ != null)
            {
                string temp = sp_.ReadLine();
                if (temp.StartsWith("OK"))
                {
                    worked = true;
                    do { } while (sw.ElapsedMilliseconds < 15000 && sp_.BytesToRead == 0);
                    SkipLine_();
                }
                IsAtPrompt_();
            }
            return worked;
        }//This version goes with firmware 1.17 and takes a float input for volume rather than int
        public bool PlayMessage(string filename, float volume)
        {
            bool worked = false;
            if (!is_connected)
            {
                throw new System.InvalidOperationException();
            }
            // The float is formatted with the invariant culture, so the decimal separator is always
            // a point, whatever the machine's settings.
            WriteLineAndVerify_("play " + filename + " " + volume.ToString(CultureInfo.InvariantCulture));
            SkipLine_();
            // can't hang forever on this command
            //   wait either for 15 sec or until data is present
            System.Diagnostics.Stopwatch sw = new System.Diagnostics.Stopwatch();
            sw.Start();
            if (sp_ != null)
            {
                string temp = sp_.ReadLine();
                if (temp.StartsWith("OK"))
                {
                    worked = true;
                    do { } while (sw.ElapsedMilliseconds < 15000 && sp_.BytesToRead == 0);
                    SkipLine_();
                }
                IsAtPrompt_();
            }
            return worked;

        }
        //! Tells the station to read the named audio catalogue and returns its reply line.
        public string Parsexml(string file)
        {
            if (!is_connected)
            {
                throw new System.InvalidOperationException();
            }
            WriteLineAndVerify_("parsexml " + file);
            string response = sp_.ReadLine();
            SkipLine_();
            IsAtPrompt_();
            return response;
        }
        //! - Returns the agc value of the built in microphone for sensitivity checks
        public string ReadMic()
        {
            if (!is_connected)
            {
                throw new System.InvalidOperationException();
            }
            WriteLineAndVerify_("agc");
            string agc = sp_.ReadLine();
            SkipLine_();
            IsAtPrompt_();
            return agc;
        }
        //This function activates the vibration motor on the AGPSII
        public void TestVib()
        {
            if (!is_connected)
            {
                throw new System.InvalidOperationException();
            }
            // Waits 1 s while the motor runs before reading the reply.
            WriteLineAndVerify_("vib");
            System.Threading.Thread.Sleep(1000);
            SkipLine_();
            IsAtPrompt_();
        }
        //! - Test memory communication to and from the AGPSII
        public bool TestMemory()
        {
            bool test_passed = false;
            if (!is_connected)
            {
                throw new System.InvalidOperationException();
            }
            sp_.DiscardInBuffer();
            MemoryStream ms1 = new MemoryStream();
            StreamWriter sw = new StreamWriter(ms1);
            MemoryStream ms2 = new MemoryStream();
            StreamReader sr = new StreamReader(ms2);

            //Create file to be sent
            const string file_name = @"test.txt";
            const string test_string = @"This is a memory test.";

            sw.Write(test_string);
            sw.Flush();
            ms1.Position = 0;
            ///Send file to AGPSII
            PutFile(file_name, ms1);
            // Short pause between the upload and the download of the same file.
            System.Threading.Thread.Sleep(50);
            //Read file off of AGPSII
            GetFile(file_name, ms2);
            //Delete file off of AGPSII
            DeleteFile(file_name);
            // The download left ms2 at its end, so it is rewound before reading.
            ms2.Position = 0;
            //Compare
            if (sr.ReadToEnd().Equals(test_string))
            {
                test_passed = true;
            }
            return test_passed;
        }

        /// <summary>
        /// Turns a downloaded binary log into CSV. The 12-byte header is six little-endian UInt16
        /// values read by BinaryReader: type, first-entry offset, an ignored word, entry count,
        /// another ignored word and the start index. Entry fields are big-endian and go through
        /// arrayToUint16/32.
        /// </summary>
        public void DecodeLog_(Stream in_s, StreamWriter sw_)
        {
            #region Check
            if (in_s == null)
            {
                throw new ArgumentNullException("in_s");
            }
            if (sw_ == null)
            {
                throw new ArgumentNullException("sw_");
            }
            #endregion

            #region Constants
            const string header_perm = "Reboots,Conflicts,PPBPresses,SyncCalls,ServicedCalls,ShortPress,ExtendedPress,UpTimeHours,I2C,AudioAmp,SensorCalls,ExtsensorCalls";
            const string header_other = "Date,Hour,Reboots,Conflicts/hr,PPBPresses/hr,SyncCalls/hr,ServicedCalls/hr";
            const string header_daily = "Date,Hour,Reboots,Conflicts,PPBPresses,SyncCalls,ServicedCalls";
            const string header_sensor = "Date,Hour,AvgAmbValue/hr,AvgDutyCycle/hr,SensorCalls/hr";
            /// Various Byte Sizes
            const uint perm_stats = 56;
            // An hourly or daily entry is 15 bytes: hour, day and month (1 byte each) plus six
            // 2-byte values (year and five counts).
            const uint log_size = 15;
            // A sensor entry is 11 bytes: hour, day and month plus four 2-byte values.
            const uint sensor_log_size = 11;
            uint entry_size = 0;

            LogFileType log_type;
            #endregion

            // Set ins to the stream that contains the dumped file from get logperm
            BinaryReader in_br = new BinaryReader(in_s);
            int in_size = (int)in_br.BaseStream.Length;
            #region Check
            // 12 is the header size. A shorter stream cannot hold the six header words.
            if (in_size < 12)
            {
                throw new ArgumentException("Stream was too short for a Log File");
            }
            #endregion

            uint current_log_offset = 0;    // Total offset for current log
            UInt16 entry_num;

            //Get beginning logentry address (log header)
            in_br.BaseStream.Seek(0, SeekOrigin.Begin);
            log_type = (LogFileType)in_br.ReadUInt16();
            UInt16 entry_offset = in_br.ReadUInt16();
            in_br.ReadUInt16(); //temporary incase other versions of logs don't have log offset 0
            UInt16 num_log_entries = in_br.ReadUInt16();
            in_br.ReadUInt16(); //read in chnum
            // Index of the oldest entry in the ring. The decoders start reading there and wrap
            // around.
            uint start_log_num = in_br.ReadUInt16();

            //Decode logs 
            switch (log_type)
            {
                //Performance log
                case LogFileType.LOG_TYPE_PERMANENT: // 0xAA
                    {
                        // Permanent entries follow the header back to back from byte 12, with no
                        // seek. Each one is twelve 4-byte counters, 48 bytes read.
                        sw_.WriteLine(header_perm);//write out header
                        entry_size = perm_stats;
                        start_log_num = 0;
                        entry_num = 0;
                        while (entry_num < num_log_entries)
                        {
                            byte[] data2 = in_br.ReadBytes(4);
                            uint reboot_count = arrayToUint32(data2);
                            data2 = in_br.ReadBytes(4);
                            uint conflict_count = arrayToUint32(data2);
                            data2 = in_br.ReadBytes(4);
                            uint ppbpress_count = arrayToUint32(data2);
                            data2 = in_br.ReadBytes(4);
                            uint sync_count = arrayToUint32(data2);
                            data2 = in_br.ReadBytes(4);
                            uint service_count = arrayToUint32(data2);
                            data2 = in_br.ReadBytes(4);
                            uint short_button_press_count = arrayToUint32(data2);
                            data2 = in_br.ReadBytes(4);
                            uint extended_button_press_count = arrayToUint32(data2);
                            data2 = in_br.ReadBytes(4);
                            uint uptime_count = arrayToUint32(data2);
                            data2 = in_br.ReadBytes(4);
                            uint i2c_error_count = arrayToUint32(data2);
                            data2 = in_br.ReadBytes(4);
                            uint audio_amp_count = arrayToUint32(data2);
                            data2 = in_br.ReadBytes(4);
                            uint sensor_count = arrayToUint32(data2);
                            data2 = in_br.ReadBytes(4);
                            uint extsensor_count = arrayToUint32(data2);
                            string perm = reboot_count.ToString() + "," + conflict_count.ToString() + "," + ppbpress_count.ToString() + ",";
                            perm += sync_count.ToString() + "," + service_count.ToString() + "," + short_button_press_count.ToString() + ",";
                            perm += extended_button_press_count.ToString() + "," + uptime_count.ToString() + "," + i2c_error_count.ToString() + ",";
                            perm += audio_amp_count.ToString() + "," + sensor_count.ToString() + "," + extsensor_count.ToString();
                            sw_.WriteLine(perm);
                            entry_num++;
                        }
                        break;
                    }
                case LogFileType.LOG_TYPE_HOURLY: // 0xBB
                    {
                        sw_.WriteLine(header_other);
                        entry_size = log_size;
                        entry_num = 0;
                        while (entry_num < num_log_entries)
                        {
                            // For example, entry_offset 12, start 3 and size 15 give byte 12 + 45
                            // = 57.
                            current_log_offset = entry_offset + start_log_num * entry_size;
                            in_br.BaseStream.Seek(current_log_offset, SeekOrigin.Begin);
                            // continue reading into ODS
                            byte[] data1;
                            byte file_hours, file_day, file_month;
                            UInt16 file_year;

                            // The date and time are always present
                            file_hours = in_br.ReadByte();// read hours
                            file_day = in_br.ReadByte();// read day
                            file_month = in_br.ReadByte();// read month
                            data1 = in_br.ReadBytes(2);// read year
                            file_year = arrayToUint16(data1);
                            data1 = in_br.ReadBytes(2);// read reboot count
                            uint reboot_count = arrayToUint16(data1);
                            data1 = in_br.ReadBytes(2);// read conflict count
                            uint conflict_count = arrayToUint16(data1);
                            data1 = in_br.ReadBytes(2);// read ppb press count
                            uint ppbpress_count = arrayToUint16(data1);
                            data1 = in_br.ReadBytes(2);// read sync count
                            uint sync_count = arrayToUint16(data1);
                            data1 = in_br.ReadBytes(2);// read serviced count
                            uint service_count = arrayToUint16(data1);
                            #region Checks
                            // A day, month or year of zero marks an unwritten slot, so no row is
                            // written for it. The ring position still advances.
                            if ((file_day != 0) && (file_month != 0) && (file_year != 0))
                            {
                                string hour = file_month.ToString() + "/" + file_day.ToString() + "/" + file_year.ToString() + "," + file_hours.ToString() + ",";
                                hour += reboot_count.ToString() + "," + conflict_count.ToString() + "," + ppbpress_count.ToString() + "," + sync_count.ToString() + "," + service_count.ToString();
                                sw_.WriteLine(hour);
                            }
                            #endregion
                            // Wraps after the last slot. With 24 entries and start 20, the order
                            // is 20 to 23, then 0 to 19, so each slot is read once.
                            if (start_log_num < num_log_entries - 1)
                            {
                                // Advance to next log number (or rollover)
                                start_log_num++;
                            }
                            else
                            {
                                // Rollover
                                start_log_num = 0;
                            }
                            entry_num++;
                        }
                        break;
                    }
                case LogFileType.LOG_TYPE_DAILY: // 0xCC
                    {
                        sw_.WriteLine(header_daily);
                        entry_size = log_size;
                        entry_num = 0;
                        while (entry_num < num_log_entries)
                        {
                            // Same layout and wrap-around as the hourly log. Only the header text
                            // differs.
                            current_log_offset = entry_offset + start_log_num * entry_size;
                            in_br.BaseStream.Seek(current_log_offset, SeekOrigin.Begin);
                            // continue reading into ODS
                            byte[] data1;
                            byte file_hours, file_day, file_month;
                            UInt16 file_year;

                            // The date and time are always present
                            file_hours = in_br.ReadByte();// read hours
                            file_day = in_br.ReadByte();// read day
                            file_month = in_br.ReadByte();// read month
                            data1 = in_br.ReadBytes(2);// read year
                            file_year = arrayToUint16(data1);
                            data1 = in_br.ReadBytes(2);// read reboot count
                            uint reboot_count = arrayToUint16(data1);
                            data1 = in_br.ReadBytes(2);// read conflict count
                            uint conflict_count = arrayToUint16(data1);
                            data1 = in_br.ReadBytes(2);// read ppb press count
                            uint ppbpress_count = arrayToUint16(data1);
                            data1 = in_br.ReadBytes(2);// read sync count
                            uint sync_count = arrayToUint16(data1);
                            data1 = in_br.ReadBytes(2);// read serviced count
                            uint service_count = arrayToUint16(data1);
                            #region Checks
                            if ((file_day != 0) && (file_month != 0) && (file_year != 0))
                            {
                                string day = file_month.ToString() + "/" + file_day.ToString() + "/" + file_year.ToString() + "," + file_hours.ToString() + ",";
                                day += reboot_count.ToString() + "," + conflict_count.ToString() + "," + ppbpress_count.ToString() + "," + sync_count.ToString() + "," + service_count.ToString();
                                sw_.WriteLine(day);
                            }
                            #endregion

                            if (start_log_num < num_log_entries - 1)
                            {
                                // Advance to next log number (or rollover)
                                start_log_num++;
                            }
                            else
                            {
                                // Rollover
                                start_log_num = 0;
                            }
                            entry_num++;
                        }
                        break;
                    }
                case LogFileType.LOG_TYPE_SENSOR: // 0xEE
                    {
                        sw_.WriteLine(header_sensor);//write out header
                        entry_size = sensor_log_size;
                        entry_num = 0;
                        while (entry_num < num_log_entries)
                        {
                            // Same ring walk as the hourly log with 11-byte entries. For example,
                            // offset 12 and start 2 give byte 34.
                            current_log_offset = entry_offset + start_log_num * entry_size;
                            in_br.BaseStream.Seek(current_log_offset, SeekOrigin.Begin);
                            // Log record entry, continue reading into ODS
                            byte[] data1;
                            byte file_hours, file_day, file_month;
                            UInt16 file_year;

                            // The date and time are always present
                            file_hours = in_br.ReadByte();// read hours
                            file_day = in_br.ReadByte();// read day
                            file_month = in_br.ReadByte();// read month
                            data1 = in_br.ReadBytes(2);// read year
                            file_year = arrayToUint16(data1);
                            data1 = in_br.ReadBytes(2);// read average ambient value
                            uint avg_amb_value = arrayToUint16(data1);
                            data1 = in_br.ReadBytes(2);// read average duty cycle
                            uint avg_duty_cycle = arrayToUint16(data1);
                            data1 = in_br.ReadBytes(2);// read sensor calls
                            uint sensor_calls = arrayToUint16(data1);
                            #region Checks
                            if ((file_day != 0) && (file_month != 0) && (file_year != 0))
                            {
                                string sensor = file_month.ToString() + "/" + file_day.ToString() + "/" + file_year.ToString() + "," + file_hours.ToString() + ",";
                                sensor += avg_amb_value.ToString() + "," + avg_duty_cycle.ToString() + "," + sensor_calls.ToString();
                                sw_.WriteLine(sensor);
                            }
                            #endregion
                            if (start_log_num < num_log_entries - 1)
                            {
                                // Advance to next log number (or rollover)
                                start_log_num++;
                            }
                            else
                            {
                                // Rollover
                                start_log_num = 0;
                            }
                            entry_num++;

                        }
                        break;
                    }
                case LogFileType.LOG_TYPE_WEEKLY: // 0xFF
                case LogFileType.LOG_TYPE_MONTHLY: // 0x10
                case LogFileType.LOG_TYPE_YEARLY: // 0x11
                // These types and unknown types return without writing anything, not even a
                // header.
                default:
                    {
                        return;
                    }
            }
        }
        #endregion
    }
}
