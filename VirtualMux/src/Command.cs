namespace VirtualMux
{
    /// <summary>
    /// One command queued for an instrument: its text, a name that tells how its reply is handled,
    /// where it comes from, and how long the sender waits for the reply.
    /// </summary>
    public class Command
    {
        public string NameCommand { get; private set; }
        public string StringCommand { get; private set; }
        public RequestSource Source { get; private set; }
        /// <summary>
        /// The "?" poll, re-queued while the device needs refreshing.
        /// </summary>
        public bool IsRefreshCommand { get; private set; }
        /// <summary>
        /// Sent by sendAndWaitAnswer: its reply releases the waiting caller.
        /// </summary>
        public bool MustWaitAllCommand { get; private set; }
        /// <summary>
        /// Reply wait in milliseconds.
        /// </summary>
        public int TimeOut { get; set; }

        public Command(string nameCommand, string stringCommand, RequestSource source, bool isRefreshCommand)
        {
            NameCommand = nameCommand;
            StringCommand = stringCommand;
            Source = source;
            IsRefreshCommand = isRefreshCommand;
            TimeOut = 1000;
        }

        public Command(string stringCommand, RequestSource source, bool isRefreshCommand)
            : this(stringCommand, stringCommand, source, isRefreshCommand)
        {
        }

        public Command(string stringCommand, RequestSource source, bool isRefreshCommand, bool mustWaitAllCommand)
            : this(stringCommand, source, isRefreshCommand)
        {
            MustWaitAllCommand = mustWaitAllCommand;
        }
    }
}
