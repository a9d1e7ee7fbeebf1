using AxVSPortLib;

namespace VirtualMux
{
    /// <summary>
    /// A virtual COM port: the control that makes it and its port number. The empty one has
    /// neither.
    /// </summary>
    public class EltimaVirtualPort
    {
        private readonly object _emptyLock = new object();

        public AxVSPortAx VirtualPort { get; private set; }
        public int VirtualPortNumber { get; private set; }

        /// <summary>
        /// Held while writing to the port and while removing it, so a port is never removed
        /// between the open check and the write. Instruments sharing a control share its lock.
        /// </summary>
        public object LockDeleteVp
        {
            get { return (object)VirtualPort ?? _emptyLock; }
        }

        public EltimaVirtualPort()
        {
        }

        public EltimaVirtualPort(AxVSPortAx virtualPort, int virtualPortNumber)
        {
            VirtualPort = virtualPort;
            VirtualPortNumber = virtualPortNumber;
        }

        /// <summary>
        /// Makes port COM&lt;VirtualPortNumber&gt;; false when it cannot be made.
        /// </summary>
        public bool CreateVirtualPort()
        {
            if (VirtualPort == null || VirtualPortNumber <= 0)
                return false;
            lock (LockDeleteVp)
            {
                return VirtualPort.CreatePort(VirtualPortNumber);
            }
        }

        public void DeleteVirtualPort()
        {
            if (VirtualPort == null)
                return;
            lock (LockDeleteVp)
            {
                VirtualPort.DeletePort();
            }
        }
    }
}
