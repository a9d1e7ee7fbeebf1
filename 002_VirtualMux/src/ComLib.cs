using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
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

        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate void DataCallback([MarshalAs(UnmanagedType.BStr)] string message,
            [MarshalAs(UnmanagedType.BStr)] string id, TypeData typeData, int token);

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
            return bstr == IntPtr.Zero ? null : Marshal.PtrToStringBSTR(bstr);
        }

        private static readonly ComLib _instance = new ComLib();

        public static ComLib Instance
        {
            get { return _instance; }
        }

        private readonly DataCallback _callback;
        private readonly BlockingCollection<SyComLibMessage> _messages = new BlockingCollection<SyComLibMessage>();
        private readonly List<BLEMaster> _bleMasters = new List<BLEMaster>();
        private bool _started;

        internal USBMaster UsbMaster { get; private set; }

        /// <summary>
        /// Raised for a device that any master detects or loses.
        /// </summary>
        public event EventHandler<CustomEventArgs<CommDevice>> DeviceDetected;
        public event EventHandler<CustomEventArgs<CommDevice>> DeviceRemoved;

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
            lock (_messages)
            {
                if (_started)
                    return;
                _started = true;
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
                UsbMaster.Quit();
                foreach (BLEMaster master in BleMasters)
                    master.Quit();
                SY_quit();
                _messages.Add(null);
            }
        }

        public BLEMaster[] BleMasters
        {
            get { lock (_bleMasters) { return _bleMasters.ToArray(); } }
        }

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
            master.DeviceDetected += (sender, e) => { if (DeviceDetected != null) DeviceDetected(sender, e); };
            master.DeviceRemoved += (sender, e) => { if (DeviceRemoved != null) DeviceRemoved(sender, e); };
        }

        /// <summary>
        /// Called by the library on its own threads: the message only waits in the queue here.
        /// </summary>
        private void ReceiveFromLibrary(string message, string id, TypeData typeData, int token)
        {
            _messages.Add(new SyComLibMessage(message, id, typeData, token));
        }

        private void HandleMessages()
        {
            foreach (SyComLibMessage message in _messages.GetConsumingEnumerable())
            {
                if (message == null)
                    return;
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

        internal void HandleMessage(SyComLibMessage message)
        {
            switch (message.MessageType)
            {
                case TypeData.NEW_DEVICE:
                    DeviceInfo info;
                    if (SY_getDeviceInfo(message.Token, out info) && info.type == TypeDevice.USB_DEVICE
                        && !UsbMaster.ContainsDevice(info.uniqueID))
                    {
                        USBDevice device = new USBDevice(UsbMaster, info);
                        UsbMaster.AddDevice(device);
                        device.Init();
                        device.CurrentState = ConnectionState.DEVICE_CONNECTED;
                        UsbMaster.RaiseDeviceDetected(device);
                    }
                    break;
                case TypeData.DEVICE_REMOVED:
                    USBDevice removed = UsbMaster.RemoveDevice(message.DeviceId);
                    if (removed != null)
                        UsbMaster.RaiseDeviceRemoved(removed);
                    break;
                case TypeData.DATA_MESSAGE:
                    if (UsbMaster.ContainsDevice(message.DeviceId))
                        UsbMaster.ManageMessage(message.Message, message.DeviceId);
                    break;
                case TypeData.LOG:
                case TypeData.ERROR:
                case TypeData.INFO:
                    LogFile.Instance.WriteToLogFile(DateTime.Now + ": " + message.MessageType + " " + message.DeviceId + " " + message.Message);
                    break;
            }
        }
    }
}
