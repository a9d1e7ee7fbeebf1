/*
 * Appends lines to VirtualMux.log in the current working directory through one shared instance,
 * with a lock so concurrent callers never interleave inside a line. An IOException while appending
 * drops that line silently.
 */
using System;
using System.IO;

namespace VirtualMux
{
    /// <summary>
    /// The program's log: VirtualMux.log in the working directory, one line per entry.
    /// </summary>
    public class LogFile
    {
        private static readonly LogFile _instance = new LogFile();
        private readonly object _lock = new object();

        public static LogFile Instance
        {
            get { return _instance; }
        }

        private string FilePath
        {
            // The path is rebuilt on every write, so changing the working directory sends later
            // lines to a different file.
            get { return Path.Combine(Environment.CurrentDirectory, "VirtualMux.log"); }
        }

        public void WriteToLogFile(string line)
        {
            lock (_lock)
            {
                try
                {
                    File.AppendAllText(FilePath, line + Environment.NewLine);
                }
                catch (IOException)
                {
                }
            }
        }
    }
}
