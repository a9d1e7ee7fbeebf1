/*
 * Keeps the USB devices in a dictionary keyed by each device's uniqueID. AddDevice, RemoveDevice
 * and ManageMessage use a private lock, and device calls happen outside it. Quit stops and
 * disconnects every device, and SendCommand sends a command to a USB device's descriptor with -1
 * as the instrument number.
 */
using System.Collections.Generic;
using System.Linq;

namespace VirtualMux
{
    internal class USBMaster : CommMaster
    {

        /// <summary>
        /// Keyed by the uniqueID from getDeviceInfo.
        /// </summary>
        private readonly Dictionary<string, USBDevice> _ftdiDeviceList = new Dictionary<string, USBDevice>();
        private readonly object _ftdiDeviceListLock = new object();

        public USBMaster()
        {
        }

        public int Count { get { return _ftdiDeviceList.Count; } }

        /// <summary>
        /// A device whose id is already present is ignored, so the first one added is kept.
        /// </summary>
        public void AddDevice(USBDevice device)
        {
            lock (_ftdiDeviceListLock)
            {
                if (!_ftdiDeviceList.ContainsKey(device.getDeviceInfo().uniqueID))
                {
                    _ftdiDeviceList.Add(device.getDeviceInfo().uniqueID, device);
                }
            }
        }

        public override void Quit()
        {
            // Copies the values so that device.Quit runs on a stable array before the dictionary
            // is cleared.
            var deviceToKill = _ftdiDeviceList.Values.ToArray();
            foreach (USBDevice device in deviceToKill)
            {
                device.Quit();
                var deviceInfo = device.getDeviceInfo();
                ComLib.SY_disconnect(ref deviceInfo);
            }
            _ftdiDeviceList.Clear();
        }
        public override void SendCommand(CommDevice device, Command cmd)
        {
            var deviceInfo = ((USBDevice)device).getDeviceInfo();
            ComLib.SY_sendCmdWithDefineEndTrame(cmd.StringCommand, ref deviceInfo, GeneralConst.END_CHAR.ToString(), -1);
        }

        /// <summary>
        /// Marks the device DEVICE_DISCONNECTED and removes it inside the lock, then calls Quit
        /// outside it; returns null for an unknown id.
        /// </summary>
        public USBDevice RemoveDevice(string id)
        {
            USBDevice deviceToRemove = null;
            lock (_ftdiDeviceListLock)
            {
                if (_ftdiDeviceList.ContainsKey(id))
                {
                    deviceToRemove = _ftdiDeviceList[id];
                    deviceToRemove.CurrentState = ConnectionState.DEVICE_DISCONNECTED;
                    _ftdiDeviceList.Remove(id);
                }
            }
            if (deviceToRemove != null)
            {
                deviceToRemove.Quit();
            }

            return deviceToRemove;
        }

        public bool ContainsDevice(string id) { return _ftdiDeviceList.ContainsKey(id); }

        public override void ManageMessage(string message, string id)
        {
            USBDevice device;
            lock (_ftdiDeviceListLock)
                _ftdiDeviceList.TryGetValue(id, out device);
            if (device != null)
            {
                device.ReceiveAnswer(message);
            }
        }
    }
}
