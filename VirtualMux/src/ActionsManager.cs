using System.Collections.Generic;

namespace VirtualMux
{
    /// <summary>
    /// The actions a sequence step can send, each a name and an instrument command. The index order
    /// is what the sequence rows store and look up by.
    /// </summary>
    public class ActionsManager
    {
        private static readonly ActionsManager _instance = new ActionsManager();
        private readonly List<Actions> _actions = new List<Actions>
        {
            new Actions { Name = "Data request", Command = "?" },
            new Actions { Name = "Identification", Command = "ID?" },
            new Actions { Name = "Serial number", Command = "SN?" },
            new Actions { Name = "Embedded name", Command = "NUM?" }
        };

        public static ActionsManager Instance
        {
            get { return _instance; }
        }

        public IEnumerable<Actions> Actions
        {
            get { return _actions.AsReadOnly(); }
        }

        /// <summary>
        /// The action at index; null past the end.
        /// </summary>
        public Actions GetActions(int index)
        {
            return index >= 0 && index < _actions.Count ? _actions[index] : null;
        }
    }
}
