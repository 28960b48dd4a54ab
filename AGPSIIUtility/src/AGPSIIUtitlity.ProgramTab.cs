/*
 * This is the programming tab of the utility form. Choosing a board in either of two mirrored list
 * boxes sets a PCB picture and ticks the parts that board needs. It also looks for the FTDI, MSP
 * or XBee, ST application and ST bootloader files in folders under the application's base
 * directory and stores their full paths in the *_full_name_ fields. The program buttons later read
 * those fields and pass the files to prog_, which does the device work and returns an int status
 * plus text for textBoxProgramOutput. A board must be chosen before programming, or the path
 * fields are empty.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using Microsoft.Win32;

namespace AGPSIIUtility
{
    public partial class AGPSIIUtitlity : Form
    {
        /// <summary>
        /// The chip check returns a status code: -1 means programmed as a Guardian/Mini/Beacon, -2
        /// means programmed as an XBee adapter, and 0 means found but not programmed. Any other
        /// value, positive or below -2, is reported as no device found.
        /// </summary>
        private void buttonCheckFTDIProgrammer_Click(object sender, EventArgs e)
        {
            string output = "";
            string message = "";

            int result = check_for_programmed_ftdi(ref output);
            // The device log is appended before the message box opens, so it is already visible
            // while the dialog waits.
            textBoxProgramOutput.AppendText(output);
            if ((result == -1))
            {
                message += "FTDI Device Found\nFTDI programmed as a Guardian/Mini/Beacon\n";
            }
            else if ((result == -2))
            {
                message += "FTDI Device Found\nFTDI programmed as an XBee Adapter\n";
            }
            else if ((result == 0))
            {
                message += "FTDI Device Found\nFTDI NOT programmed correctly!\n";
            }
            else
            {
                message += "FTDI Device NOT Found\n";
            }

            MessageBox.Show(message);
        }

        /// <summary>
        /// Only a return of 0 from ftdi_check_for_chip counts as a chip being present; every other
        /// code gives false.
        /// </summary>
        private bool check_for_ftdi(ref string output)
        {
            bool found = false;
            if (prog_.ftdi_check_for_chip(ref output) == 0)
                found = true;

            return found;
        }

        /// <summary>
        /// Returns prog_'s code unchanged; buttonCheckFTDIProgrammer_Click interprets it.
        /// </summary>
        private int check_for_programmed_ftdi(ref string output)
        {
            return prog_.ftdi_check_for_programmed_chip(ref output);
        }

        private void buttonProgFTDIFirmware_Click(object sender, EventArgs e)
        {
            // The "ftdi_prog" counter is raised on every press, even when programming stops early
            // for lack of a file or chip; "ftdi_fail" counts the presses that end with a nonzero
            // result.
            log_data_["ftdi_prog"]++;

            toolStripStatusLabelStatus.Text = "Programming FTDI";
            toolStripProgressBar1.Value = 10;
            // The programming call below runs inside this click handler, so Refresh repaints the
            // status text and the 10% bar before the window is busy.
            this.Refresh();
            string output = "";
            int result = program_ftdi(ref output);
            toolStripStatusLabelStatus.Text = "Programming FTDI DONE";
            toolStripProgressBar1.Value = toolStripProgressBar1.Maximum;

            textBoxProgramOutput.AppendText(output);
            // Any nonzero code is a failure here, including the -1, -2 and 1 that program_ftdi
            // produces on its own.
            if (result != 0)
            {
                log_data_["ftdi_fail"]++;
                MessageBox.Show("Programming Failed:\n\nStatus = " + result.ToString());
            }
        }

        /// <summary>
        /// Result codes: -1 if the stored path is empty or names no existing file, -2 if
        /// check_for_ftdi finds no chip, 1 if an InvalidOperationException is thrown, and otherwise
        /// whatever prog_.ftdi_program returns. For example, with no board chosen the path is ""
        /// and the result is -1 without touching the device.
        /// </summary>
        private int program_ftdi(ref string output)
        {
            int return_val = -1;

            // update_firmware_files fills this path with the first file it finds in the FTDI
            // folder.
            string firmware_file = firmware_file_ftdi_full_name_;

            if (!String.IsNullOrEmpty(firmware_file))
            {
                if (File.Exists(firmware_file))
                {
                    try
                    {
                        // The same output string collects both the chip-check text and the
                        // programming text, in that order.
                        if (check_for_ftdi(ref output) == true)
                        {
                            return_val = prog_.ftdi_program(firmware_file, ref output);
                        }
                        else
                            return_val = -2;
                    }
                    catch (System.InvalidOperationException)
                    {
                        // Only InvalidOperationException becomes a status code; any other
                        // exception propagates to the calling click handler.
                        return_val = 1;
                    }
                }
            }
            return return_val;
        }



        private void buttonResetFTDIChip_Click(object sender, EventArgs e)
        {
            // Because output is appended after the try block, any text the cycle call leaves in it
            // is still shown, even when an error message box also appears.
            string output = "";
            try
            {
                // Attempt to cycle the FTDI chip
                prog_.ftdi_cycle(ref output);
            }
            catch (System.InvalidOperationException ex)
            {
                MessageBox.Show("Error: " + ex.Message);
            }

            textBoxProgramOutput.AppendText(output);
        }

        private void buttonProgramOutputClear_Click(object sender, EventArgs e)
        {
            textBoxProgramOutput.Text = "";
        }

        /// <summary>
        /// Programs the parts the board choice checked, the ST bootloader first because it erases
        /// the whole ST flash, and colours each part's status labels.
        /// </summary>
        private void buttonRunProgramAll_Click(object sender, EventArgs e)
        {
            // Controls stay disabled from here until the last part has been programmed.
            disable_controls_while_programming(true);
            toolStripStatusLabelStatus.Text = "Programming All";
            toolStripProgressBar1.Value = 10;
            this.Refresh();
            // One output buffer is shared by every part and appended only once at the end, so the
            // output box shows nothing until all ticked parts are done.
            string output = "";
            if (checkBoxProgSTBootFirmware.Checked)
                show_program_status(program_st_bootloader(ref output), labelProgStatusSTBoot, labelProgStatusSTBoot2);
            if (checkBoxProgSTAppFirmware.Checked)
                show_program_status(program_st_application(ref output), labelProgStatusSTApp, labelProgStatusSTApp2);
            if (checkBoxMSPFirmware.Checked)
                show_program_status(program_msp(ref output), labelProgStatusMSP, labelProgStatusMSP2);
            // Radio boards show their XBee part on the MSP labels.
            if (checkBoxXBeeFirmware.Checked)
                show_program_status(program_xbee(ref output, (string)comboBoxXBeeCOMPort.SelectedItem, (int)comboBoxXBeeCOMSpeed.SelectedValue, showErrorMessage: false), labelProgStatusMSP, labelProgStatusMSP2);
            // FTDI runs last. If both the MSP and XBee boxes were ticked, the XBee result would
            // repaint the shared MSP labels; the board choices never tick both.
            if (checkBoxFTDIFirmware.Checked)
                show_program_status(program_ftdi(ref output), labelProgStatusFTDI, labelProgStatusFTDI2);
            textBoxProgramOutput.AppendText(output);
            toolStripStatusLabelStatus.Text = "Programming All DONE";
            toolStripProgressBar1.Value = toolStripProgressBar1.Maximum;
            disable_controls_while_programming(false);
        }

        //! White on green for a programmed part, white on red for a failed one, on both tabs.
        private void show_program_status(int status, Label label, Label label2)
        {
            label.ForeColor = label2.ForeColor = Color.White;
            // Only status 0 is green. Codes such as -1 for a missing file or -2 for a missing chip
            // show red.
            label.BackColor = label2.BackColor = status == 0 ? Color.Green : Color.Red;
        }

        private void listBoxFirmwareChoice2_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The two firmware lists write each other's index, so choosing on either tab keeps
            // both tabs on the same board. All file lookup happens in the first list's handler.
            listBoxFirmwareChoice.SelectedIndex = listBoxFirmwareChoice2.SelectedIndex;
        }

        /// <summary>
        /// Clicking the second list puts all eight status labels back to black on transparent,
        /// clearing the colours left by the last run.
        /// </summary>
        private void listBoxFirmwareChoice2_Click(object sender, EventArgs e)
        {
            labelProgStatusFTDI.ForeColor = System.Drawing.Color.Black;
            labelProgStatusMSP.ForeColor = System.Drawing.Color.Black;
            labelProgStatusSTBoot.ForeColor = System.Drawing.Color.Black;
            labelProgStatusSTApp.ForeColor = System.Drawing.Color.Black;
            labelProgStatusFTDI2.ForeColor = System.Drawing.Color.Black;
            labelProgStatusMSP2.ForeColor = System.Drawing.Color.Black;
            labelProgStatusSTBoot2.ForeColor = System.Drawing.Color.Black;
            labelProgStatusSTApp2.ForeColor = System.Drawing.Color.Black;

            labelProgStatusFTDI.BackColor = System.Drawing.Color.Transparent;
            labelProgStatusMSP.BackColor = System.Drawing.Color.Transparent;
            labelProgStatusSTBoot.BackColor = System.Drawing.Color.Transparent;
            labelProgStatusSTApp.BackColor = System.Drawing.Color.Transparent;
            labelProgStatusFTDI2.BackColor = System.Drawing.Color.Transparent;
            labelProgStatusMSP2.BackColor = System.Drawing.Color.Transparent;
            labelProgStatusSTBoot2.BackColor = System.Drawing.Color.Transparent;
            labelProgStatusSTApp2.BackColor = System.Drawing.Color.Transparent;
        }

        /// <summary>
        /// The order is: mirror the index, set the picture, find the FTDI and MSP/XBee files, then
        /// use the board name to set the version token, folders and tick boxes before searching for
        /// the ST files.
        /// </summary>
        private void listBoxFirmwareChoice_SelectedIndexChanged(object sender, EventArgs e)
        {
            listBoxFirmwareChoice2.SelectedIndex = listBoxFirmwareChoice.SelectedIndex;

            update_PCB_picture(sender, e);

            update_firmware_files(sender, e);

            string firmware_version = "";
            string firmware_directory_app = AppDomain.CurrentDomain.BaseDirectory + DIRECTORY_FIRMWARE;
            string firmware_directory_bootloader = AppDomain.CurrentDomain.BaseDirectory + DIRECTORY_FIRMWARE;

            // MAPS boards use the MAPS_V2 folders and Guardian boards the AGPSII_V2 folders, and
            // both tick MSP. APBII boards use the APBII_V2 folders and tick XBee instead,
            // relabelling the MSP status labels "XBee".
            switch (listBoxFirmwareChoice.SelectedItem.ToString())
            {
                case "MAPS 5.0":
                    labelProgStatusMSP.Text = "MSP";
                    labelProgStatusMSP2.Text = "MSP";
                    firmware_version = "V(M)5";
                    firmware_directory_app += DIRECTORY_FIRMWARE_MAPS_V2;
                    firmware_directory_bootloader += DIRECTORY_FIRMWARE_BOOTLOADER_MAPS_V2;
                    checkBoxProgSTBootFirmware.Checked = true;
                    checkBoxProgSTAppFirmware.Checked = true;
                    checkBoxMSPFirmware.Checked = true;
                    checkBoxXBeeFirmware.Checked = false;
                    checkBoxFTDIFirmware.Checked = true;
                    break;

                case "MAPS BGA":
                    labelProgStatusMSP.Text = "MSP";
                    labelProgStatusMSP2.Text = "MSP";
                    firmware_version = "V(M)7";
                    firmware_directory_app += DIRECTORY_FIRMWARE_MAPS_V2;
                    firmware_directory_bootloader += DIRECTORY_FIRMWARE_BOOTLOADER_MAPS_V2;
                    checkBoxProgSTBootFirmware.Checked = true;
                    checkBoxProgSTAppFirmware.Checked = true;
                    checkBoxMSPFirmware.Checked = true;
                    checkBoxXBeeFirmware.Checked = false;
                    checkBoxFTDIFirmware.Checked = true;
                    break;

                case "Guardian":
                    labelProgStatusMSP.Text = "MSP";
                    labelProgStatusMSP2.Text = "MSP";
                    firmware_version = "V(G)4";
                    firmware_directory_app += DIRECTORY_FIRMWARE_AGPSII_V2;
                    firmware_directory_bootloader += DIRECTORY_FIRMWARE_BOOTLOADER_AGPSII_V2;
                    checkBoxProgSTBootFirmware.Checked = true;
                    checkBoxProgSTAppFirmware.Checked = true;
                    checkBoxMSPFirmware.Checked = true;
                    checkBoxXBeeFirmware.Checked = false;
                    checkBoxFTDIFirmware.Checked = true;
                    break;

                case "Guardian 5.0":
                    labelProgStatusMSP.Text = "MSP";
                    labelProgStatusMSP2.Text = "MSP";
                    firmware_version = "V(G)5";
                    firmware_directory_app += DIRECTORY_FIRMWARE_AGPSII_V2;
                    firmware_directory_bootloader += DIRECTORY_FIRMWARE_BOOTLOADER_AGPSII_V2;
                    checkBoxProgSTBootFirmware.Checked = true;
                    checkBoxProgSTAppFirmware.Checked = true;
                    checkBoxMSPFirmware.Checked = true;
                    checkBoxXBeeFirmware.Checked = false;
                    checkBoxFTDIFirmware.Checked = true;
                    break;

                case "Guardian Wave":
                    labelProgStatusMSP.Text = "MSP";
                    labelProgStatusMSP2.Text = "MSP";
                    firmware_version = "V(G)6";
                    firmware_directory_app += DIRECTORY_FIRMWARE_AGPSII_V2;
                    firmware_directory_bootloader += DIRECTORY_FIRMWARE_BOOTLOADER_AGPSII_V2;
                    checkBoxProgSTBootFirmware.Checked = true;
                    checkBoxProgSTAppFirmware.Checked = true;
                    checkBoxMSPFirmware.Checked = true;
                    checkBoxXBeeFirmware.Checked = false;
                    checkBoxFTDIFirmware.Checked = true;
                    break;

                case "Guardian BGA":
                    labelProgStatusMSP.Text = "MSP";
                    labelProgStatusMSP2.Text = "MSP";
                    firmware_version = "V(G)7";
                    firmware_directory_app += DIRECTORY_FIRMWARE_AGPSII_V2;
                    firmware_directory_bootloader += DIRECTORY_FIRMWARE_BOOTLOADER_AGPSII_V2;
                    checkBoxProgSTBootFirmware.Checked = true;
                    checkBoxProgSTAppFirmware.Checked = true;
                    checkBoxMSPFirmware.Checked = true;
                    checkBoxXBeeFirmware.Checked = false;
                    checkBoxFTDIFirmware.Checked = true;
                    break;

                case HW_NAME_FIRMWARE_APBII_V2:
                    labelProgStatusMSP.Text = "XBee";
                    labelProgStatusMSP2.Text = "XBee";
                    firmware_version = "V(Wi)3";
                    firmware_directory_app += DIRECTORY_FIRMWARE_APBII_V2;
                    firmware_directory_bootloader += DIRECTORY_FIRMWARE_BOOTLOADER_APBII_V2;
                    checkBoxProgSTBootFirmware.Checked = true;
                    checkBoxProgSTAppFirmware.Checked = true;
                    checkBoxMSPFirmware.Checked = false;
                    checkBoxXBeeFirmware.Checked = true;
                    checkBoxFTDIFirmware.Checked = true;
                    break;

                case "APBII 5.0/Wave":
                    labelProgStatusMSP.Text = "XBee";
                    labelProgStatusMSP2.Text = "XBee";
                    firmware_version = "V(Wi)4";
                    firmware_directory_app += DIRECTORY_FIRMWARE_APBII_V2;
                    firmware_directory_bootloader += DIRECTORY_FIRMWARE_BOOTLOADER_APBII_V2;
                    checkBoxProgSTBootFirmware.Checked = true;
                    checkBoxProgSTAppFirmware.Checked = true;
                    checkBoxMSPFirmware.Checked = false;
                    checkBoxXBeeFirmware.Checked = true;
                    checkBoxFTDIFirmware.Checked = true;
                    break;

                case "APBII BGA":
                    labelProgStatusMSP.Text = "XBee";
                    labelProgStatusMSP2.Text = "XBee";
                    firmware_version = "V(Wi)7";
                    firmware_directory_app += DIRECTORY_FIRMWARE_APBII_V2;
                    firmware_directory_bootloader += DIRECTORY_FIRMWARE_BOOTLOADER_APBII_V2;
                    checkBoxProgSTBootFirmware.Checked = true;
                    checkBoxProgSTAppFirmware.Checked = true;
                    checkBoxMSPFirmware.Checked = false;
                    checkBoxXBeeFirmware.Checked = true;
                    checkBoxFTDIFirmware.Checked = true;
                    break;

                // No version token is set here, and both folders stay at the base firmware folder
                // because nothing is appended. The ST boxes are unticked, yet the ST searches
                // below still run on that folder.
                case "APC XBee":
                    labelProgStatusMSP.Text = "XBee";
                    labelProgStatusMSP2.Text = "XBee";
                    checkBoxProgSTBootFirmware.Checked = false;
                    checkBoxProgSTAppFirmware.Checked = false;
                    checkBoxMSPFirmware.Checked = false;
                    checkBoxXBeeFirmware.Checked = true;
                    checkBoxFTDIFirmware.Checked = true;
                    break;

                // An unknown board empties both folder paths. Directory.Exists("") is false, so
                // the ST fields stay empty, while the labels and tick boxes keep their previous
                // values.
                default:
                    firmware_directory_app = "";
                    firmware_directory_bootloader = "";
                    break;
            }

            // The fields are cleared before the search, so a missing folder or a folder with no
            // match leaves them empty rather than holding the previous board's file.
            textBoxSTAppFirmware.Text = "";
            firmware_file_st_app_full_name_ = "";
            textBoxFactoryFirmware.Text = "";
            factory_firmware_file_full_name_ = "";

            if (Directory.Exists(firmware_directory_app))
            {
                string[] firmware_files = Directory.GetFiles(firmware_directory_app);
                if (firmware_files.Length > 0)
                {
                    string sorted_firmware_file_latest = "";
                    // Every match overwrites the previous one, so the last matching entry in the
                    // array wins. Directory.GetFiles does not promise sorted order, so with
                    // "...V(G)5_1.hex" and "...V(G)5_2.hex" either one can end up chosen.
                    for (int i = 0; i < firmware_files.Length; i++)
                    {
                        if (!string.IsNullOrEmpty(firmware_files[i]))
                        {
                            // Matching starts at the first capital V anywhere in the full path,
                            // directory names included; a path without a V, such as a readme, is
                            // skipped. With an empty firmware_version, as for "APC XBee",
                            // Contains("") is true and every file with a V matches. For example, "V(G)5" matches a name
                            // holding "V(G)5", and also one holding "V(G)50".
                            if (firmware_files[i].IndexOf('V') >= 0 && firmware_files[i].Substring(firmware_files[i].IndexOf('V')).Contains(firmware_version) == true)
                            {
                                sorted_firmware_file_latest = firmware_files[i];
                            }
                        }
                    }

                    // One file serves as both the ST application and the factory firmware. If
                    // nothing matched, both paths are "", and Path.GetFileName("") gives "" for
                    // the text boxes.
                    firmware_file_st_app_full_name_ = sorted_firmware_file_latest;
                    factory_firmware_file_full_name_ = sorted_firmware_file_latest;
                    string app_firmware_file_name = Path.GetFileName(firmware_file_st_app_full_name_);
                    textBoxSTAppFirmware.Text = app_firmware_file_name;
                    textBoxFactoryFirmware.Text = app_firmware_file_name;
                }
            }

            // The bootloader field is also cleared before its own search, for the same reason.
            textBoxSTBootloaderFirmware.Text = "";
            firmware_file_st_bootloader_full_name_ = "";
            if (Directory.Exists(firmware_directory_bootloader))
            {
                string[] firmware_files = Directory.GetFiles(firmware_directory_bootloader);
                if (firmware_files.Length > 0)
                {
                    string sorted_firmware_file_latest = "";
                    for (int i = 0; i < firmware_files.Length; i++)
                    {
                        if (!string.IsNullOrEmpty(firmware_files[i]))
                        {
                            // This uses the same matching rule as the application search above, so
                            // only a bootloader path with a V and the same version token is taken.
                            if (firmware_files[i].IndexOf('V') >= 0 && firmware_files[i].Substring(firmware_files[i].IndexOf('V')).Contains(firmware_version) == true)
                            {
                                sorted_firmware_file_latest = firmware_files[i];
                            }
                        }
                    }

                    // As with the application, this holds the last match in GetFiles order, or ""
                    // when nothing matched.
                    firmware_file_st_bootloader_full_name_ = sorted_firmware_file_latest;
                    textBoxSTBootloaderFirmware.Text = Path.GetFileName(firmware_file_st_bootloader_full_name_);
                }
            }
        }

        /// <summary>
        /// Picks the PCB image from the selected board name and shows the same Image object on both
        /// tabs.
        /// </summary>
        private void update_PCB_picture(object sender, EventArgs e)
        {
            Image picture;

            // The sender is cast to ListBox, so this must be called from a list box handler. Only
            // "Guardian", the APBII V2 name and "APC XBee" have pictures; every other board, such
            // as "Guardian 5.0", gets none.
            switch (((ListBox)sender).SelectedItem.ToString())
            {
                case "Guardian":
                    picture = AGPSIIUtility.Properties.Resources.AGPSII_R2_PCB;
                    // RotateFlip changes the image object in place before it is handed to the
                    // picture boxes.
                    picture.RotateFlip(RotateFlipType.Rotate270FlipNone);
                    pictureBoxPCBFirmwareSelection.Image = picture;
                    pictureBoxPCBFirmwareSelection2.Image = picture;
                    break;

                case HW_NAME_FIRMWARE_APBII_V2:
                    picture = AGPSIIUtility.Properties.Resources.WIAPB_R3_PCB;
                    pictureBoxPCBFirmwareSelection.Image = picture;
                    pictureBoxPCBFirmwareSelection2.Image = picture;
                    break;

                case "APC XBee":
                    picture = AGPSIIUtility.Properties.Resources.xbee_adapter;
                    pictureBoxPCBFirmwareSelection.Image = picture;
                    pictureBoxPCBFirmwareSelection2.Image = picture;
                    break;

                default:
                    // Clearing both boxes stops a previous board's picture from staying on screen.
                    pictureBoxPCBFirmwareSelection.Image = null;
                    pictureBoxPCBFirmwareSelection2.Image = null;
                    break;
            }
        }



        /// <summary>
        /// Chooses the FTDI file first, then either the XBee or the MSP file, always taking the
        /// first entry Directory.GetFiles returns in each folder.
        /// </summary>
        void update_firmware_files(object sender, EventArgs e)
        {
            string firmware_file = "";
            string firmware_directory = AppDomain.CurrentDomain.BaseDirectory + DIRECTORY_FIRMWARE + DIRECTORY_FIRMWARE_FTDI;
            if (listBoxFirmwareChoice.SelectedItem.ToString() == "APC XBee")
            {
                // The APC XBee adapter takes its FTDI file from an "xbee" subfolder of the FTDI
                // folder.
                firmware_directory += "\\xbee";
            }
            // Cleared first so that a missing or empty folder leaves no stale path for
            // program_ftdi.
            firmware_file_ftdi_full_name_ = "";
            textBoxFTDIFirmware.Text = "";
            if (Directory.Exists(firmware_directory))
            {
                string[] firmware_files = Directory.GetFiles(firmware_directory);
                if (firmware_files.Length > 0)
                {
                    if (!string.IsNullOrEmpty(firmware_files[0]))
                    {
                        // Only the first file is used, so extra files in the folder are ignored.
                        firmware_file = firmware_files[0];
                        firmware_file_ftdi_full_name_ = firmware_file;
                        textBoxFTDIFirmware.Text = Path.GetFileName(firmware_file_ftdi_full_name_);
                    }
                }
            }

            // MSP
            firmware_file_msp_full_name_ = "";
            // Both the MSP and XBee fields are cleared, so after this at most one of them names a
            // file.
            textBoxMSPFirmware.Text = "";
            firmware_file_xbee_full_name_ = "";
            textBoxXBeeFirmware.Text = "";
            firmware_file = "";

            // The three APBII boards and the APC XBee adapter are the radio boards; they get an
            // XBee file instead of an MSP file.
            if (listBoxFirmwareChoice.SelectedItem.ToString() == HW_NAME_FIRMWARE_APBII_V2 ||
                listBoxFirmwareChoice.SelectedItem.ToString() == "APBII 5.0/Wave" ||
                listBoxFirmwareChoice.SelectedItem.ToString() == "APBII BGA" ||
                listBoxFirmwareChoice.SelectedItem.ToString() == "APC XBee")
            {
                firmware_directory = AppDomain.CurrentDomain.BaseDirectory + DIRECTORY_FIRMWARE + DIRECTORY_FIRMWARE_XBEE;
                if (listBoxFirmwareChoice.SelectedItem.ToString() == "APC XBee")
                {
                    // The APC adapter reads its XBee file from an "apc" subfolder.
                    firmware_directory += "\\apc";
                }

                if (Directory.Exists(firmware_directory))
                {
                    string[] firmware_files = Directory.GetFiles(firmware_directory);
                    if (firmware_files.Length > 0)
                    {
                        if (!string.IsNullOrEmpty(firmware_files[0]))
                        {
                            firmware_file = firmware_files[0];
                            firmware_file_xbee_full_name_ = firmware_file;
                            textBoxXBeeFirmware.Text = Path.GetFileName(firmware_file_xbee_full_name_);
                        }
                    }
                }
            }
            else
            {
                // Every non-radio board, including an unknown one, looks in the MSP folder.
                firmware_directory = AppDomain.CurrentDomain.BaseDirectory + DIRECTORY_FIRMWARE + DIRECTORY_FIRMWARE_MSP;
                if (Directory.Exists(firmware_directory))
                {
                    string[] firmware_files = Directory.GetFiles(firmware_directory);
                    if (firmware_files.Length > 0)
                    {
                        if (!string.IsNullOrEmpty(firmware_files[0]))
                        {
                            firmware_file = firmware_files[0];
                            firmware_file_msp_full_name_ = firmware_file;
                            textBoxMSPFirmware.Text = Path.GetFileName(firmware_file_msp_full_name_);
                        }
                    }
                }
            }
        }
    }
}
