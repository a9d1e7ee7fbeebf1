/*
 * Steps through an ordered list of SequenceObject steps in one of two ways, chosen by
 * Timer.IsActive. In trigger mode, StartSequence enables the first step's trigger, and
 * ActiveNextAction and ActivePreviousAction disable the current trigger before enabling a
 * neighbour, wrapping at either end. EndSequence turns off the active trigger and resets the
 * index. In timer mode, StartSequence only arms Timer.TimerTrigger, while StartSequenceWithTimer
 * runs every step on a background thread, sending commands through the mode and sleeping between
 * steps until the passes run out or StopTimer clears HasTimerRunning. Listeners follow progress
 * through events that carry the step or a status string.
 */
using System;
using System.Collections.Generic;
using System.Threading;

namespace VirtualMux
{
    public class SequenceDisplayViewModel
    {
        public delegate void ActiveNextActionHandler(object sender, CustomEventArgs<SequenceObject> args);
        public delegate void ActivePreviousActionHandler(object sender, MultipleEventArgs<SequenceObject, SequenceObject> args);
        public delegate void UpdateInfosHandler(object sender, CustomEventArgs<string> args);
        public delegate void UpdateNbTimesInfoHandler(object sender, CustomEventArgs<string> args);

        /// <summary>
        /// CurrentActionIndex indexes this list, and every move disables the current step's trigger
        /// before enabling another.
        /// </summary>
        private List<SequenceObject> _currentSequence;
        /// <summary>
        /// Receives the commands sent in timer mode, so SetMode must be called before
        /// StartSequenceWithTimer.
        /// </summary>
        private AbstractMode _mode;
        /// <summary>
        /// Read and written only while holding _mutexTimer, so a second StartSequenceWithTimer call
        /// cannot start a second loop thread.
        /// </summary>
        private bool TimerIsRunning = false;
        private Mutex _mutexTimer = new Mutex();

        public event ActiveNextActionHandler ActiveNextActionEvent;
        public event ActivePreviousActionHandler ActivePreviousActionEvent;
        public event UpdateInfosHandler UpdateInfosEvent;
        public event UpdateNbTimesInfoHandler UpdateNbTimesInfoEvent;
        /// <summary>
        /// Raised by EndSequence in trigger mode and after every pass of the timer loop.
        /// </summary>
        public event EventHandler FinishSequenceEvent;
        public event EventHandler NoTriggerEvent;

        public IEnumerable<SequenceObject> Sequences
        {
            // Yields from the live list instead of returning it, so callers never get the list
            // itself.
            get
            {
                foreach (SequenceObject seq in _currentSequence)
                    yield return seq;
            }
        }
        public SequenceDisplayViewModel()
        {
            _currentSequence = new List<SequenceObject>();
        }

        public void SetMode(AbstractMode mode)
        {
            _mode = mode;
        }
        #region Properties

        public int CurrentActionIndex { get; set; }
        public bool IsPerformingAction { get; set; }
        /// <summary>
        /// Cleared by StopTimer to ask the timer loop to stop, which it checks after each step and
        /// each pass.
        /// </summary>
        public bool HasTimerRunning { get; set; }
        public bool IsSequenceActive { get; set; }
        /// <summary>
        /// Must be set before StartSequence or EndSequence, which read Timer.IsActive to choose
        /// their behaviour.
        /// </summary>
        public SequenceTimer Timer { get; set; }

        public SequenceObject GetCurrentSequenceAction
        {
            get
            {
                // Returns null instead of throwing, for example when the list is empty.
                if (CurrentActionIndex < 0 || CurrentActionIndex >= _currentSequence.Count)
                    return null;

                return _currentSequence[CurrentActionIndex];
            }
        }
        #endregion

        #region Methods

        public void AddSequencesList(List<SequenceObject> seq)
        {
            // Turns off the trigger of the step that was active so it stays off after the list is
            // replaced. The index is not reset here.
            if (CurrentActionIndex < _currentSequence.Count && IsSequenceActive)
                _currentSequence[CurrentActionIndex].Trigger.DisableTrigger();

            _currentSequence.Clear();
            _currentSequence.AddRange(seq);
        }

        /// <summary>
        /// Active the next command of the sequence or restart it if the current one is the last command
        /// </summary>
        public void ActiveNextAction()
        {
            IsPerformingAction = false;
            // With three steps, index 2 plus 1 equals 3, so the sequence ends and restarts at
            // index 0 with the first trigger enabled again.
            if (CurrentActionIndex + 1 == _currentSequence.Count)
            {
                EndSequence();
                StartSequence();
            }
            else
            {
                //On désactive la commande actuelle
                SequenceObject seqObj = _currentSequence[CurrentActionIndex];
                seqObj.Trigger.DisableTrigger();

                CurrentActionIndex += 1;

                //On active la prochaine commande
                _currentSequence[CurrentActionIndex].Trigger.EnableTrigger();

                if (ActiveNextActionEvent != null)
                    ActiveNextActionEvent(this, new CustomEventArgs<SequenceObject>(_currentSequence[CurrentActionIndex]));

                // A step without a real trigger raises NoTriggerEvent if anyone listens. Otherwise
                // the waiting message is shown.
                if (_currentSequence[CurrentActionIndex].Trigger is DoNothingTrigger && NoTriggerEvent != null)
                    NoTriggerEvent(this, EventArgs.Empty);
                else
                    UpdateInfos("Waiting for Trigger " + _currentSequence[CurrentActionIndex].Trigger.Name
                                    + " on action N°" + _currentSequence[CurrentActionIndex].NumSequence);
            }
        }

        public void ActivePreviousAction()
        {
            SequenceObject seqObj = _currentSequence[CurrentActionIndex];
            seqObj.Trigger.DisableTrigger();

            CurrentActionIndex -= 1;

            // Wraps from the first step to the last: index 0 becomes Count - 1.
            if (CurrentActionIndex < 0)
                CurrentActionIndex = this._currentSequence.Count - 1;

            _currentSequence[CurrentActionIndex].Trigger.EnableTrigger();

            // Listeners receive both the step just left and the one now active.
            if (ActivePreviousActionEvent != null)
                ActivePreviousActionEvent(this, new MultipleEventArgs<SequenceObject, SequenceObject>(seqObj, _currentSequence[CurrentActionIndex]));
            
            UpdateInfos("Waiting for Trigger " + _currentSequence[CurrentActionIndex].Trigger.Name
                                    + " on action N°" + _currentSequence[CurrentActionIndex].NumSequence);
        }

        /// <summary>
        /// Désactive le dernier trigger ou arrête la séquence de timer si applicable
        /// </summary>
        public void EndSequence()
        {
            IsSequenceActive = false;
            // With an active timer, only the stop request is sent, and the running loop ends after
            // its current step.
            if (!Timer.IsActive)
            {
                //On désactive le dernier Trigger actif
                SequenceObject seqObj = _currentSequence[CurrentActionIndex];
                seqObj.Trigger.DisableTrigger();

                //On remet à 0 l'index de la séquence active
                CurrentActionIndex = 0;

                if (FinishSequenceEvent != null)
                    FinishSequenceEvent(this, EventArgs.Empty);
            }
            else
            {
                StopTimer();
            }

        }

        public void StartSequence()
        {
            IsSequenceActive = true;
            if (!Timer.IsActive)
            {
                // Always restarts from the first step, whatever index was current.
                CurrentActionIndex = 0;
                //Si le timer n'est pas actif on lance la première action
                _currentSequence[CurrentActionIndex].Trigger.EnableTrigger();

                if (ActiveNextActionEvent != null)
                    ActiveNextActionEvent(this, new CustomEventArgs<SequenceObject>(_currentSequence[CurrentActionIndex]));

                UpdateInfos("Waiting for Trigger " + _currentSequence[CurrentActionIndex].Trigger.Name
                                + " on action N°" + _currentSequence[CurrentActionIndex].NumSequence);
            }
            else //Sinon on demarre le Trigger du timer
            {
                // Only the timer's trigger is armed here. The steps themselves run later in
                // DoSequenceWithTimer.
                Timer.TimerTrigger.EnableTrigger();
                UpdateInfos("Waiting to start timer (" + Timer.Delay + "ms) on trigger " + Timer.TimerTrigger.Name);
            }
                

        }

        private void UpdateInfos(string message)
        {
            if (this.UpdateInfosEvent != null)
                UpdateInfosEvent(this, new CustomEventArgs<string>(message));
        }
        private void UpdateNbTimesInfo(int nbTimes)
        {
            // Pass 2 of 5 gives "Times: 2/5".
            string message = "Times: " + nbTimes + "/" + Timer.NbTimes;
            if (this.UpdateNbTimesInfoEvent != null)
                UpdateNbTimesInfoEvent(this, new CustomEventArgs<string>(message));
        }
        #region SequenceWithTimer

        public void StopTimer()
        {
            HasTimerRunning = false;
        }

        public void StartSequenceWithTimer()
        {
            // The check and the set happen under one lock, so two concurrent calls cannot both see
            // the flag as false.
            _mutexTimer.WaitOne();
            if (TimerIsRunning)
            {
                _mutexTimer.ReleaseMutex();
                return;
            }

            TimerIsRunning = true;
            HasTimerRunning = true;
            _mutexTimer.ReleaseMutex();

            // The loop runs on its own thread so its sleeps do not block the caller. Afterwards,
            // the flag is cleared under the mutex so a new start is allowed.
            Thread thread = new Thread(() =>
            {
                Console.WriteLine("StartSequence");
                DoSequenceWithTimer();
                _mutexTimer.WaitOne();
                TimerIsRunning = false;
                _mutexTimer.ReleaseMutex();
            });
            thread.Start();
        }

        private void DoSequenceWithTimer()
        {
            // Counts passes from 1, and the while condition compares before incrementing.
            int timesCounter = 1;

            if (Timer.TimerTrigger != null)
                UpdateInfos("Timer is running (" + Timer.Delay +"ms). Stop timer on trigger " + Timer.TimerTrigger.Name);

            do
            {
                UpdateNbTimesInfo(timesCounter);
                //On lance chaque action successivement
                foreach (SequenceObject seqObj in _currentSequence.ToArray())
                {
                    // Steps come from a snapshot array, so replacing the list mid-pass leaves that
                    // pass unchanged. Each step is announced before its command is sent.
                    if (ActiveNextActionEvent != null)
                        ActiveNextActionEvent(this, new CustomEventArgs<SequenceObject>(seqObj));

                    // A step with DelayAfterAction 200 and Timer.Delay 500 waits 700 ms before the
                    // next step.
                    _mode.SendCommandToAll(seqObj.ListChannels, seqObj.Action);
                    //Delay entre chaque action ainsi que le delay du sequence timer entre chaque boucle
                    Thread.Sleep(seqObj.DelayAfterAction + Timer.Delay);

                    //Si on demande l'arrêt de la séquence, on sorte immédiatement
                    if (!HasTimerRunning)
                        break;
                }

                // Raised after every pass, including one cut short by a stop request.
                if (FinishSequenceEvent != null)
                    FinishSequenceEvent(this, EventArgs.Empty);
            } while (Timer.NbTimes > timesCounter++ && HasTimerRunning);

            // The flag is still set here only when all passes completed rather than being stopped.
            if (HasTimerRunning)
                Console.WriteLine("EndTimerSequence");

            // Cleared so later stop checks see the loop as finished.
            HasTimerRunning = false;

            if (Timer.TimerTrigger != null) 
                UpdateInfos("Timer is finished. Start timer on trigger " + Timer.TimerTrigger.Name);
        }
        #endregion
        #endregion
    }
}
