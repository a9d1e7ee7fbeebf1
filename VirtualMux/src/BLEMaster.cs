/*
 * Drives one BLE dongle through ComLib calls: it scans, connects instruments and keeps a BLEDevice
 * for each instrument connected through the dongle. StartScanForPairedDevice calls setListMac to
 * read the dongle's paired addresses and the saved settings, fills ListScanByAddress and starts an
 * address scan. ConnectBtInstr connects on a worker thread and goes back to scanning if that
 * fails. AddDevice wraps an instrument the dongle reports as connected through CreateDevice, or
 * queues its address for scanning. The state flags raise change events, and three public lock
 * objects order scanning, reset and list changes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VirtualMux.Collections;

namespace VirtualMux
{
    public class BLEMaster : CommMaster
    {

        /// <summary>
        /// Dongle descriptor: passed by ref to SY_disconnect and SY_sendCmdWithDefineEndTrame,
        /// while its deviceNumber selects the dongle in every other ComLib call.
        /// </summary>
        private DeviceInfo _bleMaster;
        /// <summary>
        /// Assigned once in the constructor; entries are added by addToDevicesList and removed by
        /// RemoveDeviceFromInstrList or cleared by Quit.
        /// </summary>
        private readonly ChangeList<BLEDevice> _bleDeviceList;

        private int _connectedDevices;
        public ChangeList<string> MacAlreadyOnDongle { get; private set; }

        public ChangeList<BLEDevice> BleDeviceList
        {
            get
            {
                return _bleDeviceList;
            }
        }

        /// <summary>
        /// The setter raises ConnectedDevicesChanged on every assignment, even when the value does
        /// not change; StartScan compares this count against Capacity.
        /// </summary>
        public int ConnectedDevices
        {
            get { return _connectedDevices; }
            set
            {
                _connectedDevices = value;
                if (ConnectedDevicesChanged != null)
                {
                    ConnectedDevicesChanged(this, EventArgs.Empty);
                }
            }
        }

        public event EventHandler ConnectedDevicesChanged;

        private bool _isConnecting;

        /// <summary>
        /// Each assignment raises IsConnectingChanged and also CanScanChanged, so listeners re-read
        /// CanScan.
        /// </summary>
        public bool IsConnecting
        {
            get { return _isConnecting; }
            set
            {
                _isConnecting = value; 
                if(IsConnectingChanged != null) IsConnectingChanged(this,EventArgs.Empty);
                if(CanScanChanged != null) CanScanChanged(this, EventArgs.Empty);
            }
        }


        public event EventHandler IsConnectingChanged;

        private bool _hasWrongFirmware;
        /// <summary>
        /// Set to false in the constructor; only the FirmwareVersion setter sets it to true.
        /// </summary>
        public bool HasWrongFirmware
        {
            get { return _hasWrongFirmware; }
            private set
            {
                _hasWrongFirmware = value;
                if (HasWrongFirmwareChanged != null) HasWrongFirmwareChanged(this,EventArgs.Empty);
            }
        }
        
        public event EventHandler HasWrongFirmwareChanged;

        /// <summary>
        /// Versions below this threshold set HasWrongFirmware.
        /// </summary>
        private static readonly double MIN_FIRM_VER = 1.42;

        public TypeDevice TypeMaster
        {
            get
            {
                return _bleMaster.type;
            }
        }

        /// <summary>
        /// When true, StartScan scans even if ConnectedDevices has reached Capacity; the
        /// address-scan entry points set it just before they call StartScan.
        /// </summary>
        public bool IsScanningByAddress { get; set; }
        private bool _isPreparingScanning;
        public bool IsPreparingScanning
        {
            get { return _isPreparingScanning; }
            set
            {
                _isPreparingScanning = value;
                if (CanScanChanged != null) CanScanChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Held by ResetDongle for its whole stop, reset and clear sequence.
        /// </summary>
        public readonly object InstrConnect = new object();
        /// <summary>
        /// Serialises StartScan so that two callers cannot both issue a scan request at the same
        /// moment.
        /// </summary>
        public readonly object ScanInProgress = new object();
        /// <summary>
        /// Guards AddDevice, RemoveDevice and the zeroing in DisconnectAll;
        /// RemoveDeviceFromInstrList itself takes no lock.
        /// </summary>
        public readonly object AddRemoveDeviceLock = new object();

        private bool _isScanning;
        public bool IsScanning
        {
            get
            {
                return _isScanning;
            }
            set
            {
                _isScanning = value;
                if (CanScanChanged != null) CanScanChanged(this, EventArgs.Empty);
            }
        }
        private bool _isPreparingConnecting;
        public bool IsPreparingConnecting
        {
            get
            {
                return _isPreparingConnecting;
            }
            set
            {
                _isPreparingConnecting = value;
                if (IsPreparingConnectingChanged != null) IsPreparingConnectingChanged(this, EventArgs.Empty);
                if (CanScanChanged != null) CanScanChanged(this, EventArgs.Empty);
                
            }
        }

        public event EventHandler IsPreparingConnectingChanged;

        /// <summary>
        /// False while a connection or a scan is being prepared; every setter that changes these
        /// two flags raises CanScanChanged.
        /// </summary>
        public bool CanScan
        {
            get
            {
                return !IsPreparingConnecting && !IsPreparingScanning;
            }
        }

        public event EventHandler CanScanChanged;

        /// <summary>
        /// Addresses waiting for a targeted scan; AddOnce keeps each address once, and
        /// RemoveFromListScanMac stops the scan when the list empties.
        /// </summary>
        public ChangeList<string> ListScanByAddress { get; private set; }
        public bool IsScanningSpecificId { get; private set; }
        public string SpecificId { get; private set; }


        public string PortName { get; private set; }
        public string MacAddress { get; private set; }
        /// <summary>
        /// Set from outside; it caps how many new unpaired addresses StartScanForPairedDevice
        /// queues and gates StartScan when not scanning by address.
        /// </summary>
        public int Capacity { get; set; }

        private double _firmwareVersion;
        public double FirmwareVersion
        {
            get { return _firmwareVersion; }
            set
            {
                _firmwareVersion = value;
                // Negative values leave the flag alone: 1.40 sets HasWrongFirmware, while -1 or
                // 1.50 do not touch it.
                if (_firmwareVersion < MIN_FIRM_VER && _firmwareVersion >= 0)
                {
                    HasWrongFirmware = true;
                }
            }
        }

        public BLEMaster(DeviceInfo dongle)
        {
            SimpleMacOnDongle = new List<string>();
            _bleDeviceList = new ChangeList<BLEDevice>();
            MacAlreadyOnDongle = new ChangeList<string>();

            ListScanByAddress = new ChangeList<string>();
            HasWrongFirmware = false;
            _bleMaster = dongle;
            MacAddress = dongle.uniqueID;
            PortName = "---";
            // The greedy leading ".*" makes the last COM token win: a description like "USB Serial
            // (COM12)" gives PortName "COM12", "COM-3" is kept with its dash, and no match leaves
            // "---".
            var regex = new System.Text.RegularExpressions.Regex(@".*(COM-?\d+).*");
            var m = regex.Match(dongle.description);
            if (m.Success)
            {
                PortName = m.Groups[1].Value;
            }

            LogFile.Instance.WriteToLogFile("Create BLEMaster from COM " + PortName);
        }

        /// <summary>
        /// Recounts from scratch, so only devices whose state is DEVICE_CONNECTED count; a device
        /// in any other state lowers the total.
        /// </summary>
        public void SetConnectedDevices()
        {
            ConnectedDevices = _bleDeviceList.Count(x => x.CurrentState == ConnectionState.DEVICE_CONNECTED);
        }
        /// <summary>
        /// Stops the scan, quits each device from an array copy so the list can change during the
        /// loop, disconnects the dongle, then clears the list; no DeviceRemoved event is raised
        /// here.
        /// </summary>
        public override void Quit()
        {
            StopScan();
            IsScanning = false;
            foreach (BLEDevice device in _bleDeviceList.ToArray())
            {
                device.Quit();
            }
            ComLib.SY_disconnect(ref _bleMaster);
            _bleDeviceList.Clear();
        }

        public void RemoveFromListScanMac(string mac)
        {
            ListScanByAddress.Remove(mac);
            // Stops the scan when the list ends up empty, including when the address was not in an
            // already empty list.
            if (ListScanByAddress.Count == 0) StopScan();
        }

        /// <summary>
        /// Passes -1 as the scan time; the scan still only starts if StartScan's address or
        /// capacity condition holds.
        /// </summary>
        public void StartScanForSpecificDevice(string id)
        {
            IsScanningSpecificId = true;
            SpecificId = id;
            if (!_isScanning) StartScan(-1); 
        }

        public void StartScanForPairedDevice()
        {
            Console.WriteLine("setListMac from BLEMaster Line: 399");
            setListMac();

            foreach (string instr in MacAlreadyOnDongle)
            {
                BLEDevice bleDev;
                var found = ContainsDevice(instr, out bleDev);
                // A paired address is queued when no device has that id, or when the device exists
                // but is not connected.
                if (!found || (found && bleDev.CurrentState != ConnectionState.DEVICE_CONNECTED))
                {
                        ListScanByAddress.AddOnce(instr);
                }
            }

            foreach (string mac in SimpleMacOnDongle)
            {
                BLEDevice bleDev;
                var found = ContainsDevice(mac, out bleDev);
                // Unknown unpaired addresses are queued only while the tracked list is below
                // Capacity: with Capacity 4 and 4 devices, a new address is skipped, but a known
                // device that has lost its connection is queued again.
                if ((!found && BleDeviceList.Count < Capacity) || (found && bleDev.CurrentState != ConnectionState.DEVICE_CONNECTED))
                {
                        ListScanByAddress.AddOnce(mac);
                }
            }
            // Starts only when nothing is connecting or scanning and something is queued;
            // IsScanningByAddress lets StartScan ignore the capacity check.
            if (!IsPreparingConnecting && !IsConnecting  && !IsScanning && !IsPreparingScanning && ListScanByAddress.Count > 0)
            {
                IsScanningByAddress = true;
                IsPreparingScanning = true;
                StartScan(-1);
            }
        }
        /// <summary>
        /// Filled by listMacInConfigList from saved entries whose Bond is 255; ResetDongle clears
        /// it and RemoveDeviceFromInstrList removes ids when deleting.
        /// </summary>
        public List<string> SimpleMacOnDongle { get; set; }
        /// <summary>
        /// Builds a map from unique id to write handle from this dongle's saved BLE entries plus
        /// the given paired addresses; setListMac ignores the returned map and uses only the
        /// entries added to SimpleMacOnDongle.
        /// </summary>
        private Dictionary<string, uint> listMacInConfigList(List<string> macOnDongle)
        {
            Dictionary<string, uint> instrs = new Dictionary<string, uint>();
            foreach (SavedInfos info in VMuxSettings.Instance.SavedInfo)
            {
                // With fewer than 8 paired addresses every saved BLE entry is considered; with 8
                // paired and Capacity 8, only saved entries already paired on the dongle are kept.
                if (info.IsBle && (macOnDongle.Count < 8 || (macOnDongle.Count == Capacity && macOnDongle.Contains(info.UniqueId)))) // select some registered instr when our dongle is full
                {
                    var bleInfo = (SavedBleInfos)info;

                    if (!instrs.ContainsKey(bleInfo.UniqueId) && bleInfo.DongleMacAddress == MacAddress)
                    {
                        Console.WriteLine("Add mac " + info.UniqueId + " on dongle " + bleInfo.DongleMacAddress + "("+MacAddress+")");

                        // Ids already paired on the dongle carry their saved WriteHandle, and all
                        // others map to 0.
                        if (macOnDongle.Count < 8 && !macOnDongle.Contains(info.UniqueId))
                        {
                            instrs.Add(info.UniqueId, 0);
                        }
                        else
                        {
                            if (macOnDongle.Contains(info.UniqueId)) instrs.Add(info.UniqueId, (uint)((SavedBleInfos)info).WriteHandle);
                            else instrs.Add(info.UniqueId, 0);
                        }

                        // Bond 255 entries are added to the list without checking whether they are
                        // already present.
                        if (bleInfo.Bond == 255) SimpleMacOnDongle.Add(info.UniqueId);
                    }
                }
            }

            // Paired addresses with no saved entry for this dongle still appear, with handle 0.
            foreach (var mac in macOnDongle)
            {
                if (!instrs.ContainsKey(mac)) instrs.Add(mac,0);
            }

            return instrs;
        }

        
        public void AddToScanList(string mac)
        {
            // AddOnce returns false for an address already queued, so only a new address can start
            // a scan, and then only if the master is idle.
            if (ListScanByAddress.AddOnce(mac))
            {
                if (!IsPreparingConnecting && !IsConnecting && !IsScanning && !IsPreparingScanning)
                {
                    IsScanningByAddress = true;
                    IsPreparingScanning = true;
                    StartScan(-1);
                }
            }
        }

        public uint GetWriteHandleFromDevice(BLEDevice device)
        {
            // Returns 0 for a device this master does not track.
            if (!_bleDeviceList.Contains(device)) return 0;
            else return device.BtInstr.writeHandle;
        }

        public void ChangeAdvertisementName(string newName, BLEDevice dev)
        {
            ComLib.SY_changeDeviceAdvertisementName(newName, _bleMaster.deviceNumber, dev.BtInstr.instrNumber);
        }

        /// <summary>
        /// Example: Capacity 2 with 2 connected devices issues no scan unless IsScanningByAddress
        /// is set; a skipped request leaves IsPreparingScanning unchanged.
        /// </summary>
        public void StartScan(int time)
        {
            lock (ScanInProgress)
            {
                if (IsScanningByAddress || ConnectedDevices < Capacity)
                {
                    IsPreparingScanning = true;
                    ComLib.SY_runAScanForTime(time, _bleMaster.deviceNumber);
                }
            }
        }

        public void StopScan()
        {
            ComLib.SY_stopScan(_bleMaster.deviceNumber);
        }

        public string getMacAddress()
        {
            return _bleMaster.uniqueID;
        }

        /// <summary>
        /// Returns at once; the connect runs on a new thread. On failure it clears
        /// IsPreparingConnecting and resumes scanning in the same mode as before, but on success
        /// this method leaves IsPreparingConnecting true.
        /// </summary>
        public void ConnectBtInstr(BTInstrumentAdv instr, uint writeHandle, bool wasScanningByAddress)
        {
            IsPreparingConnecting = true;
            new System.Threading.Thread(() =>
            {
                if (!ComLib.SY_connectInstr(_bleMaster.deviceNumber, instr.instrNumber, writeHandle))
                {
                    IsPreparingConnecting = false;
                    if (wasScanningByAddress)  StartScanForPairedDevice();
                    else StartScan(-1);
                }
            }).Start();
        }

        public void setListMac()
        {
            // Cleared first, so a null or empty reply from the dongle leaves the list empty.
            MacAlreadyOnDongle.Clear();
            var listMac = ComLib.SY_getPairedDeviceFromDongle(_bleMaster.deviceNumber);
            if (!String.IsNullOrEmpty(listMac))
            {
                // Empty pieces are dropped: "A;;B;" becomes A and B.
                var spl = listMac.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
                MacAlreadyOnDongle.ReplaceAll(spl);
            }
            // The saved instruments of this dongle that are not paired join SimpleMacOnDongle.
            listMacInConfigList(MacAlreadyOnDongle.ToList());
        }

        public void DisconnectInstrWithReset(BLEDevice instr)
        {
            if (_bleDeviceList.Contains(instr))
            {
                // A reset is requested for every pairing type except NON_PAIRED.
                CallDisconnect(instr, instr.CurrentPairing != BLEDevice.TypePairing.NON_PAIRED);
            }
            else
            {
                Console.WriteLine("List doesn't contains " + instr);
            }
        }
        public void CallDisconnect(BLEDevice device, bool withReset)
        {
            Console.WriteLine("Call disconnect on " + device.getUniqueId());
            ComLib.SY_disconnectInstr(_bleMaster.deviceNumber, device.BtInstr.instrNumber, withReset);

        }

        /// <summary>
        /// Walks the dongle's found list by index and returns the first entry whose MAC equals
        /// uniqueId; on a miss the out value is a default-constructed instrument.
        /// </summary>
        public bool GetInstrFromFound(string uniqueId, out BTInstrumentAdv btInstr)
        {
            var size = ComLib.SY_getNumberInstrFound(_bleMaster.deviceNumber);
            for (uint i = 0; i < size; i++)
            {
                ComLib.SY_getFoundBTInstrAdv(_bleMaster.deviceNumber, i, out btInstr);
                if (btInstr.macAddress == uniqueId)
                {
                    return true;
                }
            }
            btInstr = new BTInstrumentAdv();
            return false;
        }

        /// <summary>
        /// Copies every entry of the dongle's found list, in index order, into a new list.
        /// </summary>
        public List<BTInstrumentAdv> GetFoundBtInstr()
        {
            List<BTInstrumentAdv> _found = new List<BTInstrumentAdv>();
            var size = ComLib.SY_getNumberInstrFound(_bleMaster.deviceNumber);
            for (uint i = 0; i < size; i++)
            {
                BTInstrumentAdv btInstr;
                ComLib.SY_getFoundBTInstrAdv(_bleMaster.deviceNumber, i, out btInstr);
                _found.Add(btInstr);
            }
            return _found;
        }

        /// <summary>
        /// Same walk as GetFoundBtInstr but over the instruments the dongle reports as connected.
        /// </summary>
        public List<BTInstrumentAdv> GetConnectedBtInstr()
        {
            List<BTInstrumentAdv> _conn = new List<BTInstrumentAdv>();
            var size = ComLib.SY_getNumberInstrConnectedByDongle(_bleMaster.deviceNumber);
            for (uint i = 0; i < size; i++)
            {
                BTInstrumentAdv btInstr;
                ComLib.SY_getBTInstrAdvFromDongle(_bleMaster.deviceNumber, i, out btInstr);
                _conn.Add(btInstr);
            }
            return _conn;
        }
        /// <summary>
        /// Linear search of the connected list; on a miss the out value is default and false is
        /// returned.
        /// </summary>
        public bool GetInstrFromConnected(string macAddress, out BTInstrumentAdv instr)
        {
            var size = ComLib.SY_getNumberInstrConnectedByDongle(_bleMaster.deviceNumber);
            for (uint i = 0; i < size; i++)
            {
                BTInstrumentAdv btInstr;
                ComLib.SY_getBTInstrAdvFromDongle(_bleMaster.deviceNumber, i, out btInstr);
                if (btInstr.macAddress.Equals(macAddress))
                {
                    instr = btInstr;
                    return true;
                }
            }
            instr = new BTInstrumentAdv();
            return false;
        }

        public override void SendCommand(CommDevice device, Command cmd)
        {
            // A null command is ignored; the device must be a BLEDevice, and its instrNumber
            // selects the target instrument on the dongle.
            if (cmd == null) return;
            var instrAdv = ((BLEDevice) device).BtInstr;
            ComLib.SY_sendCmdWithDefineEndTrame(cmd.StringCommand, ref _bleMaster, GeneralConst.END_CHAR.ToString(),(int)instrAdv.instrNumber);
        }
        /// <summary>
        /// The order under the lock is stop scan, reset the dongle, remove every device, then empty
        /// the three address lists.
        /// </summary>
        public void ResetDongle()
        {
            lock (InstrConnect)
            {
                StopScan();
                ComLib.SY_resetDongle(_bleMaster.deviceNumber);
                DisconnectAll();
                ListScanByAddress.Clear();
                SimpleMacOnDongle.Clear();
                MacAlreadyOnDongle.Clear();
            }
        }
        /// <summary>
        /// Counts tracked devices whose bond equals 255, the same Bond value listMacInConfigList
        /// uses to fill SimpleMacOnDongle.
        /// </summary>
        public int GetNbInstrumentWithoutPairing() {
            int res = 0;
            foreach(BLEDevice d in _bleDeviceList) {
                if(d.BtInstr.bond == 255)
                    ++res;
            }
            return res;
        }
        /// <summary>
        /// If the dongle already reports the address as connected, the instrument is wrapped, added
        /// and counted. Otherwise the address is queued for an address scan and null is returned.
        /// CreateDevice also yields null for an unknown device type.
        /// </summary>
        public BLEDevice AddDevice(string macAddress)
        {
            if (_bleDeviceList != null)
            {
                lock (AddRemoveDeviceLock)
                {
                    BTInstrumentAdv instr;
                    if (GetInstrFromConnected(macAddress, out instr))
                    {
                        var device = CreateDevice(instr);
                        Console.WriteLine("Add a connected Device " + instr.macAddress);
                        SetConnectedDevices();
                        return device;
                    }
                    else
                    {
                        AddToScanList(macAddress);
                    }
                }
            }
            else
            {
                Console.WriteLine("BLE list == null");
            }
            return null;
        }

        /// <summary>
        /// Instruments get Init before they are marked connected and pedals do not; an unknown type
        /// returns null without touching the list.
        /// </summary>
        private BLEDevice CreateDevice(BTInstrumentAdv btInstr)
        {
            BLEDevice insertedInstrDevice = null;
            switch (btInstr.typeDeviceBt)
            {
                case TypeDeviceBluetooth.TYPE_PEDAL:
                    var btPedal = new BLEDevicePedal(this, btInstr);
                    insertedInstrDevice = btPedal;
                    insertedInstrDevice.CurrentState = ConnectionState.DEVICE_CONNECTED;
                    addToDevicesList(insertedInstrDevice);
                    break;
                case TypeDeviceBluetooth.TYPE_INSTRUMENT:
                    insertedInstrDevice = new BLEDevice(this, btInstr);
                    insertedInstrDevice.Init();
                    insertedInstrDevice.CurrentState = ConnectionState.DEVICE_CONNECTED;
                    addToDevicesList(insertedInstrDevice);
                    break;
                default:
                    return insertedInstrDevice;
            }
            return insertedInstrDevice;
        }

        /// <summary>
        /// AddOnce skips a device already in the list, but RaiseDeviceDetected still fires for it.
        /// </summary>
        private void addToDevicesList(BLEDevice device)
        {
            if (device != null)
            {
                _bleDeviceList.AddOnce(device);
                RaiseDeviceDetected(device);
            }
        }

        /// <summary>
        /// Each device is marked DESIRED_DISCONNECTION and then removed through RemoveDevice;
        /// afterwards the count is set to 0 directly instead of being recounted.
        /// </summary>
        public void DisconnectAll()
        {
            foreach (BLEDevice device in _bleDeviceList.ToArray())
            {
                device.CurrentState = ConnectionState.DESIRED_DISCONNECTION;
                RemoveDevice(device.getUniqueId());
            }
            lock(AddRemoveDeviceLock)
            {
                ConnectedDevices = 0;
            }
        }

        /// <summary>
        /// Quit is called whenever the id is found. Only withDelete removes the device and its id
        /// from SimpleMacOnDongle, and DeviceRemoved is raised for instruments and pedals even when
        /// nothing is deleted.
        /// </summary>
        public void RemoveDeviceFromInstrList(string id, bool withDelete)
        {
            if (_bleDeviceList != null)
            {
                BLEDevice device;
                var found =  ContainsDevice(id, out device);
                if (found)
                {
                    device.Quit();
                    if (withDelete)
                    {
                        _bleDeviceList.Remove(device);
                        SimpleMacOnDongle.Remove(id);
                    }
                    switch (device.BtInstr.typeDeviceBt)
                    {
                        case TypeDeviceBluetooth.TYPE_INSTRUMENT:
                            RaiseDeviceRemoved(device);
                            break;
                        case TypeDeviceBluetooth.TYPE_PEDAL:
                            RaiseDeviceRemoved(device);
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Takes AddRemoveDeviceLock and always deletes the device from the lists.
        /// </summary>
        public void RemoveDevice(string id)
        {
            if (_bleDeviceList != null)
            {
                lock(AddRemoveDeviceLock)
                {
                    RemoveDeviceFromInstrList(id, true);
                }
                
            }
        }
        
        /// <summary>
        /// Searches an array copy of the list and returns the first device whose unique id matches;
        /// on a miss the out value is null.
        /// </summary>
        public bool ContainsDevice(string id, out BLEDevice bleDevice)
        {
            foreach (BLEDevice device in _bleDeviceList.ToArray())
            {
                if (device.getUniqueId() == id)
                {
                    bleDevice = device;
                    return true;
                }
            }
            bleDevice = null;
            return false;
        }

        /// <summary>
        /// Answers for ids with no tracked device are dropped.
        /// </summary>
        public override void ManageMessage(string message, string id)
        {
            BLEDevice dev;
            if (ContainsDevice(id, out dev))
            {
                dev.ReceiveAnswer(message);
            }
        }

        /// <summary>
        /// Routes button data to the matching device's ExecuteDataFromButton; unknown ids are
        /// ignored.
        /// </summary>
        public void ManageSpontaneousData(string message, string id)
        {
            BLEDevice dev;
            if (ContainsDevice(id, out dev))
            {
                dev.ExecuteDataFromButton(message);
            }
        }
    }
}
