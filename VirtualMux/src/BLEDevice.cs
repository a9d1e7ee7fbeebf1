/*
 * Represents one Bluetooth LE instrument as a CommDevice. Its name, MAC address, write handle,
 * bond and encryption method come from a BTInstrumentAdv record, and its BLEMaster supplies the
 * port name and the master MAC. Refresh-mode changes become internal commands that go through the
 * base queue and sender thread. State and pairing changes raise events. Button readings are parsed
 * and handed straight to the attached Instrument, bypassing the command/answer matching.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace VirtualMux
{
    public class BLEDevice : CommDevice
    {
        protected BLEMaster _master;
        private TypePairing _currentPairing;

        public enum TypePairing
        {
            PAIRED,
            NON_PAIRED,
            UNKNOWN_STATE
        }

        public BTInstrumentAdv BtInstr { get; set; }
        public MethodEncryption MethodEncryption { get; set; }

        /// <summary>
        /// Replaces the base setter: it takes no lock and never queues the base "?" poll. A command
        /// is queued only on an actual change, SVR1 when switching on and SVR0 when switching off,
        /// so repeated sets with the same value queue nothing.
        /// </summary>
        public override bool NeedRefresh
        {
            get
            {
                return _needRefresh;
            }
            set
            {
                if (_needRefresh != value)
                {
                    _needRefresh = value;
                    if (value)
                        AddToQueue(new Command("SVR1", RequestSource.INTERNAL, false));
                    else
                        AddToQueue(new Command("SVR0", RequestSource.INTERNAL, false));
                }
            }
        }

        public bool HasSvrOn { get; set; }

        /// <summary>
        /// The getter returns the base field, while the setter defers to the base, which assigns
        /// only on change; CurrentStateChanged still fires on every set, including when the value
        /// is the same.
        /// </summary>
        public override ConnectionState CurrentState
        {
            get
            {
                return _currentState;
            }
            set
            {
                base.CurrentState = value;
                if (CurrentStateChanged != null)
                    CurrentStateChanged(this, EventArgs.Empty);
            }
        }

        public event EventHandler CurrentStateChanged;

        /// <summary>
        /// Fires CurrentPairingChanged on every assignment, even when the value is unchanged.
        /// </summary>
        public TypePairing CurrentPairing
        {
            get
            {
                return _currentPairing;
            }
            set
            {
                _currentPairing = value;
                if (CurrentPairingChanged != null)
                    CurrentPairingChanged(this, EventArgs.Empty);
            }
        }
        public event EventHandler CurrentPairingChanged;

        public string MacAddress
        {
            get
            {
                return BtInstr.macAddress;
            }
        }


        /// <summary>
        /// Both _master and Master hold the same object; the typed _master is what getMacMaster
        /// reads the master MAC from.
        /// </summary>
        public BLEDevice(BLEMaster master, BTInstrumentAdv btInstr)
        {
            BtInstr = btInstr;
            _master = master;
            MethodEncryption = BtInstr.methodEncrypt;

            Master = master;
            Id = btInstr.name;
            SerialPortName = master.PortName;

        }


        /// <summary>
        /// With no Instrument attached, or when the trimmed text does not match REGEX_DATA_NUMBER,
        /// this does nothing. On a match, group 1 becomes the value and group 2 the tolerance sign,
        /// as a single result. Unlike CheckMultipleValue, no tab splitting happens and ListResult
        /// is left untouched.
        /// </summary>
        public void ExecuteDataFromButton(String val)
        {
            if (Instrument != null)
            {
                List<DataResult> listRes = new List<DataResult>();

                Match matchVal = GeneralConst.REGEX_DATA_NUMBER.Match(val.Trim());
                if (!matchVal.Success)
                    return;

                string externalValue = matchVal.Groups[1].Value;

                listRes.Add(new DataResult { ExternalValue = externalValue, TolSigneValue = matchVal.Groups[2].Value, IsNumericValue = true });

                Instrument.UpdateValue(externalValue);
                Instrument.ManageDataReceive(listRes);
            }
        }

        /// <summary>
        /// Change the current pairing info
        /// </summary>
        /// <param name="newPairing"></param>
        public void ChangePairingInfo(MethodEncryption newPairing)
        {
            this.MethodEncryption = newPairing;

            // Only NON_PAIRED maps to TypePairing.NON_PAIRED; every other encryption method counts
            // as PAIRED, so UNKNOWN_STATE is never set here.
            if (newPairing == MethodEncryption.NON_PAIRED)
                CurrentPairing = TypePairing.NON_PAIRED;

            else
                CurrentPairing = TypePairing.PAIRED;

        }

        public bool IsPaired()
        {
            return BtInstr.bond != 255;

        }

        public string getMacMaster()
        {
            return _master.MacAddress;
        }

        public override string getDescription()
        {
            return BtInstr.name;
        }

        public override string getUniqueId()
        {
            return BtInstr.macAddress;
        }

        public UInt32 getWriteHandle()
        {
            return BtInstr.writeHandle;
        }

        public override string DeviceType
        {
            get
            {
                return "Bluetooth";
            }
        }

    }
}
