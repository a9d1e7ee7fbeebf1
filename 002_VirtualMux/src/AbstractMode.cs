using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;
using AxVSPortLib;

namespace VirtualMux
{
    /// <summary>
    /// What every mode shares: the instruments by channel, the free channels 1 to 32, the virtual
    /// ports in use, the active channel, and the main window it reports to.
    /// </summary>
    public abstract class AbstractMode
    {
        public const int MAX_CHANNELS = 32;

        protected readonly Dictionary<int, Instrument> dictInstrument = new Dictionary<int, Instrument>();
        protected readonly object _instrumentListLock = new object();
        /// <summary>
        /// Index 0 is channel 1; true while the channel is free.
        /// </summary>
        protected readonly bool[] freeChannels = Enumerable.Repeat(true, MAX_CHANNELS).ToArray();
        /// <summary>
        /// The virtual port control behind each port number in use.
        /// </summary>
        protected readonly Dictionary<int, AxVSPortAx> usedVirtualPortList = new Dictionary<int, AxVSPortAx>();
        protected readonly object lockAddVirtualPort = new object();

        private int _currentActiveChannel;
        private Form1 _window;

        /// <summary>
        /// The channel the data trigger asks; 0 for none.
        /// </summary>
        public int CurrentActiveChannel
        {
            get { return _currentActiveChannel; }
            set
            {
                _currentActiveChannel = value;
                UpdateUIFunction();
            }
        }

        public bool IsSettingsOpen { get; set; }

        /// <summary>
        /// The window that shows the channels; its virtual port controls are the ones the mode
        /// hands out.
        /// </summary>
        public Form1 Window
        {
            get { return _window; }
            set
            {
                _window = value;
                ComLib.Instance.DeviceDetected += ComLib_DeviceDetected;
                ComLib.Instance.DeviceRemoved += ComLib_DeviceRemoved;
            }
        }

        private void ComLib_DeviceDetected(object sender, CustomEventArgs<CommDevice> e)
        {
            DeviceDetectedFunction(e.Value);
        }

        private void ComLib_DeviceRemoved(object sender, CustomEventArgs<CommDevice> e)
        {
            DeviceRemovedFunction(e.Value);
        }

        /// <summary>
        /// Stops listening to the library and removes every virtual port.
        /// </summary>
        public virtual void Quit()
        {
            ComLib.Instance.DeviceDetected -= ComLib_DeviceDetected;
            ComLib.Instance.DeviceRemoved -= ComLib_DeviceRemoved;
            lock (lockAddVirtualPort)
            {
                foreach (AxVSPortAx port in usedVirtualPortList.Values)
                    port.DeletePort();
                usedVirtualPortList.Clear();
            }
        }

        public Dictionary<int, Instrument> Instruments
        {
            get { lock (_instrumentListLock) { return new Dictionary<int, Instrument>(dictInstrument); } }
        }

        public abstract bool InitMode();

        protected abstract void DeviceDetectedFunction(CommDevice device);

        protected abstract bool AssignVirtualPort(Instrument instrument, int numPort, bool createVp);

        /// <summary>
        /// The instrument keeps its channel and port, shown disconnected until its device returns.
        /// </summary>
        protected virtual void DeviceRemovedFunction(CommDevice device)
        {
            foreach (Instrument instr in Instruments.Values)
            {
                if (instr.Device == device)
                {
                    UpdateConnectionStateOnUI(instr.ChannelNumber, false);
                    UpdateUIFunction();
                }
            }
        }

        protected bool findNextFreeChannel(out int channel)
        {
            for (int i = 0; i < MAX_CHANNELS; i++)
            {
                if (freeChannels[i] && !dictInstrument.ContainsKey(i + 1))
                {
                    channel = i + 1;
                    return true;
                }
            }
            channel = -1;
            return false;
        }

        protected bool HasReachLimitConnection(CommDevice device)
        {
            return dictInstrument.Count >= MAX_CHANNELS;
        }

        /// <summary>
        /// The first of the window's port controls that no port number uses; null when all are
        /// in use.
        /// </summary>
        protected AxVSPortAx FindNextVirtualPort()
        {
            return Window.VirtualPortControls.FirstOrDefault(port => !usedVirtualPortList.ContainsValue(port));
        }

        /// <summary>
        /// The lowest COM number that no instrument uses and no real port has.
        /// </summary>
        protected int FindNextFreePort()
        {
            string[] realPorts = SerialPort.GetPortNames();
            HashSet<int> used = new HashSet<int>(usedVirtualPortList.Keys);
            foreach (Instrument instr in Instruments.Values)
                if (instr.VirtualPort != null)
                    used.Add(instr.VirtualPort.VirtualPortNumber);
            int number = 1;
            while (used.Contains(number) || realPorts.Contains("COM" + number))
                number++;
            return number;
        }

        /// <summary>
        /// Sends the action's command to each listed channel that holds an instrument.
        /// </summary>
        public void SendCommandToAll(List<int> channels, Actions action)
        {
            Dictionary<int, Instrument> instruments = Instruments;
            foreach (int channel in channels)
            {
                Instrument instr;
                if (instruments.TryGetValue(channel, out instr))
                    instr.SendCommand(action.Command);
            }
        }

        #region UI callbacks, through the window

        protected void AssignInstrumentToUI(int channel, Instrument instrument)
        {
            Window.AssignInstrumentToUI(channel, instrument);
        }

        protected void UpdateConnectionStateOnUI(int channel, bool isConnected)
        {
            Window.UpdateConnectionStateOnUI(channel, isConnected);
        }

        protected void UpdateInfoMessage(string message)
        {
            Window.UpdateInfoMessage(message);
        }

        protected void ErrorCreateVirtualCom(int channel)
        {
            Window.ErrorCreateVirtualCom(channel);
        }

        protected void UpdateUIFunction()
        {
            if (Window != null)
                Window.UpdateChannels();
        }

        protected void DisplayValueEventChanged(object sender, CustomEventArgs<string> args)
        {
            Window.UpdateValueOnUI(((Instrument)sender).ChannelNumber, args.Value);
        }

        protected void Instrument_InstrumentDisplayNameChanged(object sender, MultipleEventArgs<int, string> args)
        {
            Window.UpdateDisplayNameOnUI(args.Value1, args.Value2);
        }

        protected void Instrument_ActiveChannelChanged(object sender, CustomEventArgs<int> args)
        {
            CurrentActiveChannel = args.Value;
        }

        protected void InstrumentAutoDetected(object sender, CustomEventArgs<Instrument> args)
        {
            CurrentActiveChannel = args.Value.ChannelNumber;
        }

        /// <summary>
        /// A footswitch press does what the data trigger does.
        /// </summary>
        protected void BtPedalPressEvent(object sender, EventArgs args)
        {
            Window.PerformDataTrigger();
        }

        #endregion
    }
}
