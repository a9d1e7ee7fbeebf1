/*
 * Builds the main window and links it to the rest of the program. The constructor creates a
 * NormalMode, hands it this window, subscribes to trigger, session and library events and loads
 * the saved configuration. Each public UI method reaches the controls through RunOnUI, so it can
 * be called from any thread. Settings rows are kept in a dictionary keyed by channel number, and
 * the row handlers keep that dictionary in step with the mode's channels. Key presses reach
 * triggers through the application-wide message filter, and a fired trigger either drives the
 * running sequence or asks instruments for data.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AxVSPortLib;
using Microsoft.Win32;

namespace VirtualMux
{
    /// <summary>
    /// The main window: the 32 channel buttons, the settings panel with one ConnectionPanel per
    /// instrument, and the buttons of the program's jobs. The mode it creates finds the
    /// instruments; the window shows them.
    /// </summary>
    public partial class Form1 : Form, IMessageFilter
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel pnlChannels;
        private System.Windows.Forms.Label label_sycopro;
        private System.Windows.Forms.Label label_busy;
        private System.Windows.Forms.Button virtualCOM32;
        private System.Windows.Forms.Button virtualCOM31;
        private System.Windows.Forms.Button virtualCOM30;
        private System.Windows.Forms.Button virtualCOM29;
        private System.Windows.Forms.Button virtualCOM28;
        private System.Windows.Forms.Button virtualCOM27;
        private System.Windows.Forms.Button virtualCOM26;
        private System.Windows.Forms.Button virtualCOM25;
        private System.Windows.Forms.Button virtualCOM24;
        private System.Windows.Forms.Button virtualCOM23;
        private System.Windows.Forms.Button virtualCOM22;
        private System.Windows.Forms.Button virtualCOM21;
        private System.Windows.Forms.Button virtualCOM20;
        private System.Windows.Forms.Button virtualCOM19;
        private System.Windows.Forms.Button virtualCOM18;
        private System.Windows.Forms.Button virtualCOM17;
        private System.Windows.Forms.Button virtualCOM16;
        private System.Windows.Forms.Button virtualCOM15;
        private System.Windows.Forms.Button virtualCOM14;
        private System.Windows.Forms.Button virtualCOM13;
        private System.Windows.Forms.Button virtualCOM12;
        private System.Windows.Forms.Button virtualCOM11;
        private System.Windows.Forms.Button virtualCOM10;
        private System.Windows.Forms.Button virtualCOM09;
        private System.Windows.Forms.Label label1_channel;
        private System.Windows.Forms.Button virtualCOM08;
        private System.Windows.Forms.Button virtualCOM07;
        private System.Windows.Forms.Button virtualCOM06;
        private System.Windows.Forms.Button virtualCOM05;
        private System.Windows.Forms.Button virtualCOM04;
        private System.Windows.Forms.Button virtualCOM03;
        private System.Windows.Forms.Button virtualCOM02;
        private System.Windows.Forms.Button virtualCOM01;
        private AxVSPortLib.AxVSPortAx axVSPortAxSycopro;
        private AxVSPortLib.AxVSPortAx axVSPortAx32;
        private AxVSPortLib.AxVSPortAx axVSPortAx31;
        private AxVSPortLib.AxVSPortAx axVSPortAx30;
        private AxVSPortLib.AxVSPortAx axVSPortAx29;
        private AxVSPortLib.AxVSPortAx axVSPortAx28;
        private AxVSPortLib.AxVSPortAx axVSPortAx27;
        private AxVSPortLib.AxVSPortAx axVSPortAx26;
        private AxVSPortLib.AxVSPortAx axVSPortAx25;
        private AxVSPortLib.AxVSPortAx axVSPortAx24;
        private AxVSPortLib.AxVSPortAx axVSPortAx23;
        private AxVSPortLib.AxVSPortAx axVSPortAx22;
        private AxVSPortLib.AxVSPortAx axVSPortAx21;
        private AxVSPortLib.AxVSPortAx axVSPortAx20;
        private AxVSPortLib.AxVSPortAx axVSPortAx19;
        private AxVSPortLib.AxVSPortAx axVSPortAx18;
        private AxVSPortLib.AxVSPortAx axVSPortAx17;
        private AxVSPortLib.AxVSPortAx axVSPortAx16;
        private AxVSPortLib.AxVSPortAx axVSPortAx15;
        private AxVSPortLib.AxVSPortAx axVSPortAx14;
        private AxVSPortLib.AxVSPortAx axVSPortAx13;
        private AxVSPortLib.AxVSPortAx axVSPortAx12;
        private AxVSPortLib.AxVSPortAx axVSPortAx11;
        private AxVSPortLib.AxVSPortAx axVSPortAx10;
        private System.Windows.Forms.Button btnOptions;
        private System.Windows.Forms.Button btnScan;
        private System.Windows.Forms.FlowLayoutPanel pnlSettingsChannel;
        private System.Windows.Forms.Panel pnlConnectionInfos;
        private System.Windows.Forms.Label label_dongle;
        private System.Windows.Forms.Label label_free;
        private System.Windows.Forms.Label label_disconnected;
        private System.Windows.Forms.Label label_connected;
        private System.Windows.Forms.Label label_connection;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel pnlCustomTitle;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Panel pnlTitleSettings;
        private System.Windows.Forms.Label label_title5;
        private System.Windows.Forms.Label label_title2;
        private System.Windows.Forms.Label label_title1;
        private System.Windows.Forms.Label label_title4;
        private System.Windows.Forms.Label label_title0;
        private System.Windows.Forms.Label label_title3;
        private System.Windows.Forms.Button btnSettings;
        private System.Windows.Forms.Label label_settings2_title;
        private System.Windows.Forms.ComboBox comboBox_outputPort;
        private System.Windows.Forms.Label label_outputPort;
        private System.Windows.Forms.Panel pnlButtonSettings;
        private System.Windows.Forms.Button btnLicense;
        private System.Windows.Forms.Button btnSetConfig;
        private System.Windows.Forms.Button btnLoadConfig;
        private System.Windows.Forms.Button btnSaveConfig;
        private System.Windows.Forms.Button btnQuit;
        private System.Windows.Forms.Button btnHelp;
        private System.Windows.Forms.Button btnTerminal;
        private System.Windows.Forms.Button btnResetConfig;
        private System.Windows.Forms.PictureBox pictureBox1;
        private AxVSPortLib.AxVSPortAx axVSPortAx01;
        private AxVSPortLib.AxVSPortAx axVSPortAx02;
        private AxVSPortLib.AxVSPortAx axVSPortAx03;
        private AxVSPortLib.AxVSPortAx axVSPortAx04;
        private AxVSPortLib.AxVSPortAx axVSPortAx06;
        private AxVSPortLib.AxVSPortAx axVSPortAx07;
        private AxVSPortLib.AxVSPortAx axVSPortAx08;
        private AxVSPortLib.AxVSPortAx axVSPortAx05;
        private AxVSPortLib.AxVSPortAx axVSPortAx09;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.CheckBox chkActiveAutoSelect;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.PictureBox pibInfos;
        private System.Windows.Forms.Label lblInfos;
        private System.Windows.Forms.Panel pnlChannelOptions;
        private System.Windows.Forms.ToolTip toolTip1;

        /// <summary>
        /// Owns the instruments. The window only reads _mode.Instruments and passes the user's
        /// choices on to it.
        /// </summary>
        private readonly AbstractMode _mode;
        private readonly Translation _translation = new Translation();
        /// <summary>
        /// Settings rows by channel number. A row is re-keyed when its channel changes, so OnPanel
        /// still finds it under the new number.
        /// </summary>
        private readonly Dictionary<int, ConnectionPanel> _connectionPanels = new Dictionary<int, ConnectionPanel>();
        /// <summary>
        /// Index i holds the button of channel i + 1; UpdateChannels relies on this order.
        /// </summary>
        private readonly Button[] _channelButtons;
        private readonly OptionViewModel _optionViewModel = new OptionViewModel();
        /// <summary>
        /// The window height with the settings panel closed, taken right after the designer layout.
        /// </summary>
        private readonly int _closedHeight;
        /// <summary>
        /// Toggled by button_details_Click and passed on to the mode.
        /// </summary>
        private bool _isSettingsOpen;
        /// <summary>
        /// Set only by Quit, so the Close it calls is not turned into a minimise.
        /// </summary>
        private bool _isQuitting;
        /// <summary>
        /// The keyboard triggers whose key is registered, once per registration.
        /// </summary>
        private readonly List<KeyboardTrigger> _registeredTriggers = new List<KeyboardTrigger>();
        private readonly SequenceDisplayViewModel _sequenceViewModel = new SequenceDisplayViewModel();
        /// <summary>
        /// The open sequence window, or null before the first one. Once closed it is disposed and
        /// ShowSequence builds a new one.
        /// </summary>
        private SequencesDisplay _sequencesDisplay;
        /// <summary>
        /// The channel last asked in SEQUENCE export, 0 before the first request.
        /// </summary>
        private int _lastAskedChannel;

        /// <summary>
        /// The virtual port controls, axVSPortAx01 to axVSPortAx32, in order.
        /// </summary>
        public AxVSPortAx[] VirtualPortControls { get; private set; }

        public Form1()
        {
            InitializeComponent();
            // Ratio to the 96 dpi baseline: a 144 dpi screen gives 1.5.
            using (Graphics graphics = CreateGraphics())
                GeneralConst.ScreenScalingFactor = graphics.DpiX / 96f;

            _channelButtons = new Button[] { virtualCOM01, virtualCOM02, virtualCOM03, virtualCOM04, virtualCOM05,
                virtualCOM06, virtualCOM07, virtualCOM08, virtualCOM09, virtualCOM10, virtualCOM11, virtualCOM12,
                virtualCOM13, virtualCOM14, virtualCOM15, virtualCOM16, virtualCOM17, virtualCOM18, virtualCOM19,
                virtualCOM20, virtualCOM21, virtualCOM22, virtualCOM23, virtualCOM24, virtualCOM25, virtualCOM26,
                virtualCOM27, virtualCOM28, virtualCOM29, virtualCOM30, virtualCOM31, virtualCOM32 };
            VirtualPortControls = new AxVSPortAx[] { axVSPortAx01, axVSPortAx02, axVSPortAx03, axVSPortAx04,
                axVSPortAx05, axVSPortAx06, axVSPortAx07, axVSPortAx08, axVSPortAx09, axVSPortAx10, axVSPortAx11,
                axVSPortAx12, axVSPortAx13, axVSPortAx14, axVSPortAx15, axVSPortAx16, axVSPortAx17, axVSPortAx18,
                axVSPortAx19, axVSPortAx20, axVSPortAx21, axVSPortAx22, axVSPortAx23, axVSPortAx24, axVSPortAx25,
                axVSPortAx26, axVSPortAx27, axVSPortAx28, axVSPortAx29, axVSPortAx30, axVSPortAx31, axVSPortAx32 };

            // The mode is given its window before InitMode runs, and it exists before anything
            // below reads _mode or calls UpdateChannels.
            _mode = new NormalMode();
            _mode.Window = this;
            _mode.InitMode();

            _closedHeight = Height;
            btnSettings.Text = _translation.readStringFromFile("strButtonSettingOpen");
            // Item 0 is "---" and item i is COMi, so the selected index equals the port number,
            // with 0 meaning no shared port.
            comboBox_outputPort.Items.Add("---");
            for (int i = 1; i <= 255; i++)
                comboBox_outputPort.Items.Add("COM" + i);
            comboBox_outputPort.SelectedIndex = 0;
            // Hidden until label_busy gets text; label_busy_TextChanged then keeps its visibility
            // in step with its text.
            label_busy.Visible = false;
            SystemEvents.SessionSwitch += SystemEvents_SessionSwitch;
            // The handlers are attached before the data trigger is enabled and before the
            // configuration loads, so any registrations raised then are already recorded.
            foreach (KeyboardTrigger trigger in TriggerManager.Instance.Triggers.OfType<KeyboardTrigger>())
            {
                trigger.RegisterKeyEvent += KeyboardTrigger_RegisterKeyEvent;
                trigger.UnregisterKeyEvent += KeyboardTrigger_UnregisterKeyEvent;
                trigger.Triggered += Trigger_Triggered;
            }
            // As a message filter, the window sees the key messages of every window of this
            // program before they are dispatched.
            Application.AddMessageFilter(this);
            ComLib.Instance.MastersChanged += ComLib_MastersChanged;
            _sequenceViewModel.SetMode(_mode);
            _sequenceViewModel.NoTriggerEvent += SequenceViewModel_NoTriggerEvent;

            // The current data trigger is enabled first; LoadConfiguration then moves the
            // registration through ApplyDataTrigger if the file names another trigger.
            VMuxSettings.Instance.DataTrigger.EnableTrigger();
            // The configuration kept at the config path comes back at start.
            if (File.Exists(VMuxSettings.ConfigPath))
                LoadConfiguration(VMuxSettings.ConfigPath);
            // Colours the buttons and fills the counters even when no configuration was loaded.
            UpdateChannels();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private void Form1_Shown(object sender, EventArgs e)
        {
            // The library starts once the window can show what it finds.
            ComLib.Instance.Init();
        }

        /// <summary>
        /// The red cross only minimises, unless "Quit on red cross click" is set.
        /// </summary>
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only a user close is turned into a minimise. Quit sets _isQuitting so its own Close
            // goes through, and other close reasons, such as Windows shutting down, are never
            // cancelled.
            if (!_isQuitting && e.CloseReason == CloseReason.UserClosing && !VMuxSettings.Instance.HasToQuitVMUXOnRedCrossClick)
            {
                e.Cancel = true;
                ShowInTaskbar = VMuxSettings.Instance.MustKeepInTaskbar;
                WindowState = FormWindowState.Minimized;
            }
        }

        private void Form1_FormClosed(object sender, FormClosedEventArgs e)
        {
            // SystemEvents, the message filter, the library and the triggers keep references to
            // this window in shared state, so each is detached before the window goes.
            SystemEvents.SessionSwitch -= SystemEvents_SessionSwitch;
            Application.RemoveMessageFilter(this);
            ComLib.Instance.MastersChanged -= ComLib_MastersChanged;
            foreach (KeyboardTrigger trigger in TriggerManager.Instance.Triggers.OfType<KeyboardTrigger>())
            {
                trigger.RegisterKeyEvent -= KeyboardTrigger_RegisterKeyEvent;
                trigger.UnregisterKeyEvent -= KeyboardTrigger_UnregisterKeyEvent;
                trigger.Triggered -= Trigger_Triggered;
            }
            if (_sequencesDisplay != null)
                _sequencesDisplay.Close();
            // The mode is stopped before the library.
            _mode.Quit();
            ComLib.Instance.Quit();
        }

        private void Quit()
        {
            _isQuitting = true;
            // With _isQuitting set, Form1_FormClosing lets this close through even when the red
            // cross would only minimise.
            Close();
        }

        private void SystemEvents_SessionSwitch(object sender, SessionSwitchEventArgs e)
        {
            // Any session switch, such as locking or logging off, quits when the setting is on.
            // Quit is run on the window's thread.
            if (VMuxSettings.Instance.HasToQuitVMUXWhenLogOff)
                RunOnUI(Quit);
        }

        /// <summary>
        /// Runs action on the window's thread; from another thread it is posted and this returns
        /// at once.
        /// </summary>
        private void RunOnUI(Action action)
        {
            // After disposal nothing runs, so late calls from elsewhere are dropped.
            if (IsDisposed)
                return;
            // BeginInvoke queues calls in order, so a row update posted before UpdateChannels also
            // runs before it.
            if (InvokeRequired)
                BeginInvoke(action);
            else
                action();
        }

        #region Called by the mode

        public void AssignInstrumentToUI(int channel, Instrument instrument)
        {
            // The first instrument given to a channel creates that channel's row and hooks the
            // row's events. Later assignments to the same channel reuse the row and only swap its
            // instrument.
            RunOnUI(() =>
            {
                ConnectionPanel panel;
                if (!_connectionPanels.TryGetValue(channel, out panel))
                {
                    panel = new ConnectionPanel(channel);
                    panel.BtnDeleteChannelClick += ConnectionPanel_BtnDeleteChannelClick;
                    panel.CmbChannelSelectionChanged += ConnectionPanel_CmbChannelSelectionChanged;
                    panel.CmbOutputComChanged += ConnectionPanel_CmbOutputComChanged;
                    _connectionPanels.Add(channel, panel);
                    pnlSettingsChannel.Controls.Add(panel);
                }
                panel.AssignInstrumentDelegate(instrument);
                UpdateChannels();
            });
        }

        /// <summary>
        /// Runs action on the channel's settings row, on the window's thread, when it has one.
        /// </summary>
        private void OnPanel(int channel, Action<ConnectionPanel> action)
        {
            RunOnUI(() =>
            {
                ConnectionPanel panel;
                // A channel with no row, for example one just deleted, ignores the update.
                if (_connectionPanels.TryGetValue(channel, out panel))
                    action(panel);
            });
        }

        public void UpdateConnectionStateOnUI(int channel, bool isConnected)
        {
            OnPanel(channel, panel => panel.UpdateConnectionStateDelegate(isConnected));
            // The counters change with the state, so the buttons are recoloured too. This is
            // posted after the row update.
            UpdateChannels();
        }

        public void UpdateValueOnUI(int channel, string value)
        {
            OnPanel(channel, panel => panel.UpdateLblValueDelegate(value));
        }

        public void UpdateDisplayNameOnUI(int channel, string name)
        {
            OnPanel(channel, panel => panel.UpdateLblInstrumentDisplayNameDelegate(name));
        }

        public void ErrorCreateVirtualCom(int channel)
        {
            // Marks the row's port selector as not open.
            OnPanel(channel, panel => panel.UpdateCmbOutPutComIsOpenDelegate(false));
        }

        public void UpdateInfoMessage(string message)
        {
            RunOnUI(() => lblInfos.Text = message);
        }

        /// <summary>
        /// Colours each channel button after its instrument's state (free, connected,
        /// disconnected), marks the active channel, and counts the channels.
        /// </summary>
        public void UpdateChannels()
        {
            RunOnUI(() =>
            {
                // A channel with no instrument counts as free. A channel whose instrument has no
                // device or a device that is not connected counts as disconnected. With
                // instruments on channels 1, 2 and 5 and only 2 connected, the labels read used 3,
                // connected 1, disconnected 2 and free MAX_CHANNELS minus 3.
                Dictionary<int, Instrument> instruments = _mode.Instruments;
                int connected = 0, disconnected = 0;
                for (int i = 0; i < _channelButtons.Length; i++)
                {
                    Button button = _channelButtons[i];
                    Instrument instr;
                    if (!instruments.TryGetValue(i + 1, out instr))
                    {
                        button.BackColor = SystemColors.Control;
                    }
                    else if (instr.Device != null && instr.Device.CurrentState == ConnectionState.DEVICE_CONNECTED)
                    {
                        button.BackColor = GeneralConst.COLOR_CONNECTED;
                        connected++;
                    }
                    else
                    {
                        button.BackColor = GeneralConst.COLOR_DISCONNECTED;
                        disconnected++;
                    }
                    // A new Font is made each time because a Font's style cannot be changed; only
                    // the active channel's button is bold.
                    button.Font = new Font(button.Font, i + 1 == _mode.CurrentActiveChannel ? FontStyle.Bold : FontStyle.Regular);
                }
                label_connection.Text = _translation.readStringFromFile("strMainChannelUsed") + " " + instruments.Count;
                label_connected.Text = _translation.readStringFromFile("strMainChannelConnected") + " " + connected;
                label_disconnected.Text = _translation.readStringFromFile("strMainChannelDisconnected") + " " + disconnected;
                label_free.Text = _translation.readStringFromFile("strMainChannelFree") + " " + (AbstractMode.MAX_CHANNELS - instruments.Count);
                BLEMaster[] dongles = ComLib.Instance.BleMasters;
                // The dongle count gets a firmware warning when any dongle reports the wrong
                // firmware.
                label_dongle.Text = _translation.readStringFromFile("strMainDongle") + " " + dongles.Length
                    + (dongles.Any(dongle => dongle.HasWrongFirmware) ? " (" + _translation.readStringFromFile("strMainWarning") + ": firmware)" : "");
                // An empty text here hides the label through label_busy_TextChanged.
                label_busy.Text = dongles.Any(dongle => dongle.IsScanning) ? _translation.readStringFromFile("strScanningScanning") : "";
            });
        }

        private void ComLib_MastersChanged(object sender, EventArgs e)
        {
            // Dongles that appear or go change the dongle and scanning labels, so the counters are
            // rebuilt.
            UpdateChannels();
        }

        /// <summary>
        /// A footswitch press does what the data trigger key does.
        /// </summary>
        public void PerformDataTrigger()
        {
            RunOnUI(() => Trigger_Triggered(VMuxSettings.Instance.DataTrigger, EventArgs.Empty));
        }

        #endregion

        #region Data trigger and sequence

        private void KeyboardTrigger_RegisterKeyEvent(object sender, EventArgs e)
        {
            // A trigger registered twice is listed twice, and each unregistration removes one
            // entry.
            _registeredTriggers.Add((KeyboardTrigger)sender);
        }

        private void KeyboardTrigger_UnregisterKeyEvent(object sender, CustomEventArgs<Keys> e)
        {
            _registeredTriggers.Remove((KeyboardTrigger)sender);
        }

        private const int WM_KEYDOWN = 0x100;
        private const int WM_SYSKEYDOWN = 0x104;

        /// <summary>
        /// A registered key, pressed in any window of the program, fires its trigger; modifier 2
        /// is Ctrl.
        /// </summary>
        public bool PreFilterMessage(ref Message m)
        {
            // Only key-down messages, including those sent while Alt is held, are looked at;
            // everything else passes on.
            if (m.Msg != WM_KEYDOWN && m.Msg != WM_SYSKEYDOWN)
                return false;
            // Only the key code bits of WParam are kept.
            Keys key = (Keys)(m.WParam.ToInt64() & (long)Keys.KeyCode);
            // Ctrl is the only modifier recognised: Ctrl+F9 gives modifier 2, and F9 alone or with
            // Shift gives 0.
            int modifier = (ModifierKeys & Keys.Control) == Keys.Control ? 2 : 0;
            // Distinct fires a trigger once even when it is listed several times.
            KeyboardTrigger[] fired = _registeredTriggers.Where(t => t.Key == key && t.Modifier == modifier).Distinct().ToArray();
            foreach (KeyboardTrigger trigger in fired)
                trigger.Fire();
            // Returning true swallows the key, so a key bound to a trigger never reaches the
            // focused control.
            return fired.Length > 0;
        }

        /// <summary>
        /// A trigger fired: the running sequence's timer trigger starts or stops the timer, the
        /// current step's trigger runs the step, and otherwise the data trigger does what
        /// "F9/Footswitch performs..." says.
        /// </summary>
        private void Trigger_Triggered(object sender, EventArgs e)
        {
            if (_sequenceViewModel.IsSequenceActive)
            {
                // While the sequence timer is on, its trigger toggles the timer and step triggers
                // are not checked. Without the timer, the current step's trigger performs that
                // step.
                if (_sequenceViewModel.Timer.IsActive && sender == _sequenceViewModel.Timer.TimerTrigger)
                {
                    if (_sequenceViewModel.HasTimerRunning)
                        _sequenceViewModel.StopTimer();
                    else
                        _sequenceViewModel.StartSequenceWithTimer();
                    return;
                }
                SequenceObject step = _sequenceViewModel.GetCurrentSequenceAction;
                if (!_sequenceViewModel.Timer.IsActive && step != null && sender == step.Trigger)
                {
                    PerformSequenceStep();
                    return;
                }
            }
            // A trigger that did not act on the sequence does something only if it is the data
            // trigger, even while a sequence runs.
            if (sender != VMuxSettings.Instance.DataTrigger)
                return;
            if (VMuxSettings.Instance.F9Perform == F9Perform.F9_SEQUENCE)
                ShowSequence();
            else
                RequestData();
        }

        /// <summary>
        /// Asks a value of the active channel, of every channel, or of the next channel in turn,
        /// after the export type; each reply is exported and written to its virtual port.
        /// </summary>
        private void RequestData()
        {
            Dictionary<int, Instrument> instruments = _mode.Instruments;
            Instrument instr;
            switch (VMuxSettings.Instance.ExportType)
            {
                case ExportType.ACTIF:
                    // ACTIF asks only the active channel; nothing is sent when that channel has no
                    // instrument.
                    if (instruments.TryGetValue(_mode.CurrentActiveChannel, out instr))
                        instr.SendCommand("?");
                    break;
                case ExportType.ALL:
                    // ALL asks every instrument in channel order.
                    foreach (Instrument each in instruments.Values.OrderBy(i => i.ChannelNumber))
                        each.SendCommand("?");
                    break;
                case ExportType.SEQUENCE:
                    if (instruments.Count == 0)
                        break;
                    int[] channels = instruments.Keys.OrderBy(c => c).ToArray();
                    // Takes the next used channel above the last one asked, and wraps to the
                    // lowest. With channels 2, 5 and 9, after 5 comes 9; after 9, FirstOrDefault
                    // gives 0, so channel 2 is asked.
                    _lastAskedChannel = channels.FirstOrDefault(c => c > _lastAskedChannel);
                    if (_lastAskedChannel == 0)
                        _lastAskedChannel = channels[0];
                    instruments[_lastAskedChannel].SendCommand("?");
                    break;
            }
        }

        /// <summary>
        /// Shows the sequence defined in the options and starts it; a sequence already running is
        /// only shown again.
        /// </summary>
        private void ShowSequence()
        {
            // A sequence window that is still open is shown again without restarting or reloading
            // the sequence.
            if (_sequencesDisplay != null && !_sequencesDisplay.IsDisposed)
            {
                _sequencesDisplay.Show();
                return;
            }
            // The steps are copied into a new list before the view model takes them.
            List<SequenceObject> steps = _optionViewModel.SequenceViewModel.Sequence.ToList();
            if (steps.Count == 0)
            {
                UpdateInfoMessage("Define a sequence in the options first.");
                return;
            }
            _sequenceViewModel.AddSequencesList(steps);
            // The timer settings from the options go with the steps, so Trigger_Triggered can tell
            // a timer run from a stepped one.
            _sequenceViewModel.Timer = _optionViewModel.SequenceViewModel.Timer;
            _sequencesDisplay = new SequencesDisplay(_sequenceViewModel);
            // Closing the window ends the sequence. The closed window is disposed, so the next
            // data trigger builds a new one.
            _sequencesDisplay.FormClosed += (sender, e) => _sequenceViewModel.EndSequence();
            _sequencesDisplay.Show();
        }

        /// <summary>
        /// Sends the current step's action to its channels and moves to the next step.
        /// </summary>
        private void PerformSequenceStep()
        {
            SequenceObject step = _sequenceViewModel.GetCurrentSequenceAction;
            // The step is performed while it is still current; only then does the view model move
            // on.
            _mode.SendCommandToAll(step.ListChannels, step.Action);
            _sequenceViewModel.ActiveNextAction();
        }

        private void SequenceViewModel_NoTriggerEvent(object sender, EventArgs e)
        {
            // Raised by the sequence view model; the current step runs the same way as when its
            // trigger fires.
            PerformSequenceStep();
        }

        /// <summary>
        /// Moves the key registration from the old data trigger to the current one.
        /// </summary>
        private void ApplyDataTrigger(ITriggerSource old)
        {
            // Nothing changes when the same trigger object is still the data trigger. Otherwise
            // the old one is disabled first, so its key stops firing before the new one is
            // enabled.
            if (old == VMuxSettings.Instance.DataTrigger)
                return;
            if (old != null)
                old.DisableTrigger();
            VMuxSettings.Instance.DataTrigger.EnableTrigger();
        }

        #endregion

        #region Settings panel rows

        private void ConnectionPanel_BtnDeleteChannelClick(object sender, CustomEventArgs<int> args)
        {
            DeleteChannel(args.Value);
        }

        /// <summary>
        /// Deletes the channel's instrument (see AbstractMode.DeleteInstrument) and its settings row.
        /// </summary>
        private void DeleteChannel(int channel, bool letDeviceGo = true)
        {
            // The mode forgets the instrument first. A channel without a row stops here.
            _mode.DeleteInstrument(channel, letDeviceGo);
            ConnectionPanel panel;
            if (!_connectionPanels.TryGetValue(channel, out panel))
                return;
            _connectionPanels.Remove(channel);
            // The row releases its own resources before it leaves the settings panel and is
            // disposed.
            panel.DisposeConnectionPanel();
            pnlSettingsChannel.Controls.Remove(panel);
            panel.Dispose();
        }

        /// <summary>
        /// A channel already used is refused, and the row shows its channel again.
        /// </summary>
        private void ConnectionPanel_CmbChannelSelectionChanged(object sender, MultipleEventArgs<int, int> args)
        {
            ConnectionPanel panel = (ConnectionPanel)sender;
            // An unchanged selection does nothing. Value1 is the row's old channel and Value2 the
            // new one.
            if (args.Value1 == args.Value2)
                return;
            // The mode refuses a channel that is already in use.
            if (!_mode.ChangeChannel(args.Value1, args.Value2))
            {
                MessageBox.Show(_translation.readStringFromFile("strMainAlreadyUsedchannel"),
                    _translation.readStringFromFile("strMainWarning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // The row's selector goes back to the old channel, and the dictionary keeps its
                // old key.
                panel.UpdateCmbChannelSelectionIndexDelegate(args.Value1);
                return;
            }
            // The row is re-keyed so updates for the new channel find it.
            _connectionPanels.Remove(args.Value1);
            _connectionPanels.Add(args.Value2, panel);
            panel.ChannelNumber = args.Value2;
        }

        /// <summary>
        /// The port is shown red when it could not be made.
        /// </summary>
        private void ConnectionPanel_CmbOutputComChanged(object sender, CustomEventArgs<int> args)
        {
            ConnectionPanel panel = (ConnectionPanel)sender;
            panel.UpdateCmbOutPutComIsOpenDelegate(_mode.ChangeVirtualPort(panel.ChannelNumber, args.Value));
        }

        #endregion

        #region Configuration

        /// <summary>
        /// Makes the file's settings and instruments the program's; a file that cannot be read
        /// gives a message and changes nothing.
        /// </summary>
        private void LoadConfiguration(string path)
        {
            // Kept before loading, because loading replaces the settings that hold the data
            // trigger.
            ITriggerSource dataTrigger = VMuxSettings.Instance.DataTrigger;
            try
            {
                VMuxSettings.Load(path);
            }
            catch (Exception ex)
            {
                MessageBox.Show("The configuration file \"" + path + "\" cannot be read: " + (ex.InnerException ?? ex).Message,
                    _translation.readStringFromFile("strMainWarning"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                // On a failed read no channel has been touched yet.
                return;
            }
            // Channels are cleared without letting their devices go, unlike a reset, before the
            // file's instruments are loaded.
            foreach (int channel in _mode.Instruments.Keys)
                DeleteChannel(channel, false);
            chkActiveAutoSelect.Checked = VMuxSettings.Instance.HasChannelAutoSelection;
            // The index equals the saved port number, following the output port items built in the
            // constructor.
            comboBox_outputPort.SelectedIndex = VMuxSettings.Instance.PortNumberRedirectAll;
            // The file's instruments are created only after the old channels are gone, so their
            // channels are free.
            _mode.LoadInstruments(VMuxSettings.Instance.SavedInfo);
            ApplyDataTrigger(dataTrigger);
        }

        private void button_Save_Click(object sender, EventArgs e)
        {
            // The mode's current instruments are stored in the settings before they are written.
            VMuxSettings.Instance.SavedInfo = _mode.SaveInstruments();
            try
            {
                VMuxSettings.Instance.Save(VMuxSettings.ConfigPath);
            }
            catch (Exception ex)
            {
                // A failed save only shows its message; the settings in memory stay as they are.
                MessageBox.Show(ex.Message, _translation.readStringFromFile("strMainWarning"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void button_load_Click(object sender, EventArgs e)
        {
            // The dialog starts at the current configuration path.
            openFileDialog1.FileName = VMuxSettings.ConfigPath;
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
                LoadConfiguration(openFileDialog1.FileName);
        }

        private void button_setCfg_Click(object sender, EventArgs e)
        {
            // Only the path used by later saves and by the next start changes; nothing is written
            // now.
            saveFileDialog1.FileName = VMuxSettings.ConfigPath;
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                VMuxSettings.ConfigPath = saveFileDialog1.FileName;
        }

        private void button_reset_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(_translation.readStringFromFile("strResetConfigAreYouSure"), _translation.readStringFromFile("strSettingConfiguration"),
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            // Unlike loading, a reset lets each channel's device go.
            foreach (int channel in _mode.Instruments.Keys)
                DeleteChannel(channel);
            // Read before the reset for the same reason as in LoadConfiguration.
            ITriggerSource dataTrigger = VMuxSettings.Instance.DataTrigger;
            VMuxSettings.Instance.ResetParameters();
            // With the saved instruments cleared, the next save stores no channel.
            VMuxSettings.Instance.SavedInfo.Clear();
            ApplyDataTrigger(dataTrigger);
            chkActiveAutoSelect.Checked = false;
            // Index 0, "---", means no shared port.
            comboBox_outputPort.SelectedIndex = 0;
            UpdateChannels();
        }

        #endregion

        #region Handlers the designer wires

        /// <summary>
        /// A channel button makes its channel the active one.
        /// </summary>
        private void virtualCOM_Click(object sender, EventArgs e)
        {
            // Each channel button's text is its channel number.
            _mode.CurrentActiveChannel = int.Parse(((Button)sender).Text);
        }

        private void axVSPortAx_OnRxChar(object sender, _IVSPortAxEvents_OnRxCharEvent e)
        {
        }

        private void axVSPortAxSycopro_OnRxChar(object sender, _IVSPortAxEvents_OnRxCharEvent e)
        {
        }

        /// <summary>
        /// Opens the options; with password protection on, only after the right password.
        /// </summary>
        private void button_export_Click(object sender, EventArgs e)
        {
            // Without protection, the defined password is taken as the answer, so the check below
            // passes. Null means the password dialog was cancelled.
            string password = VMuxSettings.Instance.HasPasswordProtection ? AskPassword() : VMuxSettings.Instance.DefinedPassword;
            if (password == null)
                return;
            if (password != VMuxSettings.Instance.DefinedPassword)
            {
                MessageBox.Show("Wrong password.", _translation.readStringFromFile("strMainWarning"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // These settings are read before the options dialog so that its changes can be applied
            // afterwards, each only when its value changed.
            DisplayName displayName = VMuxSettings.Instance.ChoosenDisplayName;
            ITriggerSource dataTrigger = VMuxSettings.Instance.DataTrigger;
            bool runAtStartup = VMuxSettings.Instance.MustRunVmuxAtStartUp;
            using (OptionsForm options = new OptionsForm(_optionViewModel))
                options.ShowDialog(this);
            if (VMuxSettings.Instance.ChoosenDisplayName != displayName)
                foreach (Instrument instr in _mode.Instruments.Values)
                    instr.SendSelectedIdCommand();
            if (VMuxSettings.Instance.MustRunVmuxAtStartUp != runAtStartup)
                ApplyRunAtStartup();
            // Moves the key registration when the options chose another data trigger.
            ApplyDataTrigger(dataTrigger);
        }

        /// <summary>
        /// The current user's Run key starts the program when the setting is on.
        /// </summary>
        private void ApplyRunAtStartup()
        {
            // CreateSubKey opens the Run key or creates it, and DeleteValue with false does
            // nothing when the value is absent.
            using (RegistryKey run = Registry.CurrentUser.CreateSubKey(@"Software\Microsoft\Windows\CurrentVersion\Run"))
            {
                if (VMuxSettings.Instance.MustRunVmuxAtStartUp)
                    run.SetValue("Vmux", Application.ExecutablePath);
                else
                    run.DeleteValue("Vmux", false);
            }
        }

        private string AskPassword()
        {
            using (Form dialog = new Form())
            {
                TextBox password = new TextBox { PasswordChar = '*', Bounds = new Rectangle(10, 10, 200, 20) };
                Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Bounds = new Rectangle(54, 40, 75, 23) };
                Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Bounds = new Rectangle(135, 40, 75, 23) };
                dialog.Text = _translation.readStringFromFile("strOptionProtectPassword");
                dialog.ClientSize = new Size(220, 73);
                dialog.FormBorderStyle = FormBorderStyle.FixedDialog;
                dialog.StartPosition = FormStartPosition.CenterParent;
                dialog.Controls.AddRange(new Control[] { password, ok, cancel });
                // Enter confirms and Escape cancels; a cancel returns null, which the caller
                // treats as no attempt.
                dialog.AcceptButton = ok;
                dialog.CancelButton = cancel;
                return dialog.ShowDialog(this) == DialogResult.OK ? password.Text : null;
            }
        }

        /// <summary>
        /// Every dongle with room scans for a while and connects the instruments it finds.
        /// </summary>
        private void button_scan_Click(object sender, EventArgs e)
        {
            BLEMaster[] dongles = ComLib.Instance.BleMasters;
            string message = null;
            // Nothing starts when there is no dongle or every dongle is at capacity; the message
            // says which.
            if (dongles.Length == 0)
                message = _translation.readStringFromFile("strBluetoothMessageNoDongle");
            else if (dongles.All(dongle => dongle.ConnectedDevices >= dongle.Capacity))
                message = _translation.readStringFromFile("strBluetoothMessageAllDongleFull");
            if (message != null)
            {
                MessageBox.Show(message, _translation.readStringFromFile("strMainWarning"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // Full dongles are skipped. Each dongle that scans is set to a general scan, not a
            // scan by address.
            foreach (BLEMaster dongle in dongles.Where(dongle => dongle.ConnectedDevices < dongle.Capacity))
            {
                dongle.IsScanningByAddress = false;
                dongle.StartScan(-1);
            }
        }

        /// <summary>
        /// Opens or closes the settings panel; the devices poll their values while it is open.
        /// </summary>
        private void button_details_Click(object sender, EventArgs e)
        {
            _isSettingsOpen = !_isSettingsOpen;
            // The open height is the lower bottom of the two panels, plus an 8 pixel margin, plus
            // the frame. Bottoms of 600 and 580 with a 39 pixel frame give 647.
            Height = _isSettingsOpen ? Math.Max(panel3.Bottom, pnlButtonSettings.Bottom) + 8 + (Height - ClientSize.Height) : _closedHeight;
            btnSettings.Text = _translation.readStringFromFile(_isSettingsOpen ? "strButtonSettingClose" : "strButtonSettingOpen");
            _mode.SetSettingsOpen(_isSettingsOpen);
        }

        private void button_license_Click(object sender, EventArgs e)
        {
            Assembly assembly = Assembly.GetExecutingAssembly();
            MessageBox.Show(((AssemblyProductAttribute)assembly.GetCustomAttribute(typeof(AssemblyProductAttribute))).Product
                + " " + assembly.GetName().Version + Environment.NewLine
                + ((AssemblyCopyrightAttribute)assembly.GetCustomAttribute(typeof(AssemblyCopyrightAttribute))).Copyright,
                btnLicense.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void button_quit_Click(object sender, EventArgs e)
        {
            Quit();
        }

        /// <summary>
        /// Shows the help document shipped beside the program.
        /// </summary>
        private void button_help_Click(object sender, EventArgs e)
        {
            // The file is looked for in the program's folder; when it is absent, the window shows
            // its path instead.
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "VirtualMux.help.txt");
            using (Form help = new Form())
            {
                help.Text = _translation.readStringFromFile("strButtonHelp");
                help.ClientSize = new Size(520, 360);
                help.Controls.Add(new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical, Dock = DockStyle.Fill,
                    Text = File.Exists(path) ? File.ReadAllText(path) : path + " is missing." });
                help.ShowDialog(this);
            }
        }

        /// <summary>
        /// Opens the terminal on the active channel's virtual port, as an outside program would.
        /// </summary>
        private void button_terminal_Click(object sender, EventArgs e)
        {
            Instrument active;
            // The name is empty when the active channel has no instrument or its instrument has no
            // virtual port. It is set before the terminal form is created.
            Program.startup_serialPortname = _mode.Instruments.TryGetValue(_mode.CurrentActiveChannel, out active) && active.VirtualPort != null
                ? "COM" + active.VirtualPort.VirtualPortNumber : "";
            new CommBridazo.Form1().Show();
        }

        /// <summary>
        /// "---" gives each instrument its own port back; a COM port takes them all.
        /// </summary>
        private void comboBox_outputPort_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // The selected index is the port number, with 0 for "---".
            _mode.RedirectAll(comboBox_outputPort.SelectedIndex);
            // The info line shows the redirect message while a shared port is chosen and is
            // cleared otherwise.
            UpdateInfoMessage(comboBox_outputPort.SelectedIndex > 0 ? _translation.readStringFromFile("strBluetoothMessageRedirectAll") : "");
        }

        private void chkActiveAutoSelect_CheckedChanged(object sender, EventArgs e)
        {
            _mode.SetChannelAutoSelection(chkActiveAutoSelect.Checked);
        }

        private void label_busy_TextChanged(object sender, EventArgs e)
        {
            // The label shows only while it has text.
            label_busy.Visible = !string.IsNullOrEmpty(label_busy.Text);
        }

        #endregion
    }
}
