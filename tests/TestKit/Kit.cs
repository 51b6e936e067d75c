using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

// The forms share the host's static settings and one device stand-in: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TestKit
{
    /// <summary>
    /// What reached the device stand-ins (their DEVICE_LOG lines) and what the host printed.
    /// </summary>
    public static class Device
    {
        public static readonly string LogFile = Path.Combine(Path.GetTempPath(), "device-" + Guid.NewGuid().ToString("N") + ".log");
        static readonly StringWriter output = new StringWriter();
        /// <summary>
        /// The host's output as worker threads write it: each write holds this writer's lock.
        /// </summary>
        static readonly TextWriter synced = TextWriter.Synchronized(output);

        static Device()
        {
            Environment.SetEnvironmentVariable("DEVICE_LOG", LogFile);
            File.WriteAllText(LogFile, "");
            Console.SetOut(synced);
        }

        /// <summary>
        /// Starts a new record: Calls() and Output() then show only what follows.
        /// </summary>
        public static void Mark()
        {
            File.WriteAllText(LogFile, "");
            lock (synced)
                output.GetStringBuilder().Clear();
        }

        public static string[] Calls()
        {
            return File.ReadAllLines(LogFile);
        }

        /// <summary>
        /// The calls of one export, e.g. "tws_WriteGAMMA(".
        /// </summary>
        public static string[] Calls(string name)
        {
            return Calls().Where(line => line.Contains(name + "(")).ToArray();
        }

        public static string Output()
        {
            lock (synced)
                return output.ToString();
        }

        /// <summary>
        /// The unit itself, as a test reads and writes it behind a form (tws.dll, this machine).
        /// </summary>
        public static DorreDor.DorreDorOper Unit(out int device)
        {
            DorreDor.DorreDorOper unit = new DorreDor.DorreDorOper(PluginLib.Plugin.Path + "/tws.dll");
            device = unit.sys_OpenDev(1, 8000, 8001, "127.0.0.1", 0);
            return unit;
        }
    }

    /// <summary>
    /// Answers the modal dialogs a handler opens, as a user would: message boxes (their texts are
    /// kept), file and folder dialogs (a name is typed), and any other dialog through OnForm (by
    /// default its accept button is clicked).
    /// </summary>
    public sealed class Dialogs : IDisposable
    {
        public readonly List<string> Messages = new List<string>();
        /// <summary>
        /// The kinds of the dialogs answered that a thread other than the answering one showed.
        /// </summary>
        public readonly List<string> OffThread = new List<string>();
        public readonly Queue<string> Files = new Queue<string>();
        /// <summary>
        /// The button a message box is answered with; its first button where it has no such one.
        /// </summary>
        public DialogResult MessageAnswer = DialogResult.OK;
        /// <summary>
        /// Answers for the next message boxes, in turn, before MessageAnswer.
        /// </summary>
        public readonly Queue<DialogResult> MessageAnswers = new Queue<DialogResult>();
        static readonly Dictionary<MessageBoxButtons, DialogResult[]> Answers = new Dictionary<MessageBoxButtons, DialogResult[]>
        {
            { MessageBoxButtons.OK, new[] { DialogResult.OK } },
            { MessageBoxButtons.OKCancel, new[] { DialogResult.OK, DialogResult.Cancel } },
            { MessageBoxButtons.YesNo, new[] { DialogResult.Yes, DialogResult.No } },
            { MessageBoxButtons.YesNoCancel, new[] { DialogResult.Yes, DialogResult.No, DialogResult.Cancel } },
            { MessageBoxButtons.RetryCancel, new[] { DialogResult.Retry, DialogResult.Cancel } },
            { MessageBoxButtons.AbortRetryIgnore, new[] { DialogResult.Abort, DialogResult.Retry, DialogResult.Ignore } },
        };
        public Func<Form, bool> OnForm;
        readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
        readonly HashSet<Form> answered = new HashSet<Form>();

        public Dialogs(params string[] files)
        {
            foreach (string file in files)
                Files.Enqueue(file);
            timer.Tick += delegate { Answer(); };
            timer.Start();
        }

        void Answer()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                if (!form.Modal || !form.Visible || answered.Contains(form))
                    continue;
                answered.Add(form);
                string type = form.GetType().Name;
                if (form.InvokeRequired)
                    OffThread.Add(type);
                if (type == "MessageBoxForm")
                {
                    Messages.Add(Ui.Member<string>(form, "msgbox_text"));
                    DialogResult[] allowed = Answers[Ui.Member<MessageBoxButtons>(form, "msgbox_buttons")];
                    DialogResult answer = MessageAnswers.Count > 0 ? MessageAnswers.Dequeue() : MessageAnswer;
                    form.DialogResult = allowed.Contains(answer) ? answer : allowed[0];
                }
                else if (type == "DialogForm" && Ui.Member<object>(form, "owner") is CommonDialog dialog)
                {
                    if (Files.Count == 0)
                        throw new InvalidOperationException("A file dialog opened, but the test gave no file name");
                    if (dialog is FolderBrowserDialog)
                    {
                        typeof(FolderBrowserDialog).GetField("selectedPath", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(dialog, Files.Dequeue());
                        form.DialogResult = DialogResult.OK;
                        continue;
                    }
                    Ui.Member<ComboBox>(dialog, "fileNameComboBox").Text = Files.Dequeue();
                    Ui.Member<Button>(dialog, "openSaveButton").PerformClick();
                }
                else if (OnForm == null || !OnForm(form))
                {
                    ((Button)form.AcceptButton).PerformClick();
                }
            }
        }

        public void Dispose()
        {
            timer.Dispose();
        }
    }

    /// <summary>
    /// The frame of a plug-in form's tests: the host's settings back at their defaults, a folder of
    /// their own for files, the form as Program creates it from args (Start), closed afterwards.
    /// </summary>
    public abstract class FormTests : IDisposable
    {
        static readonly Dictionary<string, string> hostDefaults = new Dictionary<string, string>(PluginLib.BaseFormV2.Settings);
        protected readonly string folder = Path.Combine(Path.GetTempPath(), "tests-" + Guid.NewGuid().ToString("N"));
        protected Form form;
        readonly string[] args;

        protected FormTests(params string[] args)
        {
            this.args = args;
            foreach (KeyValuePair<string, string> setting in hostDefaults)
                PluginLib.BaseFormV2.Settings[setting.Key] = setting.Value;
            Directory.CreateDirectory(folder);
            Device.Mark();
        }

        protected Form Start()
        {
            form = Ui.Show(BeltaVel.Program.CreateForm(args));
            Device.Mark();
            return form;
        }

        public void Dispose()
        {
            form?.Close();
            Directory.Delete(folder, true);
        }

        /// <summary>
        /// A file of length bytes in the folder, its content a pattern that seed varies.
        /// </summary>
        protected string NewFile(string name, int length, int seed = 1)
        {
            string file = Path.Combine(folder, name);
            File.WriteAllBytes(file, Enumerable.Range(0, length).Select(i => (byte)(i * seed + i / 251)).ToArray());
            return file;
        }
    }

    public static class Ui
    {
        /// <summary>
        /// Creates the form's handle, shows it and lets its Load and Shown run, as the program does.
        /// </summary>
        public static T Show<T>(T form) where T : Form
        {
            form.Show();
            Pump();
            return form;
        }

        public static void Pump()
        {
            for (int i = 0; i < 5; i++)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>
        /// Lets the message loop run until the condition holds (worker threads, timers).
        /// </summary>
        public static void WaitFor(Func<bool> condition, int seconds = 20)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!condition())
            {
                if (DateTime.Now > end)
                    throw new TimeoutException();
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        /// <summary>
        /// Runs a click handler whose control the designer keeps hidden from the user.
        /// </summary>
        public static void Handler(Form form, string name)
        {
            form.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, EventArgs.Empty });
            Pump();
        }

        /// <summary>
        /// Whether a plug-in form is ready for its next command: none running (m_bCommandRunning),
        /// no device open (m_hDevice) and its panel (the form, where it has none) enabled.
        /// </summary>
        public static bool Idle(Form form)
        {
            Func<string, object> field = name => form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
            Control panel = form.Controls.Find("panel1", true).SingleOrDefault() ?? form;
            return !(bool)field("m_bCommandRunning") && (int)field("m_hDevice") == -1 && panel.Enabled;
        }

        /// <summary>
        /// Clicks a button and lets the message loop run until the output tells the job's end and
        /// the form is idle again (jobs that run on worker threads).
        /// </summary>
        public static void Run(Form form, string name, string end)
        {
            Click(form, name);
            WaitFor(() => Device.Output().Contains(end) && Idle(form));
        }

        /// <summary>
        /// Starts a job, clicks its button again (Stop) once a transfer is under way, and waits for
        /// the end it then reports and for the form to be idle.
        /// </summary>
        public static void RunAndStop(Form form, string name, string end)
        {
            Device.Mark();
            Click(form, name);
            WaitFor(() => Device.Output().Contains("[progress] 25%"));
            Assert.Equal("停止", Find<Button>(form, name).Text);
            Click(form, name);
            WaitFor(() => Device.Output().Contains(end) && Idle(form));
            Assert.NotEmpty(Device.Calls("sys_Stop"));
            Assert.NotEqual("停止", Find<Button>(form, name).Text);
        }

        /// <summary>
        /// A field or property of owner (of its type or a base type), public or not.
        /// </summary>
        public static T Member<T>(object owner, string name)
        {
            for (Type type = owner.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (field != null)
                    return (T)field.GetValue(owner);
                PropertyInfo property = type.GetProperty(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (property != null)
                    return (T)property.GetValue(owner);
            }
            throw new MissingMemberException(owner.GetType().Name, name);
        }

        public static T Find<T>(Control form, string name) where T : Control
        {
            Control[] found = form.Controls.Find(name, true);
            Assert.True(found.Length == 1, "control " + name);
            return (T)found[0];
        }

        /// <summary>
        /// Clicks a button as a user would (it must be visible and enabled) and waits for the
        /// handler, with its dialogs, to finish.
        /// </summary>
        public static void Click(Control form, string name)
        {
            Button button = Find<Button>(form, name);
            Assert.True(button.Visible && button.Enabled, name + " can be clicked");
            button.PerformClick();
            Pump();
        }
    }
}
