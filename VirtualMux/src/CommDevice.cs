using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Threading;

namespace VirtualMux
{
    /// <summary>
    /// Base for one instrument: a sender thread sends queued commands one at a time and waits for
    /// each reply or its timeout before the next.
    /// </summary>
    public abstract class CommDevice
    {
        private readonly object _senderThreadLock = new object();
        private readonly object _needRefreshLock = new object();
        protected Thread senderThread;
        /// <summary>
        /// One shared instance for all devices; its refresh flag makes the sender thread re-queue
        /// it while NeedRefresh is true, giving a continuous polling loop.
        /// </summary>
        private static readonly Command _refreshCommand = new Command("?", RequestSource.INTERNAL, true);
        protected bool _needRefresh = false;
        protected ConnectionState _currentState;
        public Queue<Command> commandQueue = new Queue<Command>();
        private volatile Command _lastCommand;
        public object lockLastCommand = new object();
        private object _queueLock = new object();

        private System.Threading.ManualResetEvent _matchingReplyReceived = new System.Threading.ManualResetEvent(false);
        private System.Threading.ManualResetEvent _waitSendAllCommand = new System.Threading.ManualResetEvent(false);
        public const int TimeCheckQuitFlag = 500;

        public CommMaster Master { get; protected set; }
        public Instrument Instrument { get; set; }
        public String SerialPortName { get; set; }



        public virtual string DeviceType
        {
            get
            {
                return "Device";
            }
        }

        public virtual bool NeedRefresh
        {
            get
            {
                lock (_needRefreshLock)
                {
                    return _needRefresh;
                }
            }
            set
            {
                lock (_needRefreshLock)
                {
                    if (value)
                    {
                        // The poll is queued only on the false-to-true change, and only when no
                        // copy of it is still queued, so sets cannot stack copies of it.
                        if (!_needRefresh)
                        {
                            _needRefresh = true;
                            lock (_queueLock)
                                if (!commandQueue.Contains(_refreshCommand))
                                    AddToQueue(_refreshCommand);

                        }
                    }
                    else
                    {
                        // Clearing the flag does not remove the queued "?"; the sender thread
                        // simply stops re-queuing it after its next send.
                        _needRefresh = false;
                    }
                }
            }
        }

        public string Id { get; set; }

        public virtual ConnectionState CurrentState
        {
            get
            {
                return _currentState;
            }
            set
            {
                if (_currentState != value)
                {
                    _currentState = value;

                }
            }
        }
        public string ModelInstrName { get; set; }

        public List<DataResult> ListResult { get; set; }



        public CommDevice()
        {
            ListResult = new List<DataResult>();
        }

        /// <summary>
        /// Ignored once HasQuit is set. The pulse wakes the sender thread waiting on the same lock.
        /// </summary>
        public void AddToQueue(Command command)
        {
            if (!HasQuit)
                lock (_queueLock)
                {
                    commandQueue.Enqueue(command);
                    Monitor.Pulse(_queueLock);
                }
        }


        /// <summary>
        /// Picks a model name from the dictionary when the Id is known, otherwise keeps the Id,
        /// then starts the sender.
        /// </summary>
        public void Init()
        {
            if (Id != null)
            {
                ModelInstrName = Id;
                if (GeneralConst.BridazoDevicesDictionary.ContainsKey(Id))
                {
                    ModelInstrName = GeneralConst.BridazoDevicesDictionary[Id];
                }
            }
            startSenderThread();
        }

        public abstract string getDescription();

        public abstract string getUniqueId();

        /// <summary>
        /// Writes the field directly, bypassing the CurrentState setter and its event. The sender
        /// thread still drains what is queued before it stops.
        /// </summary>
        public virtual void Quit()
        {
            _currentState = ConnectionState.DEVICE_DISCONNECTED;
            HasQuit = true;
        }

        /// <summary>
        /// Reception d'une réponse d'un instrument. On la passe à l'instrument si possible
        /// </summary>
        /// <param name="val"></param>
        public virtual void ReceiveAnswer(String val)
        {
            lock (lockLastCommand)
            {

                // Taking and clearing the pending command under the lock means a reply is matched
                // to at most one command; later text is treated as unsolicited.
                Command lastCommand = _lastCommand;
                _lastCommand = null;

                if (Instrument != null)
                {
                    string value = val;

                    bool receiveMultipleValue = false;

                    // The assignment inside the condition is intended. Numeric, tab-separated
                    // replies fill ListResult; anything else becomes a single non-numeric result.
                    if (!(receiveMultipleValue = CheckMultipleValue(value)))
                    {
                        if (this is BLEDevice)
                        {
                            Match matchSvr = GeneralConst.REGEX_SVR.Match(value);
                            if (matchSvr.Success)
                            {
                                ((BLEDevice)this).HasSvrOn = matchSvr.Groups[1].Value == "1";

                            }
                        }
                        ListResult.Clear();
                        ListResult.Add(new DataResult { ExternalValue = value, IsNumericValue = false });
                    }

                    if (lastCommand != null)
                    {
                        if (receiveMultipleValue && lastCommand.IsRefreshCommand && ListResult.Count > 0)
                        {
                            //On a une réponse de la part de la mesure alors qu'on a envoyé une question, on l'annonce à l'instrument
                            Instrument.UpdateValue(ListResult[0].ExternalValue);
                        }

                        if (lastCommand.NameCommand == "Identification")
                        {
                            //On a la réponse d'identification on met à jour l'instrument
                            if (receiveMultipleValue)
                                //L'instrument est un 1013 ou un 1026 (pour l'instant), alors on passe pas la valeur au descriptif
                                Instrument.InstrumentDisplayName = "Bridazo";
                            else
                                Instrument.ComputeDisplayedName(val);

                            //We have received a correct answer from the instrument so we no longer need to watch the timer
                            _matchingReplyReceived.Set();
                            // Returns without passing the identification reply on as data.
                            return;
                        }

                        // A command from sendAndWaitAnswer releases its waiting caller instead of
                        // forwarding data.
                        if (lastCommand.MustWaitAllCommand)
                        {
                            _waitSendAllCommand.Set();
                        }
                        else if (lastCommand.Source == RequestSource.EXTERNAL)
                        {
                            Instrument.ManageDataReceive(ListResult);
                        }


                    }
                    else if (!NeedRefresh)
                    {
                        //Mode refresh pas activé, on a reçu une commande qui ne provient pas de nous mais de l'instrument
                        //On fait comme si c'était une demande qui vient de l'extérieur
                        if (receiveMultipleValue)
                        {
                            // With SVR on, a BLE device's pushed values are not forwarded as
                            // button presses.
                            if (this is BLEDevice)
                            {
                                if (!((BLEDevice)this).HasSvrOn)
                                {
                                    Console.WriteLine("Receive data from button " + getUniqueId());
                                    Instrument.ManageDataReceive(ListResult);
                                }
                            }
                            else
                            {
                                Console.WriteLine("Receive data from button " + getUniqueId());
                                Instrument.ManageDataReceive(ListResult);
                            }
                        }

                    }
                    else
                    {
                        if (!String.IsNullOrEmpty(value) && receiveMultipleValue)
                            Instrument.UpdateValue(value);
                        else
                            Console.WriteLine("Receive data w/o command on " + getUniqueId() );
                    }
                }
                // Also reached when no Instrument is set, so the sender thread never stalls on an
                // unassociated device.
                _matchingReplyReceived.Set();
            }
        }

        /// <summary>
        /// Clears ListResult even on failure. Every tab field must match; "1.2\t3.4" gives two
        /// results, while "1.2\tx" returns false with only the first kept.
        /// </summary>
        private bool CheckMultipleValue(string value)
        {
            string[] listVal = value.Split('\t');

            ListResult.Clear();

            foreach (string val in listVal)
            {
                Match matchVal = GeneralConst.REGEX_DATA_NUMBER.Match(val.Trim());
                if (matchVal.Success)
                {
                    ListResult.Add(new DataResult
                    {
                        ExternalValue = matchVal.Groups[1].Value,
                        TolSigneValue = matchVal.Groups[2].Value,
                        IsNumericValue = true
                    });
                }
                else
                    return false;
            }

            return true;
        }

        protected void startSenderThread()
        {
            lock (_senderThreadLock)
            {
                // The thread is created once and started only if not alive; a finished thread is
                // not restarted.
                if (senderThread == null)
                {
                    senderThread = new Thread(new ThreadStart(SendCommandThread));
                }

                if (!senderThread.IsAlive)
                {
                    senderThread.Start();
                }
            }
        }


        /// <summary>
        /// This method wait for an answer from the device (Blocking!)
        /// </summary>
        /// <param name="command"></param>
        public void sendAndWaitAnswer(string command)
        {
            //Lock the send so no other command can be add to queue
            lock (_queueLock)
            {
                // Blocks the caller for up to 2000 ms. Enqueuing and resetting under _queueLock
                // keeps the sender from dequeuing before the reset.
                command = command.Trim(new char[] { '\r' });//Remove the \r at the end
                Command cmd = new Command(command, RequestSource.EXTERNAL, false, true);
                AddToQueue(cmd);
                _waitSendAllCommand.Reset();
            }
            // False means no reply arrived in time; a late reply can still set the event.
            HasReceiveCommand = _waitSendAllCommand.WaitOne(2000, false);//Wait for reception
        }


        public bool HasQuit { get; set; }

        public bool HasReceiveCommand { get; set; }


        /// <summary>
        /// Thread that will check the queue and send command one by one waiting for their answer
        /// Terminate when HasQuit is true and no commands are in the queue
        /// </summary>
        private void SendCommandThread()
        {
            Command cmd = null;
            while (!HasQuit)
            {
                // BLE devices poll almost continuously; other devices pause 250 ms between
                // commands.
                if (this is BLEDevice)
                    Thread.Sleep(1);
                else
                    Thread.Sleep(250);

                lock (_queueLock)
                {
                    // Check whether the queue is empty and has not received Quit notification and current cmd has been closed
                    while ((commandQueue.Count == 0 || _currentState != ConnectionState.DEVICE_CONNECTED) && !HasQuit)
                    {
                        Monitor.Wait(_queueLock, TimeCheckQuitFlag);

                    }

                    // After Quit, remaining commands are still sent before the thread ends.
                    if (HasQuit && commandQueue.Count == 0)
                    {
                        return;
                    }

                    // Get command at head of queue
                    cmd = commandQueue.Peek();
                }

                //Emptying flag on the answer
                _matchingReplyReceived.Reset();

                //Notify global entity at which we wait for an answer
                lock (lockLastCommand)
                {
                    // The command is published before it is sent, so a fast reply can already be
                    // matched to it.
                    _lastCommand = cmd;
                }
                //Send command to master
                Master.SendCommand(this, cmd);



                // The head is peeked, sent, then dequeued, so commands added meanwhile queue
                // behind it.
                lock (_queueLock)
                {
                    // Remove the command that has just been treated from the queue
                    if (commandQueue.Count > 0)
                        cmd = commandQueue.Dequeue();

                    // Automatically re-queue refresh commands for continuous refresh loop. The
                    // flag is read without its lock: the NeedRefresh setter takes that lock and
                    // then this one, so taking them in the other order here could deadlock.
                    if (_needRefresh && cmd.IsRefreshCommand)
                    {
                        commandQueue.Enqueue(cmd);
                    }
                }


                //We wait for an answer that match the command we have send
                //If we are past the time out then we go to the next command
                //If we get an answer instead we resume activity
                if (!_matchingReplyReceived.WaitOne(cmd.TimeOut, false))
                {
                    //Log the fact that we have a time out so that we have a track
                    lock (lockLastCommand)
                    {
                        // On timeout the pending command is cleared, so a late reply is handled as
                        // unsolicited.
                        LogFile.Instance.WriteToLogFile(DateTime.Now.ToString() + ": Timeout on " + getUniqueId() + " on command " + cmd.StringCommand);
                        _lastCommand = null;
                    }



                }



            }
        }

        public virtual bool AssociateInstrument(Instrument instrument)
        {
            Instrument = instrument;
            return true;
        }



    }
}
