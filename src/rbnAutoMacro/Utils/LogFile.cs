using System;
using System.Diagnostics;
using System.IO;

namespace rbnAutoMacro.Utils
{
    /// <summary>
    /// The add-in's log: xlAutoMacroCodeBuilder\xlAutoMacroCodeBuilder.log under the user's local
    /// application data folder. Lines are appended with a timestamp; a failed write is dropped so
    /// that logging never stops the add-in.
    /// </summary>
    public static class LogFile
    {
        private static readonly object s_lock = new object();
        private static LogTraceListener s_listener;

        private static string LogPath
        {
            get
            {
                return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
                    "xlAutoMacroCodeBuilder", "xlAutoMacroCodeBuilder.log");
            }
        }

        /// <summary>
        /// Sends Trace output (Trace.WriteLine in the error handlers) to the log as well. Adding it
        /// again, as a second add-in module would, does nothing.
        /// </summary>
        public static void TraceInit()
        {
            lock (s_lock)
            {
                if (s_listener != null) return;
                s_listener = new LogTraceListener();
                Trace.Listeners.Add(s_listener);
            }
            WriteLineEx("Trace started");
        }

        public static void WriteLineEx(string line)
        {
            lock (s_lock)
            {
                try
                {
                    string strPath = LogPath;
                    Directory.CreateDirectory(Path.GetDirectoryName(strPath));
                    File.AppendAllText(strPath, string.Format("{0:yyyy-MM-dd HH:mm:ss.fff} {1}{2}", DateTime.Now, line, Environment.NewLine));
                }
                catch (IOException) { }
                catch (UnauthorizedAccessException) { }
            }
        }

        private class LogTraceListener : TraceListener
        {
            public override void Write(string message) { WriteLineEx(message); }
            public override void WriteLine(string message) { WriteLineEx(message); }
        }
    }
}
