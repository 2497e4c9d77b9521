using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DrataVel.Reader.Language;

namespace DrataVel.Reader.Demo.Tests
{
    /// <summary>
    /// Drives the program's windows from tests: fields and handlers by reflection (on the object's type
    /// or a base type), tips, modal dialogs by a timer, the reader stand-in.
    /// </summary>
    internal static class Ui
    {
        private const BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public;

        private static T Member<T>(object o, string name, Func<Type, T> find) where T : MemberInfo
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                T m = find(t);
                if (m != null)
                {
                    return m;
                }
            }
            throw new MissingMemberException(o.GetType().Name, name);
        }

        public static T Field<T>(object o, string name)
        {
            return (T)Member(o, name, t => t.GetField(name, Any)).GetValue(o);
        }

        public static void SetField(object o, string name, object value)
        {
            Member(o, name, t => t.GetField(name, Any)).SetValue(o, value);
        }

        public static object Call(object o, string name, params object[] args)
        {
            try
            {
                // By name and number of arguments (a handler may share its name with the base's On... method).
                return Member(o, name, t => t.GetMethods(Any).FirstOrDefault(m => m.Name == name && m.GetParameters().Length == args.Length)).Invoke(o, args);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>Runs an event handler as its control would.</summary>
        public static void Click(object o, string handler)
        {
            Call(o, handler, null, EventArgs.Empty);
        }

        /// <summary>The text of the named control, set first when text is given.</summary>
        public static string Text(object o, string name, string text = null)
        {
            Control c = Field<Control>(o, name);
            if (text != null)
            {
                c.Text = text;
            }
            return c.Text;
        }

        /// <summary>The selected index of the named combo, set first when index is given.</summary>
        public static int Index(object o, string name, int? index = null)
        {
            ComboBox c = Field<ComboBox>(o, name);
            if (index != null)
            {
                c.SelectedIndex = index.Value;
            }
            return c.SelectedIndex;
        }

        /// <summary>Whether the named box is checked, set first when check is given.</summary>
        public static bool Check(object o, string name, bool? check = null)
        {
            CheckBox c = Field<CheckBox>(o, name);
            if (check != null)
            {
                c.Checked = check.Value;
            }
            return c.Checked;
        }

        /// <summary>Runs the window's messages until the condition holds or the time is up.</summary>
        public static bool Pump(Func<bool> done, int ms)
        {
            Stopwatch w = Stopwatch.StartNew();
            while (!done())
            {
                if (w.ElapsedMilliseconds > ms)
                {
                    return false;
                }
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return true;
        }

        /// <summary>Answers each modal dialog of type T (that matches) once, from inside its own message loop.</summary>
        public static IDisposable OnModal<T>(Action<T> answer, Func<T, bool> match = null) where T : Form
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                foreach (T f in Application.OpenForms.OfType<T>().Where(f => f.Modal && f.Visible && f.Tag == null && (match == null || match(f))).ToList())
                {
                    f.Tag = "answered";
                    answer(f);
                }
            };
            timer.Start();
            return timer;
        }

        /// <summary>Runs a handler of the window and does the job in the modal dialog T it opens, then closes the dialog;
        /// what the job throws (a failed assert) is thrown here.</summary>
        public static void Dialog<T>(Form form, string handler, Action<T> job) where T : Form
        {
            Exception error = null;
            bool shown = false;
            using (OnModal<T>(f =>
            {
                shown = true;
                try
                {
                    job(f);
                }
                catch (Exception e)
                {
                    error = e;
                }
                f.Close();
            }))
            {
                Click(form, handler);
            }
            if (error != null)
            {
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(error).Throw();
            }
            Xunit.Assert.True(shown, typeof(T).Name + " not shown");
        }

        public static MainFormV4 NewMain()
        {
            MainFormV4 form = new MainFormV4();
            _ = form.Handle;
            // A test that ends early still leaves no reader events for the disposed window.
            form.Disposed += (s, e) =>
            {
                form.CloseConn();
                EndWaitLoop(form);
            };
            return form;
        }

        /// <summary>Detaches a window whose Init ran from the SDK's log, so its log worker gets no more lines once it is gone.</summary>
        public static void Release(MainFormV4 form)
        {
            FieldInfo log = typeof(DrataVel.Reader.Api.Utils.Log).GetField("OnApiLog", BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public);
            Delegate all = (Delegate)log.GetValue(null);
            foreach (Delegate d in all?.GetInvocationList().Where(d => d.Target == form) ?? Enumerable.Empty<Delegate>())
            {
                all = Delegate.Remove(all, d);
            }
            log.SetValue(null, all);
            form.CloseConn();
            EndWaitLoop(form);
        }

        /// <summary>Ends the read-stop wait loop a read starts: it waits without limit, and Mono's domain unload hangs on it.</summary>
        private static void EndWaitLoop(MainFormV4 form)
        {
            EndLoop(form, "waitLoopRunning", "stopSignal", "stopTimeoutSignal");
        }

        /// <summary>Ends a window's loop that waits on its signals without limit: its flag goes off, and the signals are
        /// pulsed for a while, since one pulse is lost when the loop is not waiting yet.</summary>
        public static void EndLoop(object form, string running, params string[] signals)
        {
            SetField(form, running, false);
            Pump(() =>
            {
                foreach (string signal in signals)
                {
                    object o = Field<object>(form, signal);
                    lock (o)
                    {
                        Monitor.PulseAll(o);
                    }
                }
                return false;
            }, 500);
        }

        /// <summary>A new main window on a link to the reader stand-in.</summary>
        public static MainFormV4 Connected(ReaderSimFixture sim)
        {
            MainFormV4 form = NewMain();
            Open(form, sim);
            return form;
        }

        public static void Open(MainFormV4 form, ReaderSimFixture sim)
        {
            form.clientConn = sim.Open();
            form.Subscribe();
            form.Echo(new InvokeData(eDisplayType.IsOnline, true));
            form.EnableButton(eReaderState.Connected);
        }

        /// <summary>A text of the program's hidden message table, as the program shows it.</summary>
        public static string Msg(int id)
        {
            return RCL.Val(ResourceStrings.Messages.BmDbNlrLi89(id));
        }

        /// <summary>Whether the window shows the tip (a toast label), waiting for it up to ms.</summary>
        public static bool Tip(Form form, string text, int ms = 1000)
        {
            return Pump(() => form.Controls.OfType<Label>().Any(l => l.Text == text), ms);
        }

        public static void ClearTips(Form form)
        {
            form.Controls.OfType<Label>().ToList().ForEach(l => l.Dispose());
        }

        /// <summary>The tips the window shows after the job (joined by "|"), or null when it shows none.</summary>
        public static string Tips(Form form, Action job)
        {
            ClearTips(form);
            job();
            string[] tips = form.Controls.OfType<Label>().Select(l => l.Text).ToArray();
            return tips.Length == 0 ? null : string.Join("|", tips);
        }

        /// <summary>Runs a handler of the window (with the given arguments, else as a click) and gives back the tips it showed.</summary>
        public static string Act(Form form, string handler, params object[] args)
        {
            return Tips(form, () => Call(form, handler, args.Length > 0 ? args : new object[] { null, EventArgs.Empty }));
        }

        /// <summary>The lines the reader SDK sent while the job ran (the "send:" lines of its API log).</summary>
        public static string Sent(Action job)
        {
            System.Collections.Concurrent.ConcurrentQueue<string> lines = new System.Collections.Concurrent.ConcurrentQueue<string>();
            DrataVel.Reader.Api.Utils.delegateApiLog log = m =>
            {
                if (m.Contains(" send: "))
                {
                    lines.Enqueue(m);
                }
            };
            DrataVel.Reader.Api.Utils.Log.OnApiLog += log;
            try
            {
                job();
            }
            finally
            {
                DrataVel.Reader.Api.Utils.Log.OnApiLog -= log;
            }
            return string.Join("\n", lines);
        }

        /// <summary>Answers a save-file dialog: the file name typed and saved, or cancelled when file is null.</summary>
        public static void SaveAs(Form dialog, string file)
        {
            // Mono's dialog lists its folder on a worker that reports back to the open dialog.
            Pump(() => false, 1000);
            if (file == null)
            {
                dialog.DialogResult = DialogResult.Cancel;
                return;
            }
            Func<Control, System.Collections.Generic.IEnumerable<Control>> all = null;
            all = c => c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(all(x)));
            all(dialog).OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = file;
            ((Button)dialog.AcceptButton).PerformClick();
        }

        /// <summary>The antenna boxes of the window's antenna pages.</summary>
        public static System.Collections.Generic.IEnumerable<DevComponents.DotNetBar.Controls.CheckBoxX> Antennas(MainFormV4 form)
        {
            return Field<GroupBox>(form, "antennaControl").Controls.OfType<Control>().SelectMany(p => p.Controls.OfType<Control>())
                .SelectMany(p => p.Controls.OfType<DevComponents.DotNetBar.Controls.CheckBoxX>());
        }

        public static DevComponents.DotNetBar.Controls.CheckBoxX Antenna(MainFormV4 form, int n)
        {
            return Antennas(form).Single(b => b.Text == "天线" + n);
        }

        /// <summary>Chooses the protocol by the text of its button.</summary>
        public static void Protocol(MainFormV4 form, string name)
        {
            Field<GroupBox>(form, "inventoryModeControl").Controls.OfType<RadioButton>().Single(r => r.Text == name).Checked = true;
        }

        public static int FreePort()
        {
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        /// <summary>Starts a reader stand-in (stubs/ReaderSim/bin/Release/net48/ReaderSim.exe, built by test.sh) with the given arguments.</summary>
        public static Process StartSim(string args)
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory, exe;
            while (!File.Exists(exe = Path.Combine(dir, "stubs", "ReaderSim", "bin", "Release", "net48", "ReaderSim.exe")))
            {
                dir = Path.GetDirectoryName(dir.TrimEnd(Path.DirectorySeparatorChar)) ?? throw new FileNotFoundException("ReaderSim.exe is not built (./test.sh builds it)");
            }
            bool mono = Type.GetType("Mono.Runtime") != null;
            return Process.Start(new ProcessStartInfo(mono ? "mono" : exe, (mono ? "\"" + exe + "\" " : "") + args)
            {
                UseShellExecute = false,
                CreateNoWindow = true,
                RedirectStandardOutput = true
            });
        }
    }
}
