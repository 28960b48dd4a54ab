/*
 * Station runs the python station script as a child process over a fresh temporary folder, and
 * StationTests uses it to test the AGPSII library without the form. The constructor writes the
 * starting files, finds the script by walking up from the test binaries, and blocks until the
 * script prints its first line. Connect switches the working directory to the folder only for the
 * duration of the library's "Auto" connect, so the link files there are found. Dispose kills the
 * process and deletes the folder.
 */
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
        /// <summary>
        /// Each station gets its own random folder: memory under memory, starting files under
        /// files, and the COM link files at the top.
        /// </summary>
        public readonly string Dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        private readonly Process p_;

        public Station(string options = "", params string[] files)
        {
            Directory.CreateDirectory(Path.Combine(Dir, "files"));
            // files is read in name, content pairs, so ("hprof.txt", "HP-3") makes one file.
            for (int i = 0; i < files.Length; i += 2)
                File.WriteAllText(Path.Combine(Dir, "files", files[i]), files[i + 1]);
            string root = AppDomain.CurrentDomain.BaseDirectory;
            // TrimEnd('/') makes GetDirectoryName drop a whole folder level rather than just a
            // trailing slash.
            while (!File.Exists(Path.Combine(root, "stubs/station/station.py")))
                root = Path.GetDirectoryName(root.TrimEnd('/'));
            p_ = Process.Start(new ProcessStartInfo("python3", string.Format(
                "\"{0}/stubs/station/station.py\" --dir \"{1}/memory\" --link-dir \"{1}\" --files \"{1}/files\" {2}", root, Dir, options))
                { UseShellExecute = false, RedirectStandardOutput = true });
            // The first stdout line means the station is ready; null would mean the process ended
            // before saying anything.
            Assert.NotNull(p_.StandardOutput.ReadLine());
        }

        //! Waits for the station's next stdout line that starts with prefix (a file played, the application started) and returns it.
        public string Next(string prefix)
        {
            while (true)
            {
                // Each line gets its own 15 second limit, and lines not starting with prefix are
                // skipped.
                System.Threading.Tasks.Task<string> line = p_.StandardOutput.ReadLineAsync();
                Assert.True(line.Wait(15000), "the station did not say " + prefix);
                if (line.Result.StartsWith(prefix))
                    return line.Result;
            }
        }

        public ConnectStatus Connect(AGPSII.AGPSII a, string password = "", int baud = 19200)
        {
            // The previous working directory is restored in finally, even when Connect throws.
            string cwd = Environment.CurrentDirectory;
            Environment.CurrentDirectory = Dir;
            try { return a.Connect("Auto", baud, password); }
            finally { Environment.CurrentDirectory = cwd; }
        }

        public AGPSII.AGPSII Connect(string password = "", int baud = 19200)
        {
            AGPSII.AGPSII a = new AGPSII.AGPSII();
            // The convenience overload fails the test unless the connect returns CS_OK.
            Assert.Equal(ConnectStatus.CS_OK, Connect(a, password, baud));
            return a;
        }

        public void Dispose()
        {
            // The process is killed and waited on before the folder is removed, so its files are
            // released first.
            p_.Kill();
            p_.WaitForExit();
            Process.Start("rm", "-rf \"" + Dir + "\"").WaitForExit();
        }
    }

    /// <summary>The library against the station stand-in. Sequential: Connect changes the working directory.</summary>
    [Collection("Station")]
    public class StationTests
    {
        [Fact]
        public void OldStationWithoutCatalogueUsesHprofFileAndOldDateForm()
        {
            // The version override and hprof.txt stand for an older firmware, which the library
            // detects as major version 4 and POAS.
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
                // The read-back may lag the set time by up to two seconds to allow for the time
                // spent on the link.
                Assert.InRange((a.GetTime() - t).TotalSeconds, 0, 2);
            }
        }

        [Fact]
        public void RefusedOrMissingPortThrowsArgumentException()
        {
            // A port name other than "Auto" is refused, and so is "Auto" once the COM5 link file
            // is deleted.
            Assert.Throws<ArgumentException>(() => new AGPSII.AGPSII().Connect("ttyUSB0"));
            using (Station st = new Station())
            {
                File.Delete(Path.Combine(st.Dir, "COM5"));
                Assert.Throws<ArgumentException>(() => st.Connect(new AGPSII.AGPSII()));
            }
        }

        [Fact]
        public void SetTimeThenGetTime()
        {
            // The second station answers appversion with no version in the line.
            foreach (string options in new[] { "", "--appversion \"Command not found\"" })
            using (Station st = new Station(options))
            using (AGPSII.AGPSII a = st.Connect())
            {
                // A Sunday, which the firmware counts as day 7.
                DateTime t = new DateTime(2024, 3, 10, 13, 45, 20);
                a.SetTime(t);
                Assert.InRange((a.GetTime() - t).TotalSeconds, 0, 2);
            }
        }

        [Fact]
        public void SilentBootloaderOrOneWithoutThePromptGivesAStatus()
        {
            // Each case pairs station options with the status expected from Connect.
            foreach (Tuple<string, ConnectStatus> c in new[] {
                Tuple.Create("--hang-after reboot", ConnectStatus.CS_BOOTLOADER_NO_RESPONSE),
                Tuple.Create("--boot-prompt \"#> \"", ConnectStatus.CS_BOOTLOADER_NO_PROMPT),
                Tuple.Create("--boot-prompt \"#> \" --password pw", ConnectStatus.CS_BOOTLOADER_NO_PROMPT) })
            using (Station st = new Station(c.Item1))
            {
                AGPSII.AGPSII a = new AGPSII.AGPSII();
                // Connect runs on a task so that a hang fails the test after 15 seconds instead of
                // blocking it.
                System.Threading.Tasks.Task<ConnectStatus> connect = System.Threading.Tasks.Task.Run(() => st.Connect(a, "pw"));
                Assert.True(connect.Wait(15000), "Connect did not return with " + c.Item1);
                Assert.Equal(c.Item2, connect.Result);
                Assert.False(a.is_connected);
            }
        }

        [Fact]
        public void CommandWithoutEchoThrowsInvalidOperation()
        {
            // The station stops answering after "cat audio.xml", so GetTime throws and the library
            // drops the connection.
            using (Station st = new Station("--hang-after \"cat audio.xml\""))
            using (AGPSII.AGPSII a = st.Connect())
            {
                Assert.Throws<InvalidOperationException>(() => a.GetTime());
                Assert.False(a.is_connected);
            }
        }

        [Fact]
        public void CheckMemLeavesNothingForTheNextCommand()
        {
            using (Station st = new Station("", "radiocom.txt", "radio"))
            using (AGPSII.AGPSII a = st.Connect())
            {
                Assert.True(a.Check_Mem());
                // ReadMic answering "0" shows that Check_Mem left no unread output on the link.
                Assert.Equal("0", a.ReadMic());
                a.DeleteFile("logperm.bin");
                Assert.True(a.Check_Mem());
                Assert.Equal("0", a.ReadMic());
            }
        }

        [Fact]
        public void PlayVolumeGoesWithAPointInAnyCulture()
        {
            // The culture is saved so finally can restore it; de-DE writes 55.5 with a comma, and
            // the volume must still reach the station with a point.
            System.Globalization.CultureInfo culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            using (Station st = new Station("", "a.wav", "not a wave"))
            using (AGPSII.AGPSII a = st.Connect())
            try
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
                Assert.True(a.PlayMessage("a.wav", 55.5f));
            }
            finally { System.Threading.Thread.CurrentThread.CurrentCulture = culture; }
        }
    }
}
