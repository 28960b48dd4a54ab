using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using AGPSII;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Runs the station stand-in (stubs/station/station.py) with its COM link in a new temporary
    /// folder, which is the working directory only while Connect("Auto") looks for the link and
    /// opens it. files are name, content pairs given to the station as starting files.
    /// </summary>
    sealed class Station : IDisposable
    {
        public readonly string Dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        private readonly Process p_;

        public Station(string options = "", params string[] files)
        {
            Directory.CreateDirectory(Path.Combine(Dir, "files"));
            for (int i = 0; i < files.Length; i += 2)
                File.WriteAllText(Path.Combine(Dir, "files", files[i]), files[i + 1]);
            string root = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(root, "stubs/station/station.py")))
                root = Path.GetDirectoryName(root.TrimEnd('/'));
            p_ = Process.Start(new ProcessStartInfo("python3", string.Format(
                "\"{0}/stubs/station/station.py\" --dir \"{1}/memory\" --link-dir \"{1}\" --files \"{1}/files\" {2}", root, Dir, options))
                { UseShellExecute = false, RedirectStandardOutput = true });
            Assert.NotNull(p_.StandardOutput.ReadLine());
        }

        public ConnectStatus Connect(AGPSII.AGPSII a, string password = "", int baud = 19200)
        {
            // Lets the echo of a previous session's closing "reboot" arrive before the new one.
            System.Threading.Thread.Sleep(100);
            string cwd = Environment.CurrentDirectory;
            Environment.CurrentDirectory = Dir;
            try { return a.Connect("Auto", baud, password); }
            finally { Environment.CurrentDirectory = cwd; }
        }

        public AGPSII.AGPSII Connect(string password = "", int baud = 19200)
        {
            AGPSII.AGPSII a = new AGPSII.AGPSII();
            Assert.Equal(ConnectStatus.CS_OK, Connect(a, password, baud));
            return a;
        }

        public void Dispose()
        {
            p_.Kill();
            p_.WaitForExit();
            Process.Start("rm", "-rf \"" + Dir + "\"").WaitForExit();
        }
    }

    /// <summary>The library against the station stand-in. Sequential: Connect changes the working directory.</summary>
    [Collection("Station")]
    public class StationTests
    {
        private const string Catalogue = "<Audios><Audio name=\"locator.wav\" fullname=\"beep.opus\" /><Audio name=\"walk.wav\" fullname=\"walk_now.wav\" /></Audios>";

        private static byte[] Get(AGPSII.AGPSII a, string name)
        {
            MemoryStream ms = new MemoryStream();
            a.GetFile(name, ms);
            return ms.ToArray();
        }

        [Fact]
        public void ConnectAutoReadsCatalogueStation()
        {
            using (Station st = new Station("", "audio.xml", Catalogue))
            using (AGPSII.AGPSII a = st.Connect())
            {
                Assert.Equal("BL: V2.0", a.BootloaderInfo);
                Assert.Equal("V(G)7.3 B12", a.ApplicationInfo);
                Assert.Equal(7, a.MajorVersion);
                Assert.False(a.is_POAS);
            }
        }

        [Fact]
        public void OldStationWithoutCatalogueUsesHprofFileAndOldDateForm()
        {
            using (Station st = new Station("--appversion \"V(G)4.1 B0\"", "hprof.txt", "HP-3"))
            using (AGPSII.AGPSII a = st.Connect("", 115200))
            {
                Assert.Equal(4, a.MajorVersion);
                Assert.True(a.is_POAS);
                string hp = "";
                Assert.True(a.HardwareProfile(ref hp));
                Assert.Equal("HP-3", hp);
                DateTime t = new DateTime(2023, 11, 7, 8, 5, 9);
                a.SetTime(t);
                Assert.InRange((a.GetTime() - t).TotalSeconds, 0, 2);
            }
        }

        [Fact]
        public void HardwareProfileReadsTheProfileRsetSet()
        {
            using (Station st = new Station())
            using (AGPSII.AGPSII a = st.Connect())
            {
                Assert.StartsWith("OK", a.SendCmd("rset hp 12"));
                string hp = "";
                Assert.True(a.HardwareProfile(ref hp));
                Assert.Equal("12", hp);
            }
        }

        [Fact]
        public void BootloaderPasswordIsCheckedAndCanBeChanged()
        {
            using (Station st = new Station("--password abc"))
            {
                Assert.Equal(ConnectStatus.CS_BOOTLOADER_PASSWORD_FAIL, st.Connect(new AGPSII.AGPSII(), "xyz"));
                using (AGPSII.AGPSII a = st.Connect("abc"))
                {
                    Assert.False(a.SetPassword("not valid"));
                    Assert.True(a.SetPassword("n3w"));
                }
                st.Connect("n3w").Dispose();
            }
        }

        [Fact]
        public void RefusedOrMissingPortThrowsArgumentException()
        {
            Assert.Throws<ArgumentException>(() => new AGPSII.AGPSII().Connect("ttyUSB0"));
            using (Station st = new Station())
            {
                File.Delete(Path.Combine(st.Dir, "COM5"));
                Assert.Throws<ArgumentException>(() => st.Connect(new AGPSII.AGPSII()));
            }
        }

        [Fact]
        public void FilesGoUpComeBackAreListedAndDeleted()
        {
            using (Station st = new Station())
            using (AGPSII.AGPSII a = st.Connect())
            {
                foreach (int n in new[] { 0, 1, 1000 })
                {
                    byte[] data = Enumerable.Range(0, n).Select(i => (byte)(i * 7)).ToArray();
                    a.PutFile("f" + n + ".bin", new MemoryStream(data));
                    Assert.Equal(data, Get(a, "f" + n + ".bin"));
                }
                Assert.Contains("\nf1000.bin|1000|", a.SendCmd("ls"));
                a.DeleteFile("f1.bin");
                Assert.Throws<FileNotFoundException>(() => Get(a, "f1.bin"));
            }
        }

        [Fact]
        public void SetTimeThenGetTime()
        {
            using (Station st = new Station())
            using (AGPSII.AGPSII a = st.Connect())
            {
                // A Sunday, which the firmware counts as day 7.
                DateTime t = new DateTime(2024, 3, 10, 13, 45, 20);
                a.SetTime(t);
                Assert.InRange((a.GetTime() - t).TotalSeconds, 0, 2);
            }
        }

        [Fact]
        public void SendConfigurationStoresConfigDat()
        {
            using (Station st = new Station())
            using (AGPSII.AGPSII a = st.Connect())
            {
                Configuration c = new Configuration { Intersection = "Main & 1st", IROnTime_ms = 9, Mode = Configuration.APSMode.Test };
                a.SendConfiguration(c, null, true);
                Configuration d = Configuration.Decode(new MemoryStream(Get(a, "config.dat")));
                Assert.Equal(c.Intersection, d.Intersection);
                Assert.Equal(c.IROnTime_ms, d.IROnTime_ms);
                Assert.Equal(c.Mode, d.Mode);
            }
        }

        [Fact]
        public void MemoryIsCheckedTestedAndFormatted()
        {
            using (Station st = new Station("", "logperm.bin", "log"))
            using (AGPSII.AGPSII a = st.Connect())
            {
                Assert.True(a.Check_Mem());
                Assert.True(a.TestMemory());
                a.MemFormat();
                // The old log is gone; the firmware starts a new permanent log.
                Assert.Equal(60, Get(a, "logperm.bin").Length);
            }
        }

        [Fact]
        public void PlayMessageReadMicAndTestVib()
        {
            using (Station st = new Station("", "audio.xml", Catalogue, "beep.opus", "sound"))
            using (AGPSII.AGPSII a = st.Connect())
            {
                a.PlayMessage("tone 95.0");
                Assert.True(a.PlayMessage("locator.wav", 30));
                Assert.False(a.PlayMessage("missing.wav", 30));
                Assert.True(a.PlayMessage("beep.opus", 0.5f));
                a.TestVib();
                Assert.Equal("0", a.ReadMic());
            }
        }

        [Fact]
        public void UpdateFirmwareFlashesAndFactoryFirmwareNeedsTheFactoryImage()
        {
            using (Station st = new Station())
            using (AGPSII.AGPSII a = st.Connect())
            {
                a.UpdateFirmware(new MemoryStream(Encoding.ASCII.GetBytes("image V(G)8.1 B3")));
                Assert.Contains("V(G)8.1 B3", a.SendCmd("appversion"));
                Assert.False(a.FactoryFirmware());
                a.UpdateFirmware(new MemoryStream(Encoding.ASCII.GetBytes("factory V(G)7.0 B1")), null, true);
                Assert.True(a.FactoryFirmware());
                Assert.Contains("V(G)7.0 B1", a.SendCmd("appversion"));
            }
        }

        [Fact]
        public void SetUSBSpeedWritesUsbcom()
        {
            using (Station st = new Station())
            using (AGPSII.AGPSII a = st.Connect())
            {
                a.SetUSBSpeed(57600);
                Assert.Equal("57600\n", Encoding.ASCII.GetString(Get(a, "usbcom.txt")));
            }
        }

        [Fact]
        public void ParsexmlReportsTheCatalogue()
        {
            using (Station st = new Station("", "audio.xml", Catalogue, "beep.opus", "sound"))
            using (AGPSII.AGPSII a = st.Connect())
            {
                Assert.Equal("2 audio entries, missing: walk_now.wav", a.Parsexml("audio.xml"));
                Assert.Equal("File not found", a.Parsexml("other.xml"));
            }
        }
    }
}
