using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SydaLia.Tests
{
    /// <summary>
    /// Runs the stand-in setting controller (stubs/setting_controller.py) on a pseudo-terminal.
    /// </summary>
    public sealed class StandIn : IDisposable
    {
        public const string Link = "/dev/ttyUSB9";
        public static readonly string Stubs = FindStubs();
        readonly Process process;

        public StandIn(string options = "")
        {
            process = Process.Start(new ProcessStartInfo("python3", "\"" + Path.Combine(Stubs, "setting_controller.py") + "\" --link " + Link + " " + options)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
            });
            process.OutputDataReceived += (s, e) => { if (e.Data != null) lock (output) output.Add(e.Data); };
            process.BeginOutputReadLine();
            App.WaitFor(() => Lines.Any(l => l.StartsWith("setting controller on")), "the stand-in to start", 5000);
        }

        /// <summary>A stand-in whose DUT data is dut.json as changed by the given function, kept in the app's folder.</summary>
        public static StandIn WithData(App app, Func<string, string> change)
        {
            string file = Path.Combine(app.Folder, "dut.json");
            File.WriteAllText(file, change(File.ReadAllText(Path.Combine(Stubs, "dut.json"))));
            return new StandIn("--data \"" + file + "\"");
        }

        readonly System.Collections.Generic.List<string> output = new System.Collections.Generic.List<string>();

        /// <summary>What the stand-in has printed: the frames received (rx) and sent (tx).</summary>
        public string[] Lines { get { lock (output) return output.ToArray(); } }

        /// <summary>Attaches or detaches the DUT.</summary>
        public void ToggleDut()
        {
            Process.Start("kill", "-USR1 " + process.Id).WaitForExit();
        }

        public void Dispose()
        {
            if (!process.HasExited)
            {
                Process.Start("kill", "-TERM " + process.Id).WaitForExit();
                process.WaitForExit(5000);
            }
        }

        static string FindStubs()
        {
            for (string dir = AppDomain.CurrentDomain.BaseDirectory; dir != null; dir = Path.GetDirectoryName(dir))
                if (File.Exists(Path.Combine(dir, "stubs", "setting_controller.py"))) return Path.Combine(dir, "stubs");
            throw new InvalidOperationException("stubs/ not found");
        }
    }

    /// <summary>
    /// The real main window, run on its own UI thread with its files in a fresh folder.
    /// </summary>
    public sealed class App : IDisposable
    {
        public Main Form;
        public readonly string Folder = Path.Combine(Path.GetTempPath(), "sydalia-" + Guid.NewGuid().ToString("N"));
        readonly Thread thread;

        public App()
        {
            Directory.CreateDirectory(Folder);
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CurveData.ini"), Path.Combine(Folder, "CurveData.ini"));
            GlobalVar.AppLocalPath = Folder;
            var ready = new ManualResetEvent(false);
            thread = new Thread(() =>
            {
                Form = new Main();
                var com = (ToolStripStatusLabel)Field(typeof(Main), "Com1_Status").GetValue(Form);
                com.TextChanged += (s, e) => { lock (ComStatuses) ComStatuses.Add(com.Text); };
                Form.Shown += (s, e) => ready.Set();
                Application.Run(Form);
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
            Assert.True(ready.WaitOne(30000), "main window did not open");
        }

        public T Get<T>(string field) => (T)Field(typeof(Main), field).GetValue(Form);

        public T Get<T>(object owner, string field) => (T)Field(owner.GetType(), field).GetValue(owner);

        static FieldInfo Field(Type t, string name)
        {
            for (; t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (f != null) return f;
            }
            throw new MissingFieldException(name);
        }

        public T Ui<T>(Func<T> f) => (T)Form.Invoke(f);

        public void Ui(Action a) => Form.Invoke(a);

        /// <summary>Raises the control's Click as a mouse click on it would; returns at once.</summary>
        public void Click(string control) => Raise(Get<object>(control));

        /// <summary>Clicks a control of a dialog.</summary>
        public void Click(object dialog, string control) => Raise(Get<object>(dialog, control));

        /// <summary>Waits for a visible window of type T.</summary>
        public T WaitForm<T>() where T : Form
        {
            T form = null;
            WaitFor(() => (form = Ui(() => Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible))) != null, typeof(T).Name);
            return form;
        }

        void Raise(object c)
        {
            Form.BeginInvoke((Action)(() =>
            {
                if (c is ToolStripItem item) item.PerformClick();
                else typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(c, new object[] { EventArgs.Empty });
            }));
        }

        public string Text(string control) => Ui(() => Get<Control>(control).Text);

        public static void WaitFor(Func<bool> condition, string what, int ms = 15000)
        {
            var sw = Stopwatch.StartNew();
            while (!condition())
            {
                if (sw.ElapsedMilliseconds > ms) throw new TimeoutException("waited for " + what);
                Thread.Sleep(50);
            }
        }

        public void WaitText(string control, string text, int ms = 15000) =>
            WaitFor(() => Text(control) == text, control + " = \"" + text + "\" (is \"" + Text(control) + "\")", ms);

        public string Status => Ui(() => Get<ToolStripStatusLabel>("Program1_Status").Text);

        public string ComStatus => Ui(() => Get<ToolStripStatusLabel>("Com1_Status").Text);

        /// <summary>Every text that Com1_Status has shown.</summary>
        public readonly System.Collections.Generic.List<string> ComStatuses = new System.Collections.Generic.List<string>();

        /// <summary>Waits until the status strip has said "Disconnected." since the last connection.</summary>
        public void WaitDisconnected() => WaitFor(() =>
        {
            lock (ComStatuses) return ComStatuses.LastIndexOf("Disconnected.") > ComStatuses.FindLastIndex(t => t.StartsWith("Connected: "));
        }, "Disconnected.");

        public void WaitConnected() => WaitFor(() => ComStatus == "Connected: " + StandIn.Link, "connection " + string.Join("|", ComStatuses.Skip(ComStatuses.Count - 6)), 20000);

        /// <summary>
        /// Waits for a message box, answers it and returns its text. The box counts as closed once
        /// it is hidden or the program has ended (the answer may close the main window too).
        /// </summary>
        public string AnswerBox(DialogResult answer = DialogResult.OK, int ms = 15000)
        {
            Form box = null;
            WaitFor(() => (box = Ui(() => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm" && f.Visible))) != null, "a message box", ms);
            string text = Ui(() => Get<string>(box, "msgbox_text"));
            var closed = new ManualResetEvent(false);
            Ui(() =>
            {
                box.VisibleChanged += (s, e) => { if (!box.Visible) closed.Set(); };
                box.DialogResult = answer;
            });
            WaitFor(() => closed.WaitOne(0) || !thread.IsAlive, "the message box to close");
            return text;
        }

        /// <summary>Opens super-user mode with a stored password, as a user does.</summary>
        public void EnterSuperUser()
        {
            File.WriteAllText(Path.Combine(Folder, "SuperUser.ini"), "[SuperUser]\nPassword=factory\n");
            Click("thermalToolStripMenuItem");
            var pass = WaitForm<FORM_SUPERUPASS>();
            Ui(() => Get<TextBox>(pass, "textBoxPassword").Text = "factory");
            Click(pass, "buttonOK");
            WaitFor(() => Ui(() => Get<TabControl>("tabControlMain").TabCount) == 7, "super-user mode");
        }

        /// <summary>Sets the text of the named text boxes, in order.</summary>
        public void Type(params string[] boxesAndTexts)
        {
            Ui(() => { for (int i = 0; i < boxesAndTexts.Length; i += 2) Get<Control>(boxesAndTexts[i]).Text = boxesAndTexts[i + 1]; });
        }

        /// <summary>Waits until the main window has closed and its message loop ended.</summary>
        public void WaitClosed() => WaitFor(() => !thread.IsAlive, "the program to end");

        public void Dispose()
        {
            try
            {
                if (thread.IsAlive) Form.BeginInvoke((Action)(() => Form.Close()));
                thread.Join(10000);
            }
            finally
            {
                Directory.Delete(Folder, true);
            }
        }
    }
}
