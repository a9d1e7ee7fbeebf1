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

        private readonly List<CommDevice> _devices = new List<CommDevice>();

        private void ComLib_DeviceDetected(object sender, CustomEventArgs<CommDevice> e)
        {
            lock (_devices)
                _devices.Add(e.Value);
            DeviceDetectedFunction(e.Value);
        }

        private void ComLib_DeviceRemoved(object sender, CustomEventArgs<CommDevice> e)
        {
            lock (_devices)
                _devices.Remove(e.Value);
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

        /// <summary>
        /// Devices poll their values while the settings are open or channels are auto-selected.
        /// </summary>
        public void SetSettingsOpen(bool isOpen)
        {
            IsSettingsOpen = isOpen;
            RefreshPolling();
        }

        /// <summary>
        /// With auto-selection on, an instrument whose value moves becomes the active channel.
        /// </summary>
        public void SetChannelAutoSelection(bool isOn)
        {
            VMuxSettings.Instance.HasChannelAutoSelection = isOn;
            foreach (Instrument instr in Instruments.Values)
            {
                instr.AutoDetected -= InstrumentAutoDetected;
                if (isOn)
                    instr.AutoDetected += InstrumentAutoDetected;
            }
            RefreshPolling();
        }

        private void RefreshPolling()
        {
            foreach (Instrument instr in Instruments.Values)
                if (instr.Device != null)
                    instr.Device.NeedRefresh = IsSettingsOpen || VMuxSettings.Instance.HasChannelAutoSelection;
        }

        /// <summary>
        /// Moves an instrument to another channel; false when that channel is already used.
        /// </summary>
        public bool ChangeChannel(int oldChannel, int newChannel)
        {
            lock (_instrumentListLock)
            {
                Instrument instr;
                if (dictInstrument.ContainsKey(newChannel) || !dictInstrument.TryGetValue(oldChannel, out instr))
                    return false;
                dictInstrument.Remove(oldChannel);
                freeChannels[oldChannel - 1] = true;
                instr.ChannelNumber = newChannel;
                dictInstrument.Add(newChannel, instr);
                freeChannels[newChannel - 1] = false;
            }
            if (CurrentActiveChannel == oldChannel)
                CurrentActiveChannel = newChannel;
            UpdateUIFunction();
            return true;
        }

        /// <summary>
        /// Moves an instrument's output to virtual port number; false when the port could not be
        /// made.
        /// </summary>
        public bool ChangeVirtualPort(int channel, int number)
        {
            Instrument instr;
            if (!Instruments.TryGetValue(channel, out instr))
                return false;
            ReleaseVirtualPort(instr);
            return AssignVirtualPort(instr, number, true);
        }

        /// <summary>
        /// Sends every instrument to virtual port number, or, with 0, back to the port each had.
        /// </summary>
        public void RedirectAll(int number)
        {
            Dictionary<int, Instrument> instruments = Instruments;
            if (VMuxSettings.Instance.PortNumberRedirectAll == 0)
                foreach (Instrument instr in instruments.Values)
                    _ownPortNumbers[instr] = instr.VirtualPort != null ? instr.VirtualPort.VirtualPortNumber : -1;
            foreach (Instrument instr in instruments.Values)
                ReleaseVirtualPort(instr);
            VMuxSettings.Instance.PortNumberRedirectAll = number;
            foreach (Instrument instr in instruments.Values)
            {
                int own;
                bool created = AssignVirtualPort(instr, _ownPortNumbers.TryGetValue(instr, out own) ? own : -1, true);
                Window.AssignInstrumentToUI(instr.ChannelNumber, instr);
                if (!created)
                    ErrorCreateVirtualCom(instr.ChannelNumber);
            }
            if (number == 0)
                _ownPortNumbers.Clear();
        }

        private readonly Dictionary<Instrument, int> _ownPortNumbers = new Dictionary<Instrument, int>();
        private readonly Dictionary<Instrument, SavedInfos> _loadedInfos = new Dictionary<Instrument, SavedInfos>();

        /// <summary>
        /// Detaches an instrument from its virtual port, and removes the port when no other
        /// instrument uses it.
        /// </summary>
        protected void ReleaseVirtualPort(Instrument instr)
        {
            if (instr.VirtualPort == null || instr.VirtualPort.VirtualPort == null)
                return;
            lock (lockAddVirtualPort)
            {
                AxVSPortAx control = instr.VirtualPort.VirtualPort;
                control.OnRxChar -= instr.ReceiveFromVirtualPort;
                bool shared = Instruments.Values.Any(other => other != instr && other.VirtualPort != null && other.VirtualPort.VirtualPort == control);
                if (!shared)
                {
                    usedVirtualPortList.Remove(instr.VirtualPort.VirtualPortNumber);
                    instr.VirtualPort.DeleteVirtualPort();
                }
                instr.VirtualPort = new EltimaVirtualPort();
            }
        }

        /// <summary>
        /// Deletes the channel's instrument, freeing its channel and port. Its device is let go,
        /// or, without letDeviceGo, kept to join the next configuration.
        /// </summary>
        public void DeleteInstrument(int channel, bool letDeviceGo = true)
        {
            Instrument instr;
            if (!Instruments.TryGetValue(channel, out instr))
                return;
            if (letDeviceGo)
            {
                instr.DeleteInstrument();
                lock (_devices)
                    _devices.Remove(instr.Device);
            }
            ReleaseVirtualPort(instr);
            lock (_instrumentListLock)
            {
                dictInstrument.Remove(channel);
                freeChannels[channel - 1] = true;
            }
            if (CurrentActiveChannel == channel)
                CurrentActiveChannel = 0;
            UpdateUIFunction();
        }

        /// <summary>
        /// The instruments as the configuration keeps them.
        /// </summary>
        public List<SavedInfos> SaveInstruments()
        {
            List<SavedInfos> saved = new List<SavedInfos>();
            foreach (Instrument instr in Instruments.Values)
            {
                BLEDevice bleDevice = instr.Device as BLEDevice;
                SavedInfos loaded;
                // An instrument whose device has yet to appear keeps the entry it was loaded from.
                SavedInfos info = instr.Device == null && _loadedInfos.TryGetValue(instr, out loaded) ? loaded
                    : bleDevice == null ? new SavedInfos() : new SavedBleInfos
                {
                    DongleMacAddress = bleDevice.getMacMaster(),
                    Bond = bleDevice.BtInstr.bond,
                    WriteHandle = (int)bleDevice.getWriteHandle()
                };
                int own;
                // While redirected, each instrument's own port is kept rather than the shared one.
                info.VirtualPortNumber = _ownPortNumbers.TryGetValue(instr, out own) && own > 0 ? own
                    : instr.VirtualPort != null ? instr.VirtualPort.VirtualPortNumber : 0;
                info.InstrId = instr.Id;
                info.MultiplicationFactor = (int)instr.MultiplicationFactor;
                info.InstrName = instr.CustomName;
                info.UniqueId = instr.UniqueId;
                info.ChannelNumber = instr.ChannelNumber;
                info.SerialPortName = instr.SerialPortName;
                info.IsBle = instr.IsBle;
                saved.Add(info);
            }
            return saved;
        }

        /// <summary>
        /// Puts the configuration's instruments on their channels and ports, shown disconnected
        /// until their device appears; devices already there join them.
        /// </summary>
        public void LoadInstruments(List<SavedInfos> saved)
        {
            foreach (SavedInfos info in saved)
            {
                if (info.ChannelNumber < 1 || info.ChannelNumber > MAX_CHANNELS || Instruments.ContainsKey(info.ChannelNumber))
                    continue;
                Instrument instr = new Instrument
                {
                    UniqueId = info.UniqueId ?? "",
                    Id = info.InstrId ?? "",
                    CustomName = info.InstrName ?? "",
                    MultiplicationFactor = info.MultiplicationFactor == 0 ? 1 : info.MultiplicationFactor,
                    ChannelNumber = info.ChannelNumber,
                    SerialPortName = info.SerialPortName ?? "",
                    IsBle = info.IsBle
                };
                lock (_instrumentListLock)
                {
                    dictInstrument.Add(instr.ChannelNumber, instr);
                    freeChannels[instr.ChannelNumber - 1] = false;
                }
                _loadedInfos[instr] = info;
                if (VMuxSettings.Instance.PortNumberRedirectAll > 0)
                    _ownPortNumbers[instr] = info.VirtualPortNumber;
                AssignVirtualPort(instr, info.VirtualPortNumber, false);
                AssignInstrumentToUI(instr.ChannelNumber, instr);
            }
            CommDevice[] devices;
            lock (_devices)
                devices = _devices.ToArray();
            foreach (CommDevice device in devices)
                DeviceDetectedFunction(device);
            UpdateUIFunction();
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
