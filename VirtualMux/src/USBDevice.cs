/*
 * Builds a CommDevice from a DeviceInfo. It takes its unique id and description from that record
 * and parses the display name and COM port out of the description text.
 */
using System.Text.RegularExpressions;

namespace VirtualMux
{
    class USBDevice : CommDevice
    {
        /// <summary>
        /// Example: "Caliper on COM4" gives Id "Caliper" and port "COM4"; the optional space also
        /// accepts "COM 4".
        /// </summary>
        private static readonly Regex regDescription = new Regex(@"(.*) on.*(COM ?\d+).*");

        DeviceInfo _deviceInfo;
        public USBDevice(USBMaster master, DeviceInfo deviceInfo)
        {
            _deviceInfo = deviceInfo;
            Master = master;

            Match descMatch = regDescription.Match(_deviceInfo.description);
            // On no match, Id and SerialPortName stay null, so Init skips the model-name lookup.
            if (descMatch.Success)
            {
                Id = descMatch.Groups[1].Value;
                SerialPortName = descMatch.Groups[2].Value;
            }
        }

        public DeviceInfo getDeviceInfo()
        {
            return _deviceInfo;
        }

        public override string getUniqueId()
        {
            return _deviceInfo.uniqueID;
        }

        public override string getDescription()
        {

            return _deviceInfo.description;

        }

        public override string DeviceType
        {
            get
            {
                return "USB";
            }
        }

    }
}
