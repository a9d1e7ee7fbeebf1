/*
 * Ties one communication device to a channel number and to a virtual serial port, and carries data
 * both ways between them. Readings from the device enter through UpdateValue or ManageDataReceive;
 * they are parsed, scaled by MultiplicationFactor, passed to the ValueChanged subscribers, and
 * written to the virtual port and to the export as frames built by CreateFrameByChannel. Text read
 * from the virtual port in ReceiveFromVirtualPort is split into lines, and each line is queued as
 * a command on the device. The display name comes from the settings, through SendSelectedIdCommand
 * and ComputeDisplayedName. VirtualPort must be assigned before any port read or write, because
 * both paths dereference it.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;

namespace VirtualMux
{
    /// <summary>
    /// Holds the per-instrument state that the device callbacks, the port handler and the export
    /// share. The notification members below are public delegate fields, not events, so assigning
    /// with "=" replaces every handler already attached.
    /// </summary>
    public class Instrument
    {
        /// <summary>
        /// the delegate of event value changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        public delegate void ValueChangedEventHandler(object sender, CustomEventArgs<string> args);

        /// <summary>
        /// the delegate of event ActiveChannelChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        public delegate void ActiveChannelChangedEventHandler(object sender, CustomEventArgs<int> args);

        public delegate void InstrumentDisplayNameEventHandler(object sender, MultipleEventArgs<int, string> args);
        /// <summary>
        /// the delegate of event AutoDetected
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public delegate void AutoDetectedEventHandler(object sender, CustomEventArgs<Instrument> e);
        public delegate void MultiplicationFactorEventHandler(object sender, CustomEventArgs<double> args);

        // An instrument is linked to one and only one serial port


        public ValueChangedEventHandler ValueChanged;
        /// <summary>
        /// Raised with the channel number when a bare "chaN" or "adnN" line on the virtual port
        /// matches this instrument's ChannelNumber.
        /// </summary>
        public ActiveChannelChangedEventHandler ActiveChannelChanged;
        /// <summary>
        /// Raised by ComputeDisplayedName with the channel number and the resulting name.
        /// </summary>
        public InstrumentDisplayNameEventHandler InstrumentDisplayNameChanged;
        public MultiplicationFactorEventHandler MultiplicationFactorChanged;

        #region attribute
        /// <summary>
        /// Set by the device constructor or by AssignDevice. It stays null after the empty
        /// constructor until a device is assigned, and every use below checks for that.
        /// </summary>
        protected CommDevice _device = null;
        private string _textValue = "";
        /// <summary>
        /// NaN means no reference value yet, so the first reading after auto-detection starts only
        /// records a reference and cannot fire AutoDetected.
        /// </summary>
        protected double _autodetectionReference = double.NaN;
        #endregion

        #region Properties
        /// <summary>
        /// This property is build by addind device type and device serial number
        /// all the chars before the first space should be the same or the instruments are of different types
        /// </summary>
        public string UniqueId { get; set; }

        /// <summary>
        /// Holds -1 until a channel is assigned. It is compared with channel numbers parsed from
        /// port lines and written into frames as "CHA" plus the number.
        /// </summary>
        public int ChannelNumber { get; set; }
        public bool IsBle { get; set; }

        /// <summary>
        /// Defaults to 1. It scales only the text that is sent on and exported; Value keeps the
        /// unscaled parsed number.
        /// </summary>
        public double MultiplicationFactor { get; set; }
        public string CustomName { get; set; }
        public string Id { get; set; }

        public CommDevice Device
        {
            get
            {
                return _device;
            }
        }

        /// <summary>
        /// TextValue of the measure
        /// </summary>
        public string TextValue
        {
            get { return _textValue; }
            set 
            {
                _textValue = value;
            }
        }


        /// <summary>
        /// The last received relevant value from the instrument
        /// </summary>
        public double Value { get; set; }

        public EltimaVirtualPort VirtualPort { get; set; }


        public string SerialPortName { get; set; }

     
        public string InstrumentDisplayName { get; set; }

        #endregion

        #region Constructor / destructor

        /// <summary>
        /// Constructor of the Instrument class
        /// </summary>
        /// <param name="device">the device to assign to the instrument</param>
        public Instrument(CommDevice device)
        {
            if (device == null)
            {
                throw new ArgumentNullException();
            }

            // The pedal gets a fixed name. CreateFrameByChannel and WriteToVirtualPort also skip
            // frame building for it.
            if (device is BLEDevicePedal)
                InstrumentDisplayName = "FOOTSWITCH";
            else
                InstrumentDisplayName = "Bridazo";
            MultiplicationFactor = 1;
            IsBle = device is BLEDevice;
            ChannelNumber = -1;
            _device = device;
            UniqueId = device.getUniqueId();
            SerialPortName = device.SerialPortName;
            // Copies the device's Id when no Id is set yet.
            if  ( string.IsNullOrEmpty(Id)) 
            Id =device.Id;
        }

        /// <summary>
        /// Empty constructor 
        /// </summary>
        public Instrument()
        {
            MultiplicationFactor = 1;
            IsBle = false;
            ChannelNumber = -1;
            UniqueId = "";
            SerialPortName = "";
            CustomName = "";
            Id = "";
            InstrumentDisplayName = "Bridazo";
        }


        /// <summary>
        /// use for assign device
        /// </summary>
        /// <param name="device"></param>
        public void AssignDevice(CommDevice device)
        {
            // Only the device and the port name are replaced. UniqueId, Id and IsBle keep the
            // values taken from the device the instrument was built with.
            _device = device;
            SerialPortName = device.SerialPortName;
        }






        /// <summary>
        /// Turns the identification reply "val" into InstrumentDisplayName according to the chosen
        /// display mode. In custom-name mode, an empty CustomName is filled once from val and kept
        /// for later calls. For example, with CustomName empty and val "A1", both become "A1", and
        /// a later val "B2" leaves the name at "A1".
        /// </summary>
        public void ComputeDisplayedName(string val)
        {
            switch (VMuxSettings.Instance.ChoosenDisplayName)
            {
                case DisplayName.CUSTOM_NAME:
                    if (String.IsNullOrEmpty(CustomName))
                        CustomName = val;
                    InstrumentDisplayName = CustomName;
                    break;
                case DisplayName.CUSTOM_NUMBER:
                    InstrumentDisplayName = val;
                    break;
                // The reply is used as a key into the known-device dictionary, and unknown keys
                // fall back to "Bridazo".
                case DisplayName.DEFAULT_NAME:
                    if (GeneralConst.BridazoDevicesDictionary.ContainsKey(val))
                        InstrumentDisplayName = GeneralConst.BridazoDevicesDictionary[val];
                    else InstrumentDisplayName = "Bridazo";
                    break;
                case DisplayName.ID:
                    InstrumentDisplayName = val;
                    break;
                case DisplayName.SERIAL_NUMBER:
                    InstrumentDisplayName = val;
                    break;
                case DisplayName.UNIQUE_NAME:
                    InstrumentDisplayName = UniqueId;
                    break;
            }
            // An "ERR2" reply is replaced by "Bridazo" in every mode except custom name, where a
            // CustomName of "ERR2" is kept.
            if (VMuxSettings.Instance.ChoosenDisplayName != DisplayName.CUSTOM_NAME
                && InstrumentDisplayName == "ERR2")
                InstrumentDisplayName = "Bridazo";
            if (InstrumentDisplayNameChanged != null)
                InstrumentDisplayNameChanged(this, new MultipleEventArgs<int, string>(ChannelNumber,
                    InstrumentDisplayName));
        }

        #endregion


        #region auto detection
        public event AutoDetectedEventHandler AutoDetected;

        /// <summary>
        /// True while at least one AutoDetected handler is attached; removing the last one turns
        /// detection off.
        /// </summary>
        public bool AutoDetectionIsActive
        {
            get { return AutoDetected != null; }
        }
        #endregion


        /// <summary>
        /// Hands this instrument to the device for association. Returns false when no device is
        /// assigned.
        /// </summary>
        public virtual bool InitDevice()
        {
            CommDevice d = _device;
            if (d != null)
                return d.AssociateInstrument(this);
            else return false;
        }

        /// <summary>
        /// Process a new received value
        /// </summary>
        /// <param name="value"></param>
        public void UpdateValue(string value)
        {
            // The raw text is stored before parsing, so unparsable text is still kept in
            // TextValue, but no event is raised for it.
            TextValue = value;
            double val;

            // For example, "12.50>" parses to 12.5 because the trailing sign is trimmed. TextValue
            // is then scaled, while Value stays 12.5.
            if (ParseValue(TextValue, out val))
            {
                TextValue = GeneralConst.ApplyMultiplicationFactor(TextValue,MultiplicationFactor);
                Value = val;
                // Auto-detection runs before the ValueChanged subscribers are told, using the new
                // unscaled Value.
                DoAutoDetectionDelta();
                doValueChanged();

            }


        }

        /// <summary>
        /// Do the buil of messages when the value is change
        /// </summary>
        private void doValueChanged()
        {
            if (ValueChanged != null)
                ValueChanged(this, new CustomEventArgs<string>(TextValue));
        }
        private void DoAutoDetectionDelta()
        {
            if (AutoDetectionIsActive)
            {
                if (!Double.IsNaN(_autodetectionReference))
                {
                    // The threshold is an absolute 0.02 on unscaled values. With a reference of
                    // 1.00, a reading of 1.03 fires and a reading of 1.01 does not.
                    if (Math.Abs(Value - _autodetectionReference) > 0.02)
                    if (AutoDetected != null) AutoDetected(this, new CustomEventArgs<Instrument>(this));

                
                    // The reference follows every reading, so a drift of 0.01 per reading never
                    // adds up to a detection.
                    _autodetectionReference = Value;
                }
                else
                {
                    _autodetectionReference = Value;
                }
            }
        }


        /// <summary>
        /// send a command to a device already connected
        /// </summary>
        /// <param name="strCommand">The command to send to the device</param>
        public void SendCommand(string strCommand)
        {
            // With a device, the command is queued as an external request. Without one, only "?"
            // gets an answer: "NaN" is sent on the port and to the export, and any other command
            // is dropped.
            if (Device != null)
                Device.AddToQueue(new Command(strCommand, RequestSource.EXTERNAL, false));
            //command from external asking for measure but does not have a connected device
            else if (strCommand == "?")
            {
                String invalidValue = "NaN";
                WriteToVirtualPort(invalidValue + GeneralConst.END_CHAR);

                List<List<string>> listOfFrames = new List<List<string>>();
                listOfFrames.Add(CreateFrameByChannel(invalidValue, "", false));
                ExportNew.Instance.ExportDataNew(listOfFrames);
            }
        }

        /// <summary>
        /// send the good command depending on the choosen display name
        /// </summary>
        public void SendSelectedIdCommand()
        {
            if (Device != null)
            {
                string commandToSend = "";
                // Picks the query that returns the identifier needed by the chosen display mode.
                // Custom name, default name and ID all use "ID?".
                switch (VMuxSettings.Instance.ChoosenDisplayName)
                {

                    case DisplayName.CUSTOM_NAME:
                        commandToSend = "ID?";
                        break;
                    case DisplayName.CUSTOM_NUMBER:
                        commandToSend = "NUM?";
                        break;
                    case DisplayName.DEFAULT_NAME:
                        commandToSend = "ID?";
                        break;
                    case DisplayName.ID:
                        commandToSend = "ID?";
                        break;
                    case DisplayName.SERIAL_NUMBER:
                        commandToSend = "SN?";
                        break;
                    case DisplayName.UNIQUE_NAME:
                        // The unique-name mode needs no device reply, so the name is computed at
                        // once and nothing is queued.
                        ComputeDisplayedName("");
                        return;

                }
                // Queued as an internal request labelled "Identification".
                Device.AddToQueue(new Command("Identification", commandToSend, RequestSource.INTERNAL, false));
            }
            
        }

        /// <summary>
        /// Parse a text value, ignoring the trailing tolerance signs
        /// </summary>
        /// <param name="textValue"></param>
        /// <param name="measurement"></param>
        /// <returns></returns>
        public bool ParseValue(string textValue, out double measurement)
        {
            // Only trailing "<", "=" and ">" are removed, so a leading sign makes the parse fail.
            // NumberStyles.Number with the invariant culture accepts "1,234.5" and a leading "-",
            // but rejects "1.5E3" because exponents are not allowed.
            return Double.TryParse(textValue.TrimEnd('<', '=', '>'), NumberStyles.Number,
                CultureInfo.InvariantCulture, out measurement);
        }

        /// <summary>
        /// this receive the string received from the VP (the string begin with "sca(n)")
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        static Dictionary<int, string> _dictDataReceiveFromVp = new Dictionary<int, string>();
        /// <summary>
        /// Static, so one OS mutex guards the shared cache for every instrument.
        /// </summary>
        static System.Threading.Mutex _receiveFromVpMutex = new System.Threading.Mutex();
        public void ReceiveFromVirtualPort(object sender, AxVSPortLib._IVSPortAxEvents_OnRxCharEvent e)
        {
            // Returns before taking the mutex when no port object exists.
            if (VirtualPort.VirtualPort == null) return;

            // The lock and dictionary are static, so all instruments share one cache keyed by
            // virtual port number; the lock covers only the cache, and the lines are parsed after
            // it is released. New text drops only this port's cached message.
            _receiveFromVpMutex.WaitOne();

            string dataReceiveFromVp = VirtualPort.VirtualPort.ReadStr();
            //USED to keep in memory the received string
            if (!String.IsNullOrEmpty(dataReceiveFromVp))
                _dictDataReceiveFromVp.Remove(VirtualPort.VirtualPortNumber);

            // In ACTIVE_COM mode, a non-empty read is cached for this port number and an empty
            // read replays the last cached text. In other modes an empty read stays empty, splits
            // into one empty line and is skipped.
            if (VMuxSettings.Instance.AskingType == AskingType.ACTIVE_COM)

            {
                if (String.IsNullOrEmpty(dataReceiveFromVp))
                {
                    // pour chaque voie on stock le dernier message recu
                    if (_dictDataReceiveFromVp.ContainsKey(VirtualPort.VirtualPortNumber))
                    {
                        dataReceiveFromVp = _dictDataReceiveFromVp[VirtualPort.VirtualPortNumber];
                    }
                }
                else
                {
                    _dictDataReceiveFromVp[VirtualPort.VirtualPortNumber] = dataReceiveFromVp;
                }
            }
            _receiveFromVpMutex.ReleaseMutex();

                                 // Lines are separated by '\r' only, so a "\r\n" pair leaves a
                                 // leading '\n' on the next line, and that line will then not
                                 // match the pattern.
                                 string[] splitData = dataReceiveFromVp.Split('\r');
                foreach (string line in splitData)
                {

                  if (String.IsNullOrEmpty(line))
                    {
                        continue;
                    }
                     // The pattern is case-insensitive and captures a prefix (adn, add, sca, scad
                     // or cha), optional digits, one optional space and the rest. For example,
                     // "CHA3 ?" gives prefix "cha", number "3" and command "?".
                     Regex regex = new Regex(@"^(ad[nd]|scad?|cha)(\d+)? ?(.*)$", RegexOptions.IgnoreCase);
                    Match match = regex.Match(line);
                    if (match.Success)
                      {
                          string prefixe = match.Groups[1].Value.ToLower();
                          string chNb = match.Groups[2].Value;
                          string command = match.Groups[3].Value;
                          // Only "cha" and "adn" lines with a number are acted on. Matching lines
                          // with "add", "sca" or "scad", or with no number, are dropped.
                          if ((prefixe.Equals("cha") || prefixe.Equals("adn")) && !String.IsNullOrEmpty(chNb))
                          {
                              int nb;
                              // A line aimed at another channel number is ignored here. With
                              // ChannelNumber 3, "cha3" raises ActiveChannelChanged(3) and "cha3
                              // ?" queues "?".
                              if (int.TryParse(chNb, out nb) && nb == ChannelNumber)
                              {
                                  if (String.IsNullOrEmpty(command))
                                  {
                                      if (ActiveChannelChanged != null)
                                          ActiveChannelChanged(this, new CustomEventArgs<int>(nb));
                                  }
                                  else
                                  {
                                      string dataToSend = command.Trim('\r');
                                      Command cmd = new Command(dataToSend, RequestSource.EXTERNAL, false, false);
                                      if (_device != null) _device.AddToQueue(cmd);
                                  }
                              }
                          }
                      }
                      //command without channel
                      else 
                          {
                        // A line that does not match the pattern is queued on the device whole,
                        // for example "ID?".
                        string dataToSend = line.Trim('\r');
                        Command cmd = new Command(dataToSend, RequestSource.EXTERNAL, false, false);
                        if (_device != null) _device.AddToQueue(cmd);

                       }
                }
        }

       
        /// <summary>
        /// use for manage when a frame is valid
        /// </summary>
        public void ManageDataReceive(List<DataResult> listData)
        {
            // Counts numeric results only, starting at 1. It is used as a sub-index when the list
            // holds more than one result; for example, two numeric values on channel 2 are
            // exported as "CHA2(1)" and "CHA2(2)".
            int i = 1;
            foreach (DataResult dr in listData)
            {

                string sendData = dr.ExternalValue;

                 // Scaling is applied before the number format conversion, and the result is what
                 // goes both to the port and to the export.
                 sendData = GeneralConst.ApplyMultiplicationFactor(sendData, MultiplicationFactor);
                sendData = GeneralConst.ChangeNumberData(sendData);

               
                // Every result is written to the port, numeric or not. Only numeric results are
                // exported.
                WriteToVirtualPort(sendData + GeneralConst.END_CHAR, dr.TolSigneValue);
                if (dr.IsNumericValue)// if the data is a value to export
                {
                    List<List<string>> listOfFrames = new List<List<string>>();
         
                    // '+' signs are removed only from the exported copy; the port copy keeps them.
                    if (listData.Count > 1)
                        listOfFrames.Add(CreateFrameByChannel(
                            Regex.Replace(sendData, @"\+", ""), dr.TolSigneValue, false, i.ToString()));
                    else
                        listOfFrames.Add(CreateFrameByChannel(
                            Regex.Replace(sendData, @"\+", ""), dr.TolSigneValue, false, ""));
                    i++;
                    // Each numeric result is exported on its own as a one-frame list, not gathered
                    // into one batch.
                    ExportNew.Instance.ExportDataNew(listOfFrames);
                }
      
            }
           
        }

        /// <summary>
        /// create frame by channel
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public List<string> CreateFrameByChannel(string data, string tolSign, bool writeToVP, string nbValue = "")
        {

            // The fields are, in order: date-time, channel label, display name, data and tolerance
            // sign, each switched on by the settings. For a pedal the list is returned empty.
            List<string> frame = new List<string>();
            if (!(_device is BLEDevicePedal))
            {
                if (VMuxSettings.Instance.MustExportDateTime)
                    frame.Add(DateTime.Now.ToString());
                if (VMuxSettings.Instance.MustExportChannelId)
                {
                    if (String.IsNullOrEmpty(nbValue))
                        frame.Add("CHA" + ChannelNumber);
                    else
                        frame.Add("CHA" + ChannelNumber + "(" + nbValue + ")");
                }

                if (VMuxSettings.Instance.MustExportInstumentId)
                    frame.Add(InstrumentDisplayName);
                // When writing to the port with tolerance signs on, the terminator is moved from
                // the data to the end of the sign field, so it still ends the frame.
                if (VMuxSettings.Instance.MustExportToleranceSigne & writeToVP)
                {
                    data = Regex.Replace(data, GeneralConst.END_CHAR.ToString(), "");
                    tolSign += GeneralConst.END_CHAR;
                }
                // Every "<", "=" or ">" is removed from the data, wherever it appears, because the
                // sign is carried in its own field.
                data = Regex.Replace(data, @"<|=|>", "");
                frame.Add(data);

                if (VMuxSettings.Instance.MustExportToleranceSigne)
                    frame.Add(tolSign);
            }
            return frame;
        }


        /// <summary>
        /// Write a value to the linked virtual port 
        /// </summary>
        /// <param name="data"></param>
        /// <param name="tolSigne"></param>
        public void WriteToVirtualPort(string data, string tolSigne = "")
        {
            string frame = "";
            // Fields are joined with the configured separator characters between them and none
            // after the last one. For example, fields "CHA1" and "2.5" with a one-character
            // separator ";" give "CHA1;2.5". A pedal writes its data unchanged.
            if (!(_device is BLEDevicePedal))
            {
                List<string> frameBydata = CreateFrameByChannel(data, tolSigne, true);
                for (int i = 0; i < frameBydata.Count; i++)
                {
                    frame += frameBydata[i];
                    if (i < frameBydata.Count - 1)
                    {
                        List<ExportSeparator> exportSeparators =
                            GeneralConst.GetExportChar(VMuxSettings.Instance.BetweenSeparator);

                        for (int j = 0; j < exportSeparators.Count; j++)
                            frame += ((char)exportSeparators[j].getSeparator()).ToString();
                    }
                }

            }
            else
            {
                frame = data;
            }

            // Taking this lock serializes the write with any other code that locks the same
            // LockDeleteVp object. The frame is written only when the port is open, and a write
            // that throws is dropped without notice to the caller.
            lock (VirtualPort.LockDeleteVp)
            {
                try
                {
                    if (VirtualPort.VirtualPort != null && VirtualPort.VirtualPort.IsOpened)
                        VirtualPort.VirtualPort.WriteStr(frame);
                }
                catch (Exception)
                {
                }
                
            }

            
        }

        /// <summary>
        /// A BLE device is disconnected, with a reset, through the master that holds it, and
        /// nothing is done if no master has it. Other devices are told to quit. The _device field
        /// is not cleared in either case.
        /// </summary>
        public void DeleteInstrument() 
        {
            if (_device != null)
            {
                BLEDevice bleDevice = _device as BLEDevice;
                if (bleDevice != null)
                {
                    BLEMaster master;
                    if (ComLib.Instance.BleMasterHasDevice(bleDevice.getUniqueId(), out master))
                    {
                     master.DisconnectInstrWithReset(bleDevice);
                    }
                }
                else
                {

                    _device.Quit();
                }

            }

        }
    }

}
