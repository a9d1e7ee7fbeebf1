using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using AxVSPortLib;

namespace VirtualMux
{
    /// <summary>
    /// The main window: the 32 channel buttons, the settings panel with one ConnectionPanel per
    /// instrument, and the buttons of the program's jobs. The mode it creates finds the
    /// instruments; the window shows them.
    /// </summary>
    public partial class Form1 : Form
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

        private readonly AbstractMode _mode;
        private readonly Translation _translation = new Translation();
        private readonly Dictionary<int, ConnectionPanel> _connectionPanels = new Dictionary<int, ConnectionPanel>();
        private readonly Button[] _channelButtons;

        /// <summary>
        /// The virtual port controls, axVSPortAx01 to axVSPortAx32, in order.
        /// </summary>
        public AxVSPortAx[] VirtualPortControls { get; private set; }

        public AbstractMode Mode
        {
            get { return _mode; }
        }

        public Form1()
        {
            InitializeComponent();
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

            _mode = new NormalMode();
            _mode.Window = this;
            _mode.InitMode();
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

        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        private void Form1_FormClosed(object sender, FormClosedEventArgs e)
        {
            _mode.Quit();
            ComLib.Instance.Quit();
        }

        /// <summary>
        /// Runs action on the window's thread; from another thread it is posted and this returns
        /// at once.
        /// </summary>
        private void RunOnUI(Action action)
        {
            if (IsDisposed)
                return;
            if (InvokeRequired)
                BeginInvoke(action);
            else
                action();
        }

        #region Called by the mode

        public void AssignInstrumentToUI(int channel, Instrument instrument)
        {
            RunOnUI(() =>
            {
                ConnectionPanel panel;
                if (!_connectionPanels.TryGetValue(channel, out panel))
                {
                    panel = new ConnectionPanel(channel);
                    _connectionPanels.Add(channel, panel);
                    pnlSettingsChannel.Controls.Add(panel);
                }
                panel.AssignInstrumentDelegate(instrument);
                UpdateChannels();
            });
        }

        public void UpdateConnectionStateOnUI(int channel, bool isConnected)
        {
            RunOnUI(() =>
            {
                ConnectionPanel panel;
                if (_connectionPanels.TryGetValue(channel, out panel))
                    panel.UpdateConnectionStateDelegate(isConnected);
                UpdateChannels();
            });
        }

        public void UpdateValueOnUI(int channel, string value)
        {
            RunOnUI(() =>
            {
                ConnectionPanel panel;
                if (_connectionPanels.TryGetValue(channel, out panel))
                    panel.UpdateLblValueDelegate(value);
            });
        }

        public void UpdateDisplayNameOnUI(int channel, string name)
        {
            RunOnUI(() =>
            {
                ConnectionPanel panel;
                if (_connectionPanels.TryGetValue(channel, out panel))
                    panel.UpdateLblInstrumentDisplayNameDelegate(name);
            });
        }

        public void ErrorCreateVirtualCom(int channel)
        {
            RunOnUI(() =>
            {
                ConnectionPanel panel;
                if (_connectionPanels.TryGetValue(channel, out panel))
                    panel.UpdateCmbOutPutComIsOpenDelegate(false);
            });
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
                    button.Font = new Font(button.Font, i + 1 == _mode.CurrentActiveChannel ? FontStyle.Bold : FontStyle.Regular);
                }
                label_connection.Text = _translation.readStringFromFile("strMainChannelUsed") + " " + instruments.Count;
                label_connected.Text = _translation.readStringFromFile("strMainChannelConnected") + " " + connected;
                label_disconnected.Text = _translation.readStringFromFile("strMainChannelDisconnected") + " " + disconnected;
                label_free.Text = _translation.readStringFromFile("strMainChannelFree") + " " + (AbstractMode.MAX_CHANNELS - instruments.Count);
                label_dongle.Text = _translation.readStringFromFile("strMainDongle") + " " + ComLib.Instance.BleMasters.Length;
            });
        }

        /// <summary>
        /// What the data trigger key and the footswitch do.
        /// </summary>
        public void PerformDataTrigger()
        {
        }

        #endregion

        #region Handlers the designer wires

        private void virtualCOM_Click(object sender, EventArgs e)
        {
        }

        private void axVSPortAx_OnRxChar(object sender, _IVSPortAxEvents_OnRxCharEvent e)
        {
        }

        private void axVSPortAxSycopro_OnRxChar(object sender, _IVSPortAxEvents_OnRxCharEvent e)
        {
        }

        private void button_export_Click(object sender, EventArgs e)
        {
        }

        private void button_scan_Click(object sender, EventArgs e)
        {
        }

        private void button_details_Click(object sender, EventArgs e)
        {
        }

        private void button_license_Click(object sender, EventArgs e)
        {
        }

        private void button_setCfg_Click(object sender, EventArgs e)
        {
        }

        private void button_load_Click(object sender, EventArgs e)
        {
        }

        private void button_Save_Click(object sender, EventArgs e)
        {
        }

        private void button_quit_Click(object sender, EventArgs e)
        {
        }

        private void button_help_Click(object sender, EventArgs e)
        {
        }

        private void button_terminal_Click(object sender, EventArgs e)
        {
        }

        private void button_reset_Click(object sender, EventArgs e)
        {
        }

        private void comboBox_outputPort_SelectionChangeCommitted(object sender, EventArgs e)
        {
        }

        private void chkActiveAutoSelect_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void label_busy_TextChanged(object sender, EventArgs e)
        {
        }

        #endregion
    }
}
