using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;

namespace VirtualMux.Tests
{
    /// <summary>
    /// The main window as Program starts it, in a fresh working directory, with instruments
    /// played through the SyComLib stand-in.
    /// </summary>
    public abstract class MainWindowTest : IDisposable
    {
        protected Form1 form;
        protected readonly List<IDisposable> toDispose = new List<IDisposable>();

        private readonly string workingDirectory;

        private readonly Timer forgottenMessageBoxes = new Timer { Interval = 1000 };
        protected int closedMessageBoxes;

        protected MainWindowTest()
        {
            // A message box that no test answers would wait forever: after 10 s it is closed, and
            // the test fails on what follows.
            Dictionary<Form, DateTime> seen = new Dictionary<Form, DateTime>();
            forgottenMessageBoxes.Tick += (sender, e) =>
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToArray())
                {
                    if (!seen.ContainsKey(box))
                        seen[box] = DateTime.Now;
                    else if (DateTime.Now - seen[box] > TimeSpan.FromSeconds(10))
                    {
                        box.Close();
                        closedMessageBoxes++;
                    }
                }
            };
            forgottenMessageBoxes.Start();
            workingDirectory = UI.NewWorkingDirectory();
            VMuxSettings.Instance.ResetParameters();
            VMuxSettings.Instance.SavedInfo.Clear();
        }

        protected AbstractMode Mode
        {
            get { return UI.Get<AbstractMode>(form, "_mode"); }
        }

        /// <summary>Plays an instrument at name, answering ID? with id.</summary>
        protected PlayedInstrument Plug(string name, string id = "SY289")
        {
            PlayedInstrument instrument = new PlayedInstrument(name, id);
            toDispose.Add(instrument);
            return instrument;
        }

        /// <summary>Starts the window with the stand-in set to the USB instruments at these names.</summary>
        protected void Start(params string[] names)
        {
            StartWith(string.Join(";", names.Select(name => "usb," + Path.GetFullPath(name) + ",SY289")));
        }

        /// <summary>Starts the window with the stand-in's setting as given.</summary>
        protected void StartWith(string setting)
        {
            Environment.SetEnvironmentVariable("SYCOMLIB_DEVICES", setting);
            form = new Form1();
            form.Show();
        }

        /// <summary>Waits for the channel's instrument to be connected and named.</summary>
        protected Instrument Connected(int channel, string name)
        {
            Instrument instrument = null;
            UI.WaitFor(() => Mode.Instruments.TryGetValue(channel, out instrument) && instrument.Device != null
                && instrument.Device.CurrentState == ConnectionState.DEVICE_CONNECTED && instrument.InstrumentDisplayName == name);
            return instrument;
        }

        protected SerialPort OpenVirtualPort(int number)
        {
            SerialPort port = new SerialPort("COM" + number) { ReadTimeout = 5000 };
            port.Open();
            toDispose.Add(port);
            return port;
        }

        /// <summary>The channel's settings row, once the window has made it.</summary>
        protected ConnectionPanel Panel(int channel)
        {
            Dictionary<int, ConnectionPanel> panels = UI.Get<Dictionary<int, ConnectionPanel>>(form, "_connectionPanels");
            UI.WaitFor(() => panels.ContainsKey(channel));
            return panels[channel];
        }

        /// <summary>Commits a choice in a settings row's combo box, as the user does.</summary>
        protected void Choose(int channel, string combo, int index)
        {
            ConnectionPanel panel = Panel(channel);
            UI.Get<ComboBox>(panel, combo).SelectedIndex = index;
            UI.Call(panel, combo + "_SelectionChangeCommitted", null, EventArgs.Empty);
        }

        protected string PanelText(int channel, string label)
        {
            return UI.Get<Control>(Panel(channel), label).Text;
        }

        public virtual void Dispose()
        {
            forgottenMessageBoxes.Dispose();
            if (form != null && !form.IsDisposed)
                UI.Call(form, "Quit");
            foreach (IDisposable item in toDispose)
                item.Dispose();
            try
            {
                Directory.Delete(workingDirectory, true);
            }
            catch (IOException)
            {
            }
        }
    }

    public static class PortExtensions
    {
        /// <summary>Reads what the program wrote, up to and with the given end.</summary>
        public static string ReadUntil(this SerialPort port, string end)
        {
            string text = "";
            while (!text.EndsWith(end))
                text += (char)port.ReadByte();
            return text;
        }
    }
}
