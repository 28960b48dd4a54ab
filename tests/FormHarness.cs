using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AGPSIIUtility;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The utility's main form as Main builds it, shown, in a temporary working directory with the
    /// sox and opusenc launchers linked where the form runs them; with a station stand-in, its
    /// folder is that directory, so port "Auto" finds the station. Dialogs that the form opens are
    /// answered from a timer: message boxes with Answer (their text kept in Messages), file
    /// dialogs with the next path in Files, folder dialogs with the next path in Folders.
    /// </summary>
    sealed class FormHarness : IDisposable
    {
        private const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
        public static readonly string Root = FindRoot();
        public readonly string Dir;
        public readonly Station Station;
        public readonly AGPSIIUtitlity Form;
        public readonly List<string> Messages = new List<string>();
        //! Runs as each message box is answered, to look at the form while it shows.
        public Action AtMessage = () => { };
        public DialogResult Answer = DialogResult.OK;
        public readonly Queue<string> Files = new Queue<string>();
        public readonly Queue<string> Folders = new Queue<string>();
        private readonly string cwd_ = Environment.CurrentDirectory;
        private readonly Timer timer_ = new Timer { Interval = 100 };

        private static string FindRoot()
        {
            string root = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(root, "stubs")))
                root = Path.GetDirectoryName(root.TrimEnd('/'));
            return root;
        }

        public FormHarness(Station station = null)
        {
            Station = station;
            Dir = station != null ? station.Dir : Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(Dir);
            // Mono's Process.Start checks the literal name "sox\\sox.exe", then runs sox/sox.exe.
            foreach (string tool in new[] { "sox/sox.exe", "opus/opusenc.exe" })
            {
                Directory.CreateDirectory(Path.Combine(Dir, Path.GetDirectoryName(tool)));
                Link(tool, tool);
                Link(tool, tool.Replace('/', '\\'));
            }
            Environment.CurrentDirectory = Dir;
            // Mono's file dialogs reopen the last folder kept in ~/.mono/mwf_config; when it is gone
            // (another test's folder) Open only complains, so they start here instead.
            typeof(Control).Assembly.GetType("System.Windows.Forms.MWFConfig").GetMethod("SetValue", Any).Invoke(null, new object[] { "FileDialog", "LastFolder", Dir });
            Type settings = typeof(AGPSIIUtitlity).Assembly.GetType("AGPSIIUtility.Properties.Settings");
            object defaults = settings.GetProperty("Default").GetValue(null);
            settings.GetProperty("DisableSplashScreen").SetValue(defaults, true);
            Form = new AGPSIIUtitlity();
            timer_.Tick += (s, e) => AnswerDialogs();
            timer_.Start();
            Form.Show();
            Application.DoEvents();
        }

        //! Links a stand-in under the name the form runs it by, in the working directory.
        public void Link(string stub, string name)
        {
            string target = Path.Combine(Root, "stubs", stub), link = Path.Combine(Dir, name);
            if (!File.Exists(link))
                System.Diagnostics.Process.Start("ln", "-s \"" + target + "\" \"" + link + "\"").WaitForExit();
        }

        private void AnswerDialogs()
        {
            foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
            {
                FieldInfo text = dialog.GetType().GetField("msgbox_text", Any);
                FieldInfo owner = dialog.GetType().GetField("owner", Any);
                if (text != null)
                {
                    Messages.Add((string)text.GetValue(dialog));
                    AtMessage();
                    dialog.DialogResult = Answer;
                }
                else if (owner != null && owner.GetValue(dialog) is FolderBrowserDialog)
                {
                    bool answer = Folders.Count > 0;
                    if (answer)
                        ((FolderBrowserDialog)owner.GetValue(dialog)).SelectedPath = Folders.Dequeue();
                    dialog.DialogResult = answer ? DialogResult.OK : DialogResult.Cancel;
                }
                else if (owner != null && owner.GetValue(dialog) is FileDialog)
                {
                    if (Files.Count == 0)
                    {
                        dialog.DialogResult = DialogResult.Cancel;
                        continue;
                    }
                    All(dialog).OfType<ComboBox>().First(c => c.DropDownStyle != ComboBoxStyle.DropDownList).Text = Files.Dequeue();
                    All(dialog).OfType<Button>().First(b => b.Text == "Open" || b.Text == "Save").PerformClick();
                }
            }
        }

        private static IEnumerable<Control> All(Control c)
        {
            foreach (Control child in c.Controls)
            {
                yield return child;
                foreach (Control grandchild in All(child))
                    yield return grandchild;
            }
        }

        //! A private field or property of the form.
        public T Get<T>(string name)
        {
            FieldInfo f = typeof(AGPSIIUtitlity).GetField(name, Any);
            return (T)(f != null ? f.GetValue(Form) : typeof(AGPSIIUtitlity).GetProperty(name, Any).GetValue(Form));
        }

        //! Calls a method of the form by name, picking the overload by argument count.
        public object Call(string name, params object[] args)
        {
            MethodInfo m = typeof(AGPSIIUtitlity).GetMethods(Any).First(x => x.Name == name && x.GetParameters().Length == args.Length);
            return m.Invoke(Form, args);
        }

        //! Raises Click on a control the way a user's click does, even on a tab not shown.
        public void Click(string control)
        {
            typeof(Control).GetMethod("OnClick", Any).Invoke(Get<Control>(control), new object[] { EventArgs.Empty });
            Application.DoEvents();
        }

        //! Runs the message loop until done() holds; fails after the timeout.
        public void Pump(Func<bool> done, int timeout_ms = 30000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(timeout_ms);
            while (!done())
            {
                Assert.True(DateTime.Now < end, "timed out; messages: " + string.Join(" | ", Messages));
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
        }

        //! A file's path in the station stand-in's memory.
        public string Memory(string name)
        {
            return Path.Combine(Station.Dir, "memory", name);
        }

        //! Whether the control itself is set visible (Visible also asks the parents and the tab).
        public static bool Shown(Control c)
        {
            return (bool)typeof(Control).GetField("is_visible", Any).GetValue(c);
        }

        public AGPSII.AGPSII Agps
        {
            get { return Get<AGPSII.AGPSII>("agps_"); }
        }

        //! Connect as the user does: port Auto, the speed and password in the form; waits for the versions in the status bar.
        public void Connect()
        {
            ToolStripStatusLabel versions = Get<ToolStripStatusLabel>("toolStripStatusLabel1");
            versions.Text = "";
            Click("buttonConnect");
            Pump(() => Agps.is_connected && versions.Text.StartsWith("BL:"));
        }

        public void Dispose()
        {
            Form.Close();
            timer_.Stop();
            Form.Dispose();
            Environment.CurrentDirectory = cwd_;
            if (Station != null)
                Station.Dispose();
            else
                System.Diagnostics.Process.Start("rm", "-rf \"" + Dir + "\"").WaitForExit();
        }
    }
}
