/*
 * Acts as a footswitch: its ReceiveAnswer override skips all base answer handling. Any incoming
 * text, whatever its content, only raises PressPedalEvent, and no Instrument is updated.
 */
using System;

namespace VirtualMux
{
    public class BLEDevicePedal : BLEDevice
    {

        public event EventHandler PressPedalEvent;

        public BLEDevicePedal(BLEMaster master, BTInstrumentAdv btInstr) : base(master, btInstr)
        {
            Id = btInstr.name;
        }

        public override void ReceiveAnswer(String value)
        {
            if (PressPedalEvent != null)
            {
                PressPedalEvent(this, EventArgs.Empty);
            }
        }

        public override string DeviceType
        {
            get
            {
                return "FOOTSWITCH";
            }
        }
    }
}
