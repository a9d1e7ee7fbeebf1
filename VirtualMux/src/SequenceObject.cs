/*
 * Describes one sequence step: its number, the trigger that advances it, and the action, channels
 * and post-action delay.
 */
using System.Collections.Generic;

namespace VirtualMux
{
    public class SequenceObject
    {
        public SequenceObject()
        {
            this.ListChannels = new List<int>();
        }
        public int NumSequence { get; set; }
        public ITriggerSource Trigger { get; set; }
        public Actions Action { get; set; }
        public List<int> ListChannels { get; set; }
        public int DelayAfterAction { get; set; }
    }
}
