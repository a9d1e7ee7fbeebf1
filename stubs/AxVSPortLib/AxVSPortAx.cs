// Stand-in for the virtual serial port control (an ActiveX control wrapped for WinForms) that the
// main window places once per virtual port. Creating port N makes a pseudo-terminal whose other
// end appears as the file COM<N> in the folder that VSPORT_DIR names (default: the working
// directory), so any program opens it as a serial port. Text written there raises OnRxChar; what
// the program writes comes out there.
using System;
using System.ComponentModel;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace AxVSPortLib
{
    public class _IVSPortAxEvents_OnRxCharEvent
    {
        /// <summary>Number of characters received.</summary>
        public int count;

        public _IVSPortAxEvents_OnRxCharEvent(int count)
        {
            this.count = count;
        }
    }

    public delegate void _IVSPortAxEvents_OnRxCharEventHandler(object sender, _IVSPortAxEvents_OnRxCharEvent e);

    public class AxVSPortAx : Control, ISupportInitialize
    {
        private readonly object _lock = new object();
        private readonly StringBuilder _received = new StringBuilder();
        private int _master = -1;
        private int _slave = -1;
        private string _linkPath;
        private Thread _reader;

        /// <summary>Raised on the reading thread when text arrives; ReadStr gives it.</summary>
        public event _IVSPortAxEvents_OnRxCharEventHandler OnRxChar;

        public AxHost.State OcxState { get; set; }

        public bool IsOpened
        {
            get { return _master >= 0; }
        }

        /// <summary>The port number, 0 when no port is made.</summary>
        private int PortNumber;

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        /// <summary>
        /// Makes port COM<number>. Asking again for the port already made succeeds; another
        /// number first removes the current one.
        /// </summary>
        public bool CreatePort(int number)
        {
            lock (_lock)
            {
                if (IsOpened && number == PortNumber)
                    return true;
                DeletePortLocked();
                int master = posix_openpt(O_RDWR | O_NOCTTY);
                if (master < 0 || grantpt(master) != 0 || unlockpt(master) != 0)
                {
                    if (master >= 0) close(master);
                    return false;
                }
                // Like a real port, text that no program reads is dropped rather than blocking
                // the writer once the pty's buffer is full.
                fcntl(master, F_SETFL, O_NONBLOCK);
                // ptsname_r, as ptsname's shared buffer would mix up ports made on two threads.
                StringBuilder slaveName = new StringBuilder(128);
                ptsname_r(master, slaveName, (IntPtr)slaveName.Capacity);
                string slavePath = slaveName.ToString();
                // The port keeps its own end open, so the pty lives on when a program closes it.
                int slave = open(slavePath, O_RDWR | O_NOCTTY);
                byte[] termios = new byte[256];
                tcgetattr(slave, termios);
                cfmakeraw(termios);
                tcsetattr(slave, 0, termios);
                string dir = Environment.GetEnvironmentVariable("VSPORT_DIR");
                string link = Path.Combine(string.IsNullOrEmpty(dir) ? Environment.CurrentDirectory : dir, "COM" + number);
                unlink(link);
                if (symlink(slavePath, link) != 0)
                {
                    close(slave);
                    close(master);
                    return false;
                }
                _master = master;
                _slave = slave;
                _linkPath = link;
                PortNumber = number;
                _reader = new Thread(ReadLoop) { IsBackground = true, Name = "COM" + number };
                _reader.Start(master);
                return true;
            }
        }

        /// <summary>Removes the port and its COM file.</summary>
        public void DeletePort()
        {
            lock (_lock)
            {
                DeletePortLocked();
            }
        }

        private void DeletePortLocked()
        {
            if (!IsOpened)
                return;
            unlink(_linkPath);
            int master = _master;
            _master = -1;
            PortNumber = 0;
            close(_slave);
            close(master);
            _received.Length = 0;
        }

        /// <summary>Returns the text whose arrival raised OnRxChar.</summary>
        public string ReadStr()
        {
            lock (_received)
            {
                return _received.ToString();
            }
        }

        public bool WriteStr(string text)
        {
            int master = _master;
            if (master < 0)
                return false;
            byte[] bytes = Encoding.GetEncoding(28591).GetBytes(text);
            return write(master, bytes, (IntPtr)bytes.Length).ToInt64() == bytes.Length;
        }

        private void ReadLoop(object state)
        {
            int master = (int)state;
            byte[] buffer = new byte[1024];
            PollFd[] poll = { new PollFd { fd = master, events = POLLIN } };
            while (_master == master)
            {
                if (Poll(poll, 1, 200) <= 0 || _master != master)
                    continue;
                long count = read(master, buffer, (IntPtr)buffer.Length).ToInt64();
                if (count <= 0)
                {
                    // No program holds the port (or it just closed it): wait for the next one.
                    Thread.Sleep(50);
                    continue;
                }
                lock (_received)
                {
                    _received.Append(Encoding.GetEncoding(28591).GetString(buffer, 0, (int)count));
                }
                // Every handler of the event reads the same text; it is gone once all have run.
                _IVSPortAxEvents_OnRxCharEventHandler handler = OnRxChar;
                if (handler != null)
                    handler(this, new _IVSPortAxEvents_OnRxCharEvent((int)count));
                lock (_received)
                {
                    _received.Length = 0;
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            DeletePort();
            base.Dispose(disposing);
        }

        private const int O_RDWR = 2;
        private const int O_NOCTTY = 0x100;
        private const short POLLIN = 1;
        private const int F_SETFL = 4;
        private const int O_NONBLOCK = 0x800;

        [StructLayout(LayoutKind.Sequential)]
        private struct PollFd
        {
            public int fd;
            public short events;
            public short revents;
        }

        [DllImport("libc", SetLastError = true)] private static extern int posix_openpt(int flags);
        [DllImport("libc")] private static extern int grantpt(int fd);
        [DllImport("libc")] private static extern int unlockpt(int fd);
        [DllImport("libc")] private static extern int ptsname_r(int fd, StringBuilder buf, IntPtr buflen);
        [DllImport("libc")] private static extern int open(string path, int flags);
        [DllImport("libc")] private static extern int close(int fd);
        [DllImport("libc")] private static extern int fcntl(int fd, int command, int argument);
        [DllImport("libc")] private static extern IntPtr read(int fd, byte[] buffer, IntPtr count);
        [DllImport("libc")] private static extern IntPtr write(int fd, byte[] buffer, IntPtr count);
        [DllImport("libc")] private static extern int symlink(string target, string link);
        [DllImport("libc")] private static extern int unlink(string path);
        [DllImport("libc")] private static extern int tcgetattr(int fd, byte[] termios);
        [DllImport("libc")] private static extern int tcsetattr(int fd, int action, byte[] termios);
        [DllImport("libc")] private static extern void cfmakeraw(byte[] termios);
        [DllImport("libc", EntryPoint = "poll")] private static extern int Poll([In, Out] PollFd[] fds, uint count, int timeout);
    }
}
