/*
 * Keeps an ordered list of sequence objects and one timer setting (delay, repeat count, active
 * flag, trigger source), exposing the list read-only through a lazy enumerator and letting callers
 * append to or clear it.
 */
using System.Collections.Generic;

namespace VirtualMux
{
        public class SequenceTimer
        {
            public int Delay { get; set; }
            public ITriggerSource TimerTrigger { get; set; }
            public int NbTimes { get; set; }
            public bool IsActive { get; set; }
            public SequenceTimer()
            {
                // Defaults are a delay of 100, one repetition and inactive; ResetTimer restores
                // these three values but leaves TimerTrigger unchanged.
                Delay = 100;
                NbTimes = 1;
                IsActive = false;
            }

            public void ResetTimer()
            {
                Delay = 100;
                NbTimes = 1;
                IsActive = false;
            }
        }

        public class SequenceViewModel
        {
            List<SequenceObject> listSequence;
            
            public int NbActions
            {
                get { return listSequence.Count; }
            }
            public SequenceTimer Timer { get; set; }
            /// <summary>
            /// Yields items one by one, so callers can't reach the List itself; adding or clearing
            /// during enumeration makes List's enumerator throw InvalidOperationException.
            /// </summary>
            public IEnumerable<SequenceObject> Sequence
            {
                get
                {
                    foreach (var sequenceObject in listSequence)
                    {
                        yield return sequenceObject;
                    }
                }
            }

            public SequenceViewModel() 
            {
                Timer = new SequenceTimer();
                listSequence = new List<SequenceObject>();
                
            }
            public void ClearSequenceList()
            {
                listSequence.Clear();
            }
            /// <summary>
            /// Appends in call order, and duplicates are kept.
            /// </summary>
            public void AddSequenceObject(SequenceObject seq)
            {
                listSequence.Add(seq);
            }
        }
}
