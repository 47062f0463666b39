using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ComEngine;
using GUI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    [CollectionDefinition("Engine")]
    public class EngineCollection : ICollectionFixture<Engine>
    {
    }

    /// <summary>
    /// What Program.Main holds for a run: ApplicationState.IsRunning and one UI thread. The
    /// engine's scanners start once per process, so IsRunning stays true until the last test has
    /// ended and is then set back to false, which ends every engine thread.
    /// </summary>
    public class Engine : IDisposable
    {
        private readonly Control _ui = new Control();

        public Engine()
        {
            Environment.SetEnvironmentVariable("XPORT_SEARCH_ADDRESS", "127.0.0.1");
            ApplicationState.ApplicationState.IsRunning = true;
            var ready = new ManualResetEvent(false);
            new Thread(() =>
            {
                _ui.CreateControl();
                IntPtr handle = _ui.Handle;
                ready.Set();
                Application.Run();
            }).Start();
            ready.WaitOne();
        }

        /// <summary>Runs p_func on the UI thread; a UI thread that stays blocked fails the test.</summary>
        public T Ui<T>(Func<T> p_func)
        {
            IAsyncResult call = _ui.BeginInvoke(p_func);
            Assert.True(call.AsyncWaitHandle.WaitOne(20000), "the UI thread is blocked");
            return (T)_ui.EndInvoke(call);
        }

        public void Ui(Action p_action)
        {
            Ui(() => { p_action(); return 0; });
        }

        /// <summary>Runs p_action on the UI thread without waiting, for what opens a modal dialog.</summary>
        public void Post(Action p_action)
        {
            _ui.BeginInvoke(p_action);
        }

        public void Dispose()
        {
            ApplicationState.ApplicationState.IsRunning = false;
            Ui(() => Application.ExitThread());
        }
    }

    /// <summary>
    /// Waiting, message boxes and control access for the tests, all through the UI thread.
    /// </summary>
    public static class Gui
    {
        public static void WaitUntil(Func<bool> p_condition, string p_what, int p_timeoutMs = 15000)
        {
            var sw = Stopwatch.StartNew();
            while (!p_condition())
            {
                Assert.True(sw.ElapsedMilliseconds < p_timeoutMs, "timed out waiting for " + p_what);
                Thread.Sleep(50);
            }
        }

        /// <summary>Texts of the open message boxes, closing them.</summary>
        public static List<string> DismissMessageBoxes(Engine p_engine)
        {
            return p_engine.Ui(() =>
            {
                var texts = new List<string>();
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                {
                    texts.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
                    box.Close();
                }
                return texts;
            });
        }

        /// <summary>Waits for a message box containing p_part and closes it.</summary>
        public static string WaitForMessage(Engine p_engine, string p_part)
        {
            string found = null;
            WaitUntil(() => (found = DismissMessageBoxes(p_engine).FirstOrDefault(t => t.Contains(p_part))) != null, "message " + p_part);
            return found;
        }

        /// <summary>Shows a modal dialog from p_open, lets p_inspect read it, then closes it.</summary>
        public static T WithDialog<T>(Engine p_engine, Action p_open, Func<Form, T> p_inspect) where T : class
        {
            Form dialog = null;
            var before = p_engine.Ui(() => Application.OpenForms.Cast<Form>().ToList());
            p_engine.Post(p_open);
            WaitUntil(() => (dialog = p_engine.Ui(() => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && !before.Contains(f)))) != null, "dialog");
            T result = p_engine.Ui(() => p_inspect(dialog));
            p_engine.Ui(() => dialog.Close());
            return result;
        }

        public static T Find<T>(Control p_parent, string p_name) where T : Control
        {
            return (T)p_parent.Controls.Find(p_name, true).Single();
        }

        /// <summary>Raises a control's protected On... method, as a user's action would.</summary>
        public static void Raise(Control p_control, string p_method, EventArgs p_args)
        {
            Type type = p_control.GetType();
            MethodInfo method = null;
            while (method == null)
            {
                method = type.GetMethod(p_method, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { p_args.GetType() }, null);
                type = type.BaseType;
            }
            method.Invoke(p_control, new object[] { p_args });
        }
    }

    /// <summary>
    /// One power supply stand-in (stubs/PowerSupplyStandIn) with the main window of the program,
    /// and what the engine announced: the connected interfaces and the probes' command sets.
    /// </summary>
    public class Session : IDisposable
    {
        public Engine Engine { get; private set; }
        public FrmMainWindow MainWindow { get; private set; }
        public List<AComInterface> Interfaces { get; } = new List<AComInterface>();

        private readonly Process _standIn;

        public Session(Engine p_engine, string p_dataFile)
        {
            Engine = p_engine;
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            _standIn = Process.Start(new ProcessStartInfo("mono", "\"" + Path.Combine(dir, "PowerSupplyStandIn.exe") + "\" \"" + Path.Combine(dir, "data", p_dataFile) + "\"")
            {
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                RedirectStandardError = true
            });
            string first = _standIn.StandardOutput.ReadLine();
            if (first == null || !first.StartsWith("ready"))
            {
                Assert.Fail("the stand-in did not start: " + _standIn.StandardError.ReadToEnd());
            }

            AComInterface.ComDeviceConnected += comDeviceConnected;
            MainWindow = Engine.Ui(() =>
            {
                var main = new FrmMainWindow();
                main.Show();
                return main;
            });
        }

        private void comDeviceConnected(object sender, ComInterfaceEventArgs e)
        {
            lock (Interfaces) Interfaces.Add(e.AComInterface);
        }

        public void Send(string p_line)
        {
            _standIn.StandardInput.WriteLine(p_line);
            Assert.Equal(p_line, _standIn.StandardOutput.ReadLine());
        }

        /// <summary>What a click on the Ethernet search window's row does.</summary>
        public Form ConnectXPort(string p_model, string p_serial)
        {
            Engine.Ui(() => ComXPort.Launch(new XPortConnectionData("127.0.0.1", p_model, p_serial)));
            return WaitForWindow(p_model + "[" + p_serial + "] (XPort)");
        }

        /// <summary>Points the FTDI stand-in at the device until the USB scanner has opened it.</summary>
        public Form ConnectUsb(string p_model, string p_serial)
        {
            Environment.SetEnvironmentVariable("FTDI_STANDIN_ENDPOINTS", "127.0.0.1:10001");
            try
            {
                return WaitForWindow(p_model + "[" + p_serial + "] (USB)");
            }
            finally
            {
                Environment.SetEnvironmentVariable("FTDI_STANDIN_ENDPOINTS", null);
            }
        }

        public Form WaitForWindow(string p_title)
        {
            Form window = null;
            Gui.WaitUntil(() => (window = Engine.Ui(() => MainWindow.MdiChildren.FirstOrDefault(f => f.Text == p_title && f.Visible))) != null, p_title);
            return window;
        }

        /// <summary>Waits for the PS window to show a probe in every slot listed.</summary>
        public void WaitForProbes(Form p_psWindow, params int[] p_slots)
        {
            foreach (int slot in p_slots)
            {
                Button button = Engine.Ui(() => Gui.Find<Button>(p_psWindow, "btnOpenBumbleBee" + slot));
                Gui.WaitUntil(() => Engine.Ui(() => button.Text) == "Open", "probe in slot " + slot);
            }
        }

        /// <summary>Clicks a slot's button and returns the probe window it shows or hides.</summary>
        public Form ToggleProbe(Form p_psWindow, int p_slot)
        {
            Engine.Ui(() => Gui.Find<Button>(p_psWindow, "btnOpenBumbleBee" + p_slot).PerformClick());
            return (Form)ProbeWindows(p_psWindow)[p_slot - 1];
        }

        /// <summary>The probe windows a supply window holds, one per slot.</summary>
        public static IProbe[] ProbeWindows(Form p_psWindow)
        {
            return (IProbe[])p_psWindow.GetType().GetField("_iProbes", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(p_psWindow);
        }

        public static T CommandSet<T>(Form p_probeWindow) where T : ACommandSet
        {
            return (T)p_probeWindow.GetType().GetField("_commandSet", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(p_probeWindow);
        }

        /// <summary>The stand-in's memory at a register, read through the program's own codec.</summary>
        public byte[] Memory(byte p_device, byte p_i2c, ushort p_register, ushort p_length)
        {
            byte[] reply = Interfaces.First(i => !i.Closed).DataCodec.Read(p_device, p_i2c, false, p_register, p_length);
            var bytes = new byte[p_length];
            for (int i = 0; i < p_length; i++)
            {
                bytes[i] = byte.Parse(System.Text.Encoding.ASCII.GetString(reply, DataCodec.CMessageOffset + 2 * i, 2), NumberStyles.HexNumber);
            }
            return bytes;
        }

        /// <summary>Ends the device and waits until the program has let go of it.</summary>
        public void StopStandIn()
        {
            if (!_standIn.HasExited)
            {
                _standIn.StandardInput.Close();
                _standIn.WaitForExit();
            }
        }

        public void Dispose()
        {
            StopStandIn();
            AComInterface.ComDeviceConnected -= comDeviceConnected;
            Gui.WaitUntil(() =>
            {
                Gui.DismissMessageBoxes(Engine);
                return Interfaces.All(i => i.Closed) && Engine.Ui(() => MainWindow.MdiChildren.All(f => f is FrmXPortScan || !(f.Text.StartsWith("PS-"))));
            }, "the supply windows to close");
            Engine.Ui(() => MainWindow.Close());
        }
    }
}
