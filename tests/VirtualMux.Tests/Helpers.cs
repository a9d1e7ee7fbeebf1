using System;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace VirtualMux.Tests
{
    /// <summary>
    /// A device at the far end of a socat pseudo-terminal pair: the program opens the name given
    /// (COMn for the terminal, a path for the SyComLib stand-in), the test plays the device on the
    /// other end, name + ".dev".
    /// </summary>
    public sealed class DevicePty : IDisposable
    {
        private readonly Process socat;
        public readonly string PortName;
        public readonly string DevicePath;
        public readonly SerialPort Device;

        public DevicePty(int number) : this("COM" + number)
        {
        }

        public DevicePty(string portName)
        {
            PortName = portName;
            DevicePath = Path.Combine(Environment.CurrentDirectory, PortName + ".dev");
            File.Delete(PortName);
            File.Delete(DevicePath);
            socat = Process.Start(new ProcessStartInfo("socat",
                "pty,raw,echo=0,link=" + PortName + " pty,raw,echo=0,link=" + DevicePath) { UseShellExecute = false });
            for (int i = 0; i < 100 && !(File.Exists(PortName) && File.Exists(DevicePath)); i++)
                Thread.Sleep(50);
            Device = new SerialPort(DevicePath) { ReadTimeout = 3000 };
            Device.Open();
        }

        /// <summary>Reads what the program wrote, up to and with the given end.</summary>
        public string ReadUntil(string end)
        {
            string text = "";
            while (!text.EndsWith(end))
                text += (char)Device.ReadByte();
            return text;
        }

        public void Dispose()
        {
            Device.Close();
            if (!socat.HasExited) socat.Kill();
            socat.WaitForExit();
        }
    }

    /// <summary>
    /// An instrument played for the SyComLib stand-in: it answers each command it knows after
    /// Answers, and records every command it gets.
    /// </summary>
    public sealed class PlayedInstrument : IDisposable
    {
        public readonly DevicePty Pty;
        public readonly System.Collections.Generic.Dictionary<string, string> Answers = new System.Collections.Generic.Dictionary<string, string>();
        public readonly System.Collections.Concurrent.BlockingCollection<string> Commands = new System.Collections.Concurrent.BlockingCollection<string>();
        private readonly Thread player;

        public PlayedInstrument(string name, string id)
        {
            Pty = new DevicePty(name);
            Answers["ID?"] = id;
            player = new Thread(() =>
            {
                while (Pty.Device.IsOpen)
                {
                    try
                    {
                        string command = Pty.Device.ReadTo("\r");
                        Commands.Add(command);
                        string answer;
                        lock (Answers)
                            if (Answers.TryGetValue(command, out answer))
                                Pty.Device.Write(answer + "\r");
                    }
                    catch (TimeoutException)
                    {
                    }
                    catch (Exception)
                    {
                        return;
                    }
                }
            }) { IsBackground = true };
            Pty.Device.ReadTimeout = 300;
            player.Start();
        }

        /// <summary>The setting entry that plugs this instrument into the stand-in.</summary>
        public string Setting
        {
            get { return "usb," + Path.GetFullPath(Pty.PortName) + ",SY289"; }
        }

        /// <summary>
        /// The next command the program sent, or null when none came in time; the window messages
        /// are pumped meanwhile.
        /// </summary>
        public string NextCommand(int milliseconds = 5000)
        {
            string command = null;
            UI.WaitFor(() => Commands.TryTake(out command), milliseconds);
            return command;
        }

        public void Press(string value)
        {
            Pty.Device.Write(value + "\r");
        }

        public void Dispose()
        {
            Pty.Dispose();
        }
    }

    public static class UI
    {
        /// <summary>Every test runs in a fresh working directory, where the COMn links are made.</summary>
        public static string NewWorkingDirectory()
        {
            string dir = Path.Combine(Path.GetTempPath(), "vmux-test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            Environment.CurrentDirectory = dir;
            return dir;
        }

        public static T Get<T>(object owner, string field)
        {
            for (Type t = owner.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(field, BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public);
                if (f != null) return (T)f.GetValue(owner);
            }
            throw new MissingFieldException(owner.GetType().Name, field);
        }

        public static object Call(object owner, string method, params object[] args)
        {
            return owner.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(owner, args);
        }

        /// <summary>Pumps the window messages until the condition holds or the time is out.</summary>
        public static bool WaitFor(Func<bool> condition, int milliseconds = 5000)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!condition())
            {
                if (watch.ElapsedMilliseconds > milliseconds) return false;
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return true;
        }

        /// <summary>
        /// Runs answer on the next modal window that opens (a dialog or a message box) from inside
        /// its own message loop, and returns a function that gives the texts it held. A window
        /// that answer fails on is closed, so the test fails rather than waits; after 20 s the
        /// watch ends.
        /// </summary>
        public static Func<string> OnNextModal(Action<Form> answer)
        {
            string texts = null;
            Form[] before = Application.OpenForms.Cast<Form>().ToArray();
            Stopwatch watch = Stopwatch.StartNew();
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                Form modal = Application.OpenForms.Cast<Form>().FirstOrDefault(f => !before.Contains(f) && f.Visible);
                if (modal == null && watch.ElapsedMilliseconds < 20000) return;
                timer.Stop();
                if (modal == null) return;
                // A message box draws its text itself: it is read from the box's own field.
                FieldInfo message = modal.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                texts = modal.Text + "|" + AllText(modal) + "|" + (message == null ? "" : message.GetValue(modal));
                try
                {
                    answer(modal);
                }
                catch (Exception ex)
                {
                    texts += "|answer failed: " + ex;
                    modal.Close();
                }
            };
            timer.Start();
            return () => texts;
        }

        /// <summary>Gives the window with this title the keyboard focus, as a click would.</summary>
        public static void FocusWindow(string title)
        {
            Process xdotool = Process.Start(new ProcessStartInfo("xdotool", "search --name \"^" + title + "$\" windowfocus --sync") { UseShellExecute = false });
            WaitFor(() => xdotool.HasExited);
            WaitFor(() => false, 200);
        }

        /// <summary>Presses a key in the window that has the focus, with xdotool.</summary>
        public static void PressKey(string key)
        {
            Process xdotool = Process.Start(new ProcessStartInfo("xdotool", "key " + key) { UseShellExecute = false });
            WaitFor(() => xdotool.HasExited);
            WaitFor(() => false, 200);
        }

        public static Control[] AllControls(Control control)
        {
            return control.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(AllControls(c))).ToArray();
        }

        public static string AllText(Control control)
        {
            return string.Join("|", control.Controls.Cast<Control>().Select(c => c.Text + "|" + AllText(c)));
        }
    }
}
