/*
 * Every write method funnels into Add, which stamps the line with the time, prints it to the
 * console and appends it to one log file per run. The file name is chosen on the first write and
 * kept in _logFile, so all later lines go to the same file. Status keeps the last status text and
 * logs it only when it changes. One lock orders writes from all threads.
 */
using System;
using System.IO;

namespace robotManager.Helpful
{
    /// <summary>
    /// The program's log: each line goes to the console and to the session's file under Logs\.
    /// </summary>
    public static class Logging
    {
        private static readonly object _lock = new object();
        private static string _status = "";
        private static string _logFile;

        public static string Status
        {
            get { return _status; }
            set
            {
                // A repeated status is not logged again, so the engine setting the same state name
                // on every pulse writes a single line.
                if (value == _status)
                    return;
                // A null status is stored as "".
                _status = value ?? "";
                Add("[Status] " + _status);
            }
        }

        public static void Write(string text)
        {
            Add(text);
        }

        public static void WriteDebug(string text)
        {
            Add("[D] " + text);
        }

        public static void WriteDebugDev(string text)
        {
            Add("[D] " + text);
        }

        public static void WriteNavigator(string text)
        {
            Add("[N] " + text);
        }

        /// <summary>
        /// Without showFullError, only the first line of the text (the message, not its stack).
        /// </summary>
        public static void WriteError(string text, bool showFullError = true)
        {
            // Only the first line is kept: "Boom\r\n at X" becomes "Boom", since TrimEnd drops the
            // \r left before the \n.
            if (!showFullError && text != null && text.Contains("\n"))
                text = text.Substring(0, text.IndexOf('\n')).TrimEnd();
            Add("[E] " + text);
        }

        private static void Add(string text)
        {
            lock (_lock)
            {
                string line = DateTime.Now.ToString("HH:mm:ss") + " - " + text;
                Console.WriteLine(line);
                try
                {
                    // The path is fixed by the time of the first write, to the minute, in a Logs
                    // folder under the program folder that is created if missing.
                    if (_logFile == null)
                    {
                        string folder = Path.Combine(Others.GetCurrentDirectory, "Logs");
                        Directory.CreateDirectory(folder);
                        _logFile = Path.Combine(folder, DateTime.Now.ToString("yyyy MMM dd HH'H'mm") + ".log");
                    }
                    // A file failure is swallowed so logging cannot throw; the console still gets
                    // the line and the next call tries the file again.
                    File.AppendAllText(_logFile, line + Environment.NewLine);
                }
                catch
                {
                }
            }
        }
    }
}
