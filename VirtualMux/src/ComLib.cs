/*
 * Wraps the native SyComLib library and routes everything it reports. The library's callback only
 * queues a SyComLibMessage. A single background thread started by Init takes the messages in
 * arrival order and dispatches each one. A message whose token names a dongle goes to that
 * dongle's BLEMaster, unless its id belongs to a USB device. Other messages create or remove USB
 * devices, add dongles, or are logged. The masters' device events are forwarded as this class's
 * own, and Quit stops the masters and the library and ends the thread with a null message.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;

namespace VirtualMux
{
    /// <summary>
    /// The instrument maker's communication library (SyComLib), and the program's side of it: its
    /// data callback becomes a SyComLibMessage, handled in order on a thread of its own, which
    /// creates, feeds and removes the devices of the masters.
    /// </summary>
    public class ComLib
    {
        private const string DLL = "SyComLib.dll";

        /// <summary>
        /// The native side calls this StdCall delegate with each message, and its BSTR arguments
        /// are marshalled into managed strings.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate void DataCallback([MarshalAs(UnmanagedType.BStr)] string message,
            [MarshalAs(UnmanagedType.BStr)] string id, TypeData typeData, int token);

        /// <summary>
        /// DeviceInfo is passed by out or ref so the library can fill or read the caller's struct
        /// directly.
        /// </summary>
        [DllImport(DLL, CallingConvention = CallingConvention.StdCall)]
        public static extern bool SY_init(DataCallback callback, TypeDecimalSeparator decimalSeparator);
        [DllImport(DLL, CallingConvention = CallingConvention.StdCall)]
        public static extern void SY_quit();
        [DllImport(DLL, CallingConvention = CallingConvention.StdCall)]
        public static extern bool SY_getDeviceInfo(int deviceNumber, out DeviceInfo deviceInfo);
        [DllImport(DLL, CallingConvention = CallingConvention.StdCall)]
        public static extern bool SY_disconnect(ref DeviceInfo deviceInfo);
        [DllImport(DLL, CallingConvention = CallingConvention.StdCall)]
        public static extern bool SY_sendCmdWithDefineEndTrame([MarshalAs(UnmanagedType.BStr)] string command,
            ref DeviceInfo deviceInfo, [MarshalAs(UnmanagedType.BStr)] string endTrame, int instrNumber);
        [DllImport(DLL, CallingConvention = CallingConvention.StdCall)]
        public static extern bool SY_changeDeviceAdvertisementName([MarshalAs(UnmanagedType.BStr)] string name,
            int deviceNumber, uint instrNumber);
        [DllImport(DLL, CallingConvention = CallingConvention.StdCall)]
        public static extern bool SY_connectInstr(int deviceNumber, uint instrNumber, uint writeHandle);
        [DllImport(DLL, CallingConvention = CallingConvention.StdCall)]
        public static extern bool SY_disconnectInstr(int deviceNumber, uint instrNumber, bool withReset);
        [DllImport(DLL, CallingConvention = CallingConvention.StdCall)]
        public static extern uint SY_getNumberInstrFound(int deviceNumber);
        [DllImport(DLL, CallingConvention = CallingConvention.StdCall)]
        public static extern bool SY_getFoundBTInstrAdv(int deviceNumber, uint index, out BTInstrumentAdv instr);
        [DllImport(DLL, CallingConvention = CallingConvention.StdCall)]
        public static extern uint SY_getNumberInstrConnectedByDongle(int deviceNumber);
        [DllImport(DLL, CallingConvention = CallingConvention.StdCall)]
        public static extern bool SY_getBTInstrAdvFromDongle(int deviceNumber, uint index, out BTInstrumentAdv instr);
        [DllImport(DLL, CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public static extern string SY_getPairedDeviceFromDongle(int deviceNumber);
        [DllImport(DLL, CallingConvention = CallingConvention.StdCall)]
        public static extern bool SY_resetDongle(int deviceNumber);
        [DllImport(DLL, CallingConvention = CallingConvention.StdCall)]
        public static extern bool SY_runAScanForTime(int time, int deviceNumber);
        [DllImport(DLL, CallingConvention = CallingConvention.StdCall)]
        public static extern bool SY_stopScan(int deviceNumber);

        /// <summary>
        /// Reads a BSTR that the library keeps; null for none.
        /// </summary>
        public static string ReadBstr(IntPtr bstr)
        {
            // Marshal.PtrToStringBSTR copies the text without freeing the BSTR, so the library
            // keeps ownership of it.
            return bstr == IntPtr.Zero ? null : Marshal.PtrToStringBSTR(bstr);
        }

        private static readonly ComLib _instance = new ComLib();

        public static ComLib Instance
        {
            get { return _instance; }
        }

        /// <summary>
        /// The delegate is held in a field for the object's lifetime. The native side keeps only a
        /// function pointer, and a collected delegate would leave that pointer dangling.
        /// </summary>
        private readonly DataCallback _callback;
        /// <summary>
        /// The library's threads fill this queue and HandleMessages drains it; a null entry ends
        /// the draining.
        /// </summary>
        private readonly BlockingCollection<SyComLibMessage> _messages = new BlockingCollection<SyComLibMessage>();
        /// <summary>
        /// The master of each dongle, by the dongle's device number.
        /// </summary>
        private readonly Dictionary<int, BLEMaster> _bleMasters = new Dictionary<int, BLEMaster>();
        /// <summary>
        /// Read and written only under the _messages lock, so Init and Quit each take effect once
        /// per start.
        /// </summary>
        private bool _started;

        internal USBMaster UsbMaster { get; private set; }

        /// <summary>
        /// Raised for a device that any master detects or loses.
        /// </summary>
        public event EventHandler<CustomEventArgs<CommDevice>> DeviceDetected;
        public event EventHandler<CustomEventArgs<CommDevice>> DeviceRemoved;
        /// <summary>
        /// Raised when a dongle comes or goes, starts or stops scanning, or connects an instrument.
        /// </summary>
        public event EventHandler MastersChanged;

        /// <summary>
        /// The USB master exists from the start and is joined here so its device events reach
        /// subscribers; dongle masters are joined later, in AddDongle.
        /// </summary>
        private ComLib()
        {
            _callback = new DataCallback(ReceiveFromLibrary);
            UsbMaster = new USBMaster();
            JoinMaster(UsbMaster);
        }

        /// <summary>
        /// Starts the library, once: from then on it reports devices and their data.
        /// </summary>
        public void Init()
        {
            // Taking this lock also makes Init exclusive with Quit, so a Quit cannot run between
            // setting the flag and the library starting.
            lock (_messages)
            {
                if (_started)
                    return;
                _started = true;
                // A background thread does not keep the process alive if Quit is never called.
                new Thread(HandleMessages) { IsBackground = true, Name = "SyComLib messages" }.Start();
                SY_init(_callback, VMuxSettings.Instance.DecimalSeparator);
            }
        }

        /// <summary>
        /// Disconnects every device and stops the library.
        /// </summary>
        public void Quit()
        {
            lock (_messages)
            {
                if (!_started)
                    return;
                _started = false;
                // The masters are stopped while the library is still running, before SY_quit.
                UsbMaster.Quit();
                foreach (BLEMaster master in BleMasters)
                    master.Quit();
                lock (_bleMasters)
                    _bleMasters.Clear();
                SY_quit();
                // The queue is first in, first out, so the null sentinel lets HandleMessages
                // finish every message queued before it and then return.
                _messages.Add(null);
            }
        }

        public BLEMaster[] BleMasters
        {
            // Returns a snapshot array, so callers can loop without holding the lock while dongles
            // are added or removed.
            get { lock (_bleMasters) { return _bleMasters.Values.ToArray(); } }
        }

        /// <summary>
        /// Checks each dongle master in turn and returns the first whose devices include uniqueId;
        /// master is null when none does.
        /// </summary>
        public bool BleMasterHasDevice(string uniqueId, out BLEMaster master)
        {
            foreach (BLEMaster bleMaster in BleMasters)
            {
                BLEDevice device;
                if (bleMaster.ContainsDevice(uniqueId, out device))
                {
                    master = bleMaster;
                    return true;
                }
            }
            master = null;
            return false;
        }

        private void JoinMaster(CommMaster master)
        {
            // The lambdas read the event field only when they run, so subscribers added after the
            // master joined still receive its events.
            master.DeviceDetected += (sender, e) => { if (DeviceDetected != null) DeviceDetected(sender, e); };
            master.DeviceRemoved += (sender, e) => { if (DeviceRemoved != null) DeviceRemoved(sender, e); };
        }

        /// <summary>
        /// Called by the library on its own threads: the message only waits in the queue here.
        /// </summary>
        private void ReceiveFromLibrary(string message, string id, TypeData typeData, int token)
        {
            // Nothing else runs on the library's thread, so the callback returns quickly and
            // handling follows arrival order.
            _messages.Add(new SyComLibMessage(message, id, typeData, token));
        }

        private void HandleMessages()
        {
            // GetConsumingEnumerable blocks while the queue is empty and yields items in the order
            // they were added.
            foreach (SyComLibMessage message in _messages.GetConsumingEnumerable())
            {
                if (message == null)
                    return;
                // A failing message is logged and skipped, so one exception does not stop the
                // thread or lose the messages behind it.
                try
                {
                    HandleMessage(message);
                }
                catch (Exception ex)
                {
                    LogFile.Instance.WriteToLogFile(DateTime.Now + ": " + message.MessageType + " on " + message.DeviceId + " failed: " + ex);
                }
            }
        }

        private void RaiseMastersChanged()
        {
            if (MastersChanged != null)
                MastersChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// The write handle kept in the configuration for this Bluetooth instrument, or 0.
        /// </summary>
        private static uint SavedWriteHandle(string macAddress)
        {
            // Compares each Bluetooth entry's UniqueId with macAddress, and the first match wins.
            SavedBleInfos saved = VMuxSettings.Instance.SavedInfo.OfType<SavedBleInfos>().FirstOrDefault(info => info.UniqueId == macAddress);
            return saved == null ? 0 : (uint)saved.WriteHandle;
        }

        /// <summary>
        /// A new dongle gets a master, told its firmware and capacity by the message
        /// ("firmware;capacity"); it reconnects the dongle's paired instruments and the saved ones.
        /// </summary>
        private void AddDongle(DeviceInfo info, string message)
        {
            BLEMaster master = new BLEMaster(info);
            // For example, "1.5;4" gives firmware 1.5 and capacity 4. "1.5" alone, or a capacity
            // that does not parse, gives a capacity of 8.
            string[] parts = message.Split(';');
            double firmware;
            int capacity;
            // The invariant culture makes a dot separator read the same under any machine locale;
            // if parsing fails, FirmwareVersion is left unset.
            if (double.TryParse(parts[0], NumberStyles.Float, CultureInfo.InvariantCulture, out firmware))
                master.FirmwareVersion = firmware;
            master.Capacity = parts.Length > 1 && int.TryParse(parts[1], out capacity) ? capacity : 8;
            lock (_bleMasters)
                _bleMasters[info.deviceNumber] = master;
            // The master is joined before its scan starts, so the devices it finds are forwarded
            // to subscribers.
            JoinMaster(master);
            RaiseMastersChanged();
            master.StartScanForPairedDevice();
        }

        /// <summary>
        /// Scans on while instruments are awaited by address or the dongle has room in an open
        /// scan.
        /// </summary>
        private static void ResumeScan(BLEMaster master)
        {
            // For example, with no awaited addresses, an open scan running and 3 of 8 slots used,
            // the scan restarts. After SCAN_STOP, IsScanning is already false, so there only
            // awaited addresses restart it.
            if (master.ListScanByAddress.Count > 0 || (!master.IsScanningByAddress && master.IsScanning && master.ConnectedDevices < master.Capacity))
            {
                // With addresses awaited and no scan running, the restarted scan is flagged as a
                // scan by address.
                if (master.ListScanByAddress.Count > 0 && !master.IsScanning)
                    master.IsScanningByAddress = true;
                master.StartScan(-1);
            }
        }

        /// <summary>
        /// A scan by address connects the instruments it awaits; an open scan connects what it
        /// finds while the dongle has room. One connection at a time.
        /// </summary>
        private static void InstrumentFound(BLEMaster master, string macAddress)
        {
            BLEDevice known;
            // An instrument already connected on this master is never connected again.
            bool connected = master.ContainsDevice(macAddress, out known) && known.CurrentState == ConnectionState.DEVICE_CONNECTED;
            bool wanted = master.IsScanningByAddress ? master.ListScanByAddress.Contains(macAddress) : master.ConnectedDevices < master.Capacity;
            BTInstrumentAdv instr;
            // IsPreparingConnecting holds back a second connection while one is pending.
            // CONNECT_SUCCESS and CONNECT_FAIL clear it.
            if (wanted && !connected && !master.IsPreparingConnecting && master.GetInstrFromFound(macAddress, out instr))
                master.ConnectBtInstr(instr, SavedWriteHandle(macAddress), master.IsScanningByAddress);
        }

        private void HandleBleMessage(BLEMaster master, SyComLibMessage message)
        {
            switch (message.MessageType)
            {
                case TypeData.INSTRUMENT_FOUND:
                    InstrumentFound(master, message.DeviceId);
                    break;
                case TypeData.CONNECT_SUCCESS:
                    // Both flags are cleared so that the next INSTRUMENT_FOUND can start another
                    // connection.
                    master.IsPreparingConnecting = false;
                    master.IsConnecting = false;
                    BLEDevice device = master.AddDevice(message.DeviceId);
                    if (device != null)
                        device.ChangePairingInfo(device.MethodEncryption);
                    // Once connected, an awaited address leaves the scan list, and ResumeScan then
                    // decides whether scanning continues.
                    if (master.ListScanByAddress.Contains(message.DeviceId))
                        master.RemoveFromListScanMac(message.DeviceId);
                    ResumeScan(master);
                    RaiseMastersChanged();
                    break;
                case TypeData.CONNECT_FAIL:
                    master.IsPreparingConnecting = false;
                    master.IsConnecting = false;
                    break;
                case TypeData.DISCONNECT:
                    // A lost link: the instrument waits, disconnected, to be found again by address.
                    master.RemoveDevice(message.DeviceId);
                    master.SetConnectedDevices();
                    // Putting the address back on the scan list makes ResumeScan look for it again
                    // by address.
                    master.AddToScanList(message.DeviceId);
                    RaiseMastersChanged();
                    break;
                // Unlike DISCONNECT, a requested disconnect does not put the instrument back on
                // the scan list.
                case TypeData.DESIRED_DISCONNECT:
                    master.RemoveDevice(message.DeviceId);
                    master.SetConnectedDevices();
                    RaiseMastersChanged();
                    break;
                case TypeData.DATA_MESSAGE:
                    master.ManageMessage(message.Message, message.DeviceId);
                    break;
                case TypeData.DATA_FROM_BUTTON:
                    master.ManageSpontaneousData(message.Message, message.DeviceId);
                    break;
                case TypeData.SCAN_START:
                    master.IsPreparingScanning = false;
                    master.IsScanning = true;
                    RaiseMastersChanged();
                    break;
                case TypeData.SCAN_STOP:
                    master.IsPreparingScanning = false;
                    master.IsScanning = false;
                    // Any stop ends by-address mode; ResumeScan turns it back on if addresses are
                    // still awaited.
                    master.IsScanningByAddress = false;
                    ResumeScan(master);
                    RaiseMastersChanged();
                    break;
                case TypeData.DEVICE_REMOVED:
                    // The dongle itself is gone. Its devices are disconnected and its master
                    // dropped, so later messages with its token fall through to the USB handling
                    // below.
                    master.DisconnectAll();
                    lock (_bleMasters)
                        _bleMasters.Remove(message.Token);
                    RaiseMastersChanged();
                    break;
            }
        }

        internal void HandleMessage(SyComLibMessage message)
        {
            BLEMaster bleMaster;
            lock (_bleMasters)
                _bleMasters.TryGetValue(message.Token, out bleMaster);
            // A USB device's id takes precedence, so its messages are never given to a dongle
            // master even when the token matches one.
            if (bleMaster != null && !UsbMaster.ContainsDevice(message.DeviceId))
            {
                HandleBleMessage(bleMaster, message);
                return;
            }
            switch (message.MessageType)
            {
                case TypeData.NEW_DEVICE:
                    DeviceInfo info;
                    // Device details are fetched by token, and the message is dropped if that
                    // fails.
                    if (!SY_getDeviceInfo(message.Token, out info))
                        break;
                    // A USB device already known by its unique ID is not added twice.
                    if (info.type == TypeDevice.USB_DEVICE && !UsbMaster.ContainsDevice(info.uniqueID))
                    {
                        USBDevice device = new USBDevice(UsbMaster, info);
                        UsbMaster.AddDevice(device);
                        device.Init();
                        // The device is added, initialised and marked connected before subscribers
                        // are told about it.
                        device.CurrentState = ConnectionState.DEVICE_CONNECTED;
                        UsbMaster.RaiseDeviceDetected(device);
                    }
                    else if (info.type == TypeDevice.DONGLE_DEVICE)
                    {
                        AddDongle(info, message.Message);
                    }
                    break;
                case TypeData.DEVICE_REMOVED:
                    USBDevice removed = UsbMaster.RemoveDevice(message.DeviceId);
                    // Only a device that was actually removed is announced.
                    if (removed != null)
                        UsbMaster.RaiseDeviceRemoved(removed);
                    break;
                case TypeData.DATA_MESSAGE:
                    // Data for an unknown USB id is ignored.
                    if (UsbMaster.ContainsDevice(message.DeviceId))
                        UsbMaster.ManageMessage(message.Message, message.DeviceId);
                    break;
                case TypeData.LOG:
                case TypeData.ERROR:
                case TypeData.INFO:
                    // Log, error and info messages are only written to the log file and never
                    // reach a master.
                    LogFile.Instance.WriteToLogFile(DateTime.Now + ": " + message.MessageType + " " + message.DeviceId + " " + message.Message);
                    break;
            }
        }
    }
}
