using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using Xunit;

namespace Tests
{
    // Each test works in a fresh working directory laid out as the start command does it
    // (stubs/programmers/install.sh), with one FTDI device, COM1. The collection is shared with
    // the other tests that change the working directory, so they never run at the same time.
    [Collection("Station")]
    public class ProgrammerTests : IDisposable
    {
        private readonly string old_dir_ = Environment.CurrentDirectory;
        private readonly string dir_ = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        private readonly AGPSIIProgram.Program prog_ = new AGPSIIProgram.Program();
        private string output_ = "";

        public ProgrammerTests()
        {
            string repo = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(repo, "001_AGPSII")))
                repo = Path.GetDirectoryName(repo);
            Directory.CreateDirectory(dir_);
            Process.Start("sh", "\"" + Path.Combine(repo, "stubs", "programmers", "install.sh") + "\" \"" + dir_ + "\"").WaitForExit();
            Environment.CurrentDirectory = dir_;
            File.WriteAllText("COM1", "");
        }

        public void Dispose()
        {
            Environment.CurrentDirectory = old_dir_;
            Directory.Delete(dir_, true);
        }

        private static byte[] Image_(string file, string text)
        {
            File.WriteAllText(file, text);
            return File.ReadAllBytes(file);
        }

        private static string Md5_(byte[] data)
        {
            return BitConverter.ToString(MD5.Create().ComputeHash(data)).Replace("-", "").ToLower();
        }

        private void ProgramFtdi_(string description)
        {
            File.WriteAllText("t.xml", "<FT_EEPROM><USB_String_Descriptors><Manufacturer>Maker</Manufacturer><Product_Description>"
                + description + "</Product_Description></USB_String_Descriptors></FT_EEPROM>");
            Assert.Equal(0, prog_.ftdi_program("t.xml", ref output_));
        }

        [Fact]
        public void StBootloaderThenApplicationAreInFlash()
        {
            byte[] boot = Image_("boot.bin", "bootloader"), app = Image_("app.bin", "application");
            Assert.Equal(0, prog_.st_program_bootloader("boot.bin", ref output_));
            Assert.Equal(0, prog_.st_program_application("app.bin", ref output_, "Guardian"));
            output_ = "";
            Assert.Equal(0, prog_.st_check_for_chip(ref output_));
            byte[] gap = Enumerable.Repeat((byte)0xFF, 0x4000 - boot.Length).ToArray();
            Assert.Contains(Md5_(boot.Concat(gap).Concat(app).ToArray()), output_);
            // Programming the bootloader again erases the application.
            Assert.Equal(0, prog_.st_program_bootloader("boot.bin", ref output_));
            Assert.Contains("MD5 " + Md5_(boot), output_);
        }

        [Fact]
        public void MspProgramThenCheckReportsImage()
        {
            byte[] image = Image_("msp.txt", "@F000\n31 40\nq\n");
            Assert.Equal(0, prog_.msp_program_application("msp.txt", ref output_));
            output_ = "";
            Assert.Equal(0, prog_.msp_check_for_chip(ref output_));
            Assert.Contains(Md5_(image), output_);
        }

        [Fact]
        public void XBeeProfileLoadsOnItsPort()
        {
            byte[] profile = Image_("radio.xpro", "profile");
            Assert.Equal(0, prog_.xbee_program_application("radio.xpro", "/dev/ttyS0", 9600, ref output_));
            Assert.Contains(Md5_(profile), output_);
            Assert.Equal(0, prog_.xbee_check_for_chip("/dev/ttyS0", 9600));
            Assert.NotEqual(0, prog_.xbee_check_for_chip("/dev/ttyS1", 9600));
        }

        [Fact]
        public void FtdiCheckTellsStationXBeeAndUnprogrammedChips()
        {
            Assert.Equal(-1, prog_.ftdi_check_for_programmed_chip(ref output_));
            ProgramFtdi_("XBee Adapter");
            output_ = "";
            Assert.Equal(-2, prog_.ftdi_check_for_programmed_chip(ref output_));
            Assert.Contains("XBee Adapter, serial number FT000001, COM1", output_);
            ProgramFtdi_("FT232R USB UART");
            Assert.Equal(0, prog_.ftdi_check_for_programmed_chip(ref output_));
            Assert.Equal(0, prog_.ftdi_cycle(ref output_));
        }

        [Fact]
        public void NoProgrammerOrChipGivesNonZero()
        {
            File.Delete("COM1");
            File.Delete(Path.Combine("MSP430Flasher", "MSP430.flash"));
            Assert.Equal(16, prog_.msp_check_for_chip(ref output_));
            Directory.Delete("ST-LINK", true);
            Directory.Delete("XBee", true);
            Assert.NotEqual(0, prog_.ftdi_check_for_chip(ref output_));
            Assert.NotEqual(0, prog_.ftdi_check_for_programmed_chip(ref output_));
            Assert.NotEqual(0, prog_.st_check_for_programmer(ref output_));
            Assert.NotEqual(0, prog_.xbee_check_for_chip("/dev/ttyS0", 9600));
            Image_("boot.bin", "bootloader");
            Assert.Throws<InvalidOperationException>(() => prog_.st_program_bootloader("boot.bin", ref output_));
        }
    }
}
