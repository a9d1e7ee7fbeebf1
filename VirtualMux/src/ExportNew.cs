/*
 * Turns lists of measured fields into text and delivers it in one of two ways: appended to the
 * file named in the settings, or typed into the window that has focus with SendKeys. The one
 * shared instance runs every export under a single lock, so frames from different callers are
 * never mixed. Separator settings are lists of characters and keys. The file path writes only the
 * characters, while the keystroke path turns each part into SendKeys text and escapes any
 * character that SendKeys would read as a command.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace VirtualMux
{
    /// <summary>
    /// Exports measured values: each frame's fields joined by the between-separator and ended by
    /// the end separator, appended to the export file or typed into the focused window.
    /// </summary>
    public class ExportNew
    {
        /// <summary>
        /// The single instance every caller uses; its lock only works because all exports go
        /// through this one object.
        /// </summary>
        private static readonly ExportNew _instance = new ExportNew();
        private readonly object _lock = new object();

        public static ExportNew Instance
        {
            get { return _instance; }
        }

        /// <summary>
        /// True when the export file can be opened for appending; it is created if missing.
        /// </summary>
        public bool OpenFile()
        {
            try
            {
                // Opening for append and closing at once checks access without writing anything;
                // any exception, such as a missing folder or a locked file, gives false.
                using (File.AppendText(VMuxSettings.Instance.ExportFilePath))
                {
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public void ExportDataNew(List<List<string>> listOfFrame)
        {
            // One export finishes before the next starts, so two callers' frames never interleave
            // in the file or in the typed keys.
            lock (_lock)
            {
                foreach (List<string> frame in listOfFrame)
                {
                    // A frame with no field (a footswitch's) exports nothing.
                    if (frame.Count == 0)
                        continue;
                    // The separators are read from the settings again for each frame, so a
                    // settings change takes effect from the next frame.
                    List<ExportSeparator> between = GeneralConst.GetExportChar(VMuxSettings.Instance.BetweenSeparator);
                    List<ExportSeparator> end = GeneralConst.GetExportChar(VMuxSettings.Instance.EndSeparator);
                    switch (VMuxSettings.Instance.ExportMode)
                    {
                        case ExportMode.FILE:
                            StringBuilder text = new StringBuilder();
                            // Every field but the last is followed by the between-separator and
                            // the last field by the end separator: fields "1.2" and "3.4" with ';'
                            // between and a carriage return at the end give "1.2;3.4" and then the
                            // carriage return.
                            for (int i = 0; i < frame.Count; i++)
                            {
                                text.Append(frame[i]);
                                AppendCharacters(text, i < frame.Count - 1 ? between : end);
                            }
                            try
                            {
                                File.AppendAllText(VMuxSettings.Instance.ExportFilePath, text.ToString());
                            }
                            catch (Exception ex)
                            {
                                // A failed write is logged rather than thrown, and the frames
                                // after it are still exported.
                                LogFile.Instance.WriteToLogFile("Export to file failed: " + ex.Message);
                            }
                            break;
                        case ExportMode.FOCUSEDWDNW:
                            StringBuilder keys = new StringBuilder();
                            for (int i = 0; i < frame.Count; i++)
                            {
                                // Field text is escaped, so a value such as "+1.5" is typed
                                // literally instead of holding Shift.
                                keys.Append(EscapeForSendKeys(frame[i]));
                                foreach (ExportSeparator separator in (i < frame.Count - 1 ? between : end))
                                    keys.Append(KeyText(separator));
                            }
                            // SendWait returns only after the keys have been processed, so the
                            // lock stays held until the whole frame is typed.
                            SendKeys.SendWait(keys.ToString());
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Keys have no character in a file: only the characters are written.
        /// </summary>
        private static void AppendCharacters(StringBuilder text, List<ExportSeparator> separators)
        {
            foreach (ExportSeparator separator in separators)
                if (!separator.IsKey)
                    text.Append((char)separator.getSeparator());
        }

        private static string KeyText(ExportSeparator separator)
        {
            // A key becomes its Keys name in upper case inside braces, so Keys.Tab gives "{TAB}".
            // A tab, carriage return or line feed character becomes the matching SendKeys code,
            // and both line-end characters press Enter.
            if (separator.IsKey)
                return "{" + ((Keys)separator.getSeparator()).ToString().ToUpper() + "}";
            switch ((char)separator.getSeparator())
            {
                case '\t': return "{TAB}";
                case '\r': return "{ENTER}";
                case '\n': return "{ENTER}";
                default: return EscapeForSendKeys(((char)separator.getSeparator()).ToString());
            }
        }

        /// <summary>
        /// Characters that SendKeys reads as commands are typed as themselves.
        /// </summary>
        private static string EscapeForSendKeys(string text)
        {
            StringBuilder escaped = new StringBuilder();
            foreach (char c in text)
            {
                if ("+^%~(){}[]".IndexOf(c) >= 0)
                    escaped.Append("{").Append(c).Append("}");
                else
                    escaped.Append(c);
            }
            return escaped.ToString();
        }
    }
}
