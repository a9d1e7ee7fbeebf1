using System;
using System.Runtime.InteropServices;

namespace VirtualMux
{
    /// <summary>
    /// A device as the communication library describes it. Its strings are BSTRs that the library
    /// keeps; they are read, never freed, here.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct DeviceInfo
    {
        public int deviceNumber;
        public TypeDevice type;
        private IntPtr _uniqueID;
        private IntPtr _description;

        public string uniqueID
        {
            get { return ComLib.ReadBstr(_uniqueID); }
        }

        public string description
        {
            get { return ComLib.ReadBstr(_description); }
        }
    }

    /// <summary>
    /// A Bluetooth instrument or footswitch as a dongle sees it: found by a scan, or connected.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct BTInstrumentAdv
    {
        public uint instrNumber;
        /// <summary>255 when the instrument is not paired.</summary>
        public byte bond;
        private IntPtr _dongleAddress;
        private IntPtr _macAddress;
        private IntPtr _name;
        public ConnectionState state;
        public TypeDeviceBluetooth typeDeviceBt;
        public uint writeHandle;
        public int rssi;
        private IntPtr _nameAdv;
        private IntPtr _saleNumber;
        public double value;
        public MethodEncryption methodEncrypt;

        public string dongleAddress { get { return ComLib.ReadBstr(_dongleAddress); } }
        public string macAddress { get { return ComLib.ReadBstr(_macAddress); } }
        public string name { get { return ComLib.ReadBstr(_name); } }
        public string nameAdv { get { return ComLib.ReadBstr(_nameAdv); } }
        public string saleNumber { get { return ComLib.ReadBstr(_saleNumber); } }
    }
}
