/*
 * Turns each detected device into an instrument on a numbered channel, linked to a virtual serial
 * port. A device is first matched against instruments already in dictInstrument. A match is
 * reattached, and its virtual port is created on a background thread. Otherwise a new Instrument
 * takes the first free channel under _instrumentListLock, gets a port through AssignVirtualPort
 * and is added to dictInstrument. Both paths hook the same instrument events and refresh the UI,
 * while AssignVirtualPort shares port controls through usedVirtualPortList under
 * lockAddVirtualPort.
 */
using System;
using System.Linq;
using System.Threading;
using AxVSPortLib;

namespace VirtualMux
{
    public class NormalMode : AbstractMode
    {
        /// <summary>
        /// Needs no setup in this mode and reports success straight away.
        /// </summary>
        public override bool InitMode()
        {
            return true;
        }

        /// <summary>
        /// The configured-instrument branch returns before the lock is taken, so only the
        /// new-instrument path holds _instrumentListLock.
        /// </summary>
        protected override void DeviceDetectedFunction(CommDevice device)
        {
            if (device == null) return;
            Instrument instrument = null;

            // Removing the handler before adding it leaves a single subscription, so a pedal
            // detected again does not fire BtPedalPressEvent twice per press.
            if (device is BLEDevicePedal)
            {
                ((BLEDevicePedal)device).PressPedalEvent -= new EventHandler(BtPedalPressEvent);
                ((BLEDevicePedal)device).PressPedalEvent += new EventHandler(BtPedalPressEvent);
            }
            
            if (dictInstrument.Count > 0)
            {
                // The loop walks a copy of the values rather than the live dictionary.
                Instrument[] instr_tab = dictInstrument.Values.ToArray();
                for(int i = 0; i < instr_tab.Length; i++)
                {
                    Instrument instr = instr_tab[i];

                    // A configured instrument matches on unique id, or on the device's serial port
                    // name when the instrument has no unique id saved.
                    if( (instr != null && instr.UniqueId == device.getUniqueId()) || (String.IsNullOrEmpty(instr.UniqueId) && device.SerialPortName == instr.SerialPortName) )
                    {
                        Console.WriteLine("Instrument already on config");
                        instr.AssignDevice(device);
                        // Port creation, device init and the selected-id command run on a new
                        // thread, so the UI calls below can run before they finish. A failed port
                        // creation is reported, but init still goes on.
                        new Thread(() =>
                        {
                            if (instr.VirtualPort.CreateVirtualPort() == false)
                            {
                                Console.WriteLine("Can't create virtual port");
                                ErrorCreateVirtualCom(instr.ChannelNumber);
                            }

                            instr.InitDevice();
                            instr.SendSelectedIdCommand();
                            instr.Device.NeedRefresh = IsSettingsOpen || VMuxSettings.Instance.HasChannelAutoSelection;
                        }).Start();

                        Console.WriteLine("Assign Instrument to UI");
                        AssignInstrumentToUI(instr.ChannelNumber, instr);

                        Console.WriteLine("Update Connection State on UI");
                        UpdateConnectionStateOnUI(instr.ChannelNumber, true);

                        instr.ValueChanged -= DisplayValueEventChanged;
                        instr.ValueChanged += DisplayValueEventChanged;

                        instr.InstrumentDisplayNameChanged -= Instrument_InstrumentDisplayNameChanged;
                        instr.InstrumentDisplayNameChanged += Instrument_InstrumentDisplayNameChanged;

                        instr.ActiveChannelChanged -= Instrument_ActiveChannelChanged;
                        instr.ActiveChannelChanged += Instrument_ActiveChannelChanged;

                        if (VMuxSettings.Instance.HasChannelAutoSelection)
                        {
                            instr.AutoDetected -= InstrumentAutoDetected;
                            instr.AutoDetected += InstrumentAutoDetected;
                        }

                        // Channel 0 means no channel is active, so the first instrument attached
                        // becomes the active one.
                        if (CurrentActiveChannel == 0)
                            CurrentActiveChannel = instr.ChannelNumber;

                        UpdateUIFunction();
                        return;
                    }
                }
            }

            if (instrument == null)
            {
                instrument = new Instrument(device);
                if (instrument == null) return;
                instrument.InitDevice();
            }

            lock (_instrumentListLock)
            {
                String uniqueId = device.getUniqueId();

                // -1 marks an instrument with no channel yet. Channels start at 1 while
                // freeChannels starts at 0, so channel 3 is reserved at index 2.
                if (instrument.ChannelNumber == -1)
                {
                    //Detect the first channel free
                    int nextChannelFree;
                    if (findNextFreeChannel(out nextChannelFree))
                    {
                        instrument.ChannelNumber = nextChannelFree;
                        freeChannels[nextChannelFree - 1] = false;
                    }
                    else
                    {
                        // With every channel taken, the device is dropped without a message, and
                        // nothing has been reserved that would need giving back.
                        return;
                    }
                }

                // At most 32 instruments may be present before a pedal is refused. A refused
                // device gives back the channel marked taken above.
                if (device is BLEDevicePedal && dictInstrument.Count >= MAX_CHANNELS)
                {
                    freeChannels[instrument.ChannelNumber - 1] = true;
                    return;
                }

                // The reserved channel is freed before leaving, so the next device can take it.
                if (HasReachLimitConnection(device))
                {
                    freeChannels[instrument.ChannelNumber - 1] = true;
                    UpdateInfoMessage("Instrument limit reached");
                    return;
                }

                // If the channel is already in dictInstrument, the device goes unused. A USB
                // device is disconnected through ComLib first, and other kinds are simply ignored.
                if (dictInstrument.ContainsKey(instrument.ChannelNumber))
                {
                    if (device is USBDevice)
                    {
                        DeviceInfo info = ((USBDevice)device).getDeviceInfo();
                        ComLib.SY_disconnect(ref info);
                    }
                    return;
                }

                AxVSPortAx axvsp = FindNextVirtualPort();
                int intVspNum = FindNextFreePort();

                // Passing true makes AssignVirtualPort create the port now. Its result is not
                // checked, so on failure the instrument is still added, carrying the empty port
                // AssignVirtualPort gave it.
                AssignVirtualPort(instrument, intVspNum, true);

                instrument.ValueChanged -= DisplayValueEventChanged;
                instrument.ValueChanged += DisplayValueEventChanged;

                instrument.InstrumentDisplayNameChanged -= Instrument_InstrumentDisplayNameChanged;
                instrument.InstrumentDisplayNameChanged += Instrument_InstrumentDisplayNameChanged;

                instrument.ActiveChannelChanged -= Instrument_ActiveChannelChanged;
                instrument.ActiveChannelChanged += Instrument_ActiveChannelChanged;

                if (VMuxSettings.Instance.HasChannelAutoSelection)
                {
                    instrument.AutoDetected -= InstrumentAutoDetected;
                    instrument.AutoDetected += InstrumentAutoDetected;
                }

                // Added only after every check has passed, so the early returns above leave
                // dictInstrument unchanged.
                dictInstrument.Add(instrument.ChannelNumber, instrument);

                instrument.SendSelectedIdCommand();

                AssignInstrumentToUI(instrument.ChannelNumber, instrument);
                UpdateConnectionStateOnUI(instrument.ChannelNumber, true);

                if (CurrentActiveChannel == 0)
                    CurrentActiveChannel = instrument.ChannelNumber;

                if (instrument.Device != null)
                    instrument.Device.NeedRefresh = IsSettingsOpen || VMuxSettings.Instance.HasChannelAutoSelection;

                UpdateUIFunction();
            }
        }

        /// <summary>
        /// Hooks the instrument's receive handler to a virtual port control and gives the
        /// instrument an EltimaVirtualPort wrapping it. Returns false only when createVp is true
        /// and creation fails.
        /// </summary>
        protected override bool AssignVirtualPort(Instrument instrument, int numPort, bool createVp)
        {
            lock (lockAddVirtualPort)
            {
                if (numPort < 0)
                {
                    numPort = FindNextFreePort();
                }

                // A positive redirect-all setting overrides any requested number. For example,
                // with the setting at 5, requests for ports 3 and 4 both use port 5.
                if (VMuxSettings.Instance.PortNumberRedirectAll > 0)
                    numPort = VMuxSettings.Instance.PortNumberRedirectAll;

                // A port number already in use reuses its control without creating it again. Each
                // instrument sharing it adds its own OnRxChar handler, so data arriving on the
                // port reaches all of them.
                if (usedVirtualPortList.ContainsKey(numPort))
                {
                    usedVirtualPortList[numPort].OnRxChar -= instrument.ReceiveFromVirtualPort;
                    usedVirtualPortList[numPort].OnRxChar += instrument.ReceiveFromVirtualPort;
                    EltimaVirtualPort vcp = new EltimaVirtualPort(usedVirtualPortList[numPort], numPort);

                    instrument.VirtualPort = vcp;
                }
                else
                {
                    AxVSPortAx axvsp = FindNextVirtualPort();

                    axvsp.OnRxChar -= instrument.ReceiveFromVirtualPort;
                    axvsp.OnRxChar += instrument.ReceiveFromVirtualPort;

                    EltimaVirtualPort vcp = new EltimaVirtualPort(axvsp, numPort);

                    if (createVp)
                    {
                        // On failure the control is not recorded, so a later call for the same
                        // number takes a fresh control from FindNextVirtualPort.
                        if (vcp.CreateVirtualPort() == false)
                        {
                            Console.WriteLine("Can't create vport");
                            ErrorCreateVirtualCom(instrument.ChannelNumber);
                            instrument.VirtualPort = new EltimaVirtualPort();
                            return false;
                        }
                    }

                    instrument.VirtualPort = vcp;
                    // Recorded only after success and keyed by port number, so later instruments
                    // on this number share the control.
                    usedVirtualPortList.Add(numPort, axvsp);
                }
            }

            return true;
        }

    }
}
