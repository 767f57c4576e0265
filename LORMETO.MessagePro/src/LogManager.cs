/*
 * Static logging front over System.Diagnostics.Trace. SetLogFile deletes any existing file at the
 * path and attaches a text listener to it; after that, WriteLine and its helpers prefix each
 * message with its level. Before SetLogFile is called, messages still go to whatever Trace
 * listeners exist.
 */
using System.Diagnostics;
using System.IO;

namespace LORMETO.MessagePro
{
    /// <summary>
    /// 消息类型
    /// </summary>
    public enum InfoType
    {
        DEBUG   = 0,
        INFO    = 1,
        WARNING = 2,
        ERROR   = 3,
    }

    public class LogManager
    {
        /// <summary>
        /// DEBUG messages are dropped unless this is true; other levels are always written.
        /// </summary>
        public static bool IsDebug { get; set; }

        private static string _logfile;
        public static string LogFileName
        {
            get { return _logfile; }
        }

        private static bool _isInit;


        public static void SetLogFile(string fileName)
        {
            _logfile = fileName;
            ClearLog();

            // Each call adds another listener without removing earlier ones, so calling it twice
            // writes every line to both files.
            var fileListener = new TextWriterTraceListener(fileName);
            Trace.Listeners.Add(fileListener);
            // With autoflush on, each line reaches the file as soon as it is written.
            Debug.AutoFlush = true;
            Trace.AutoFlush = true;

            _isInit = true;
        }

        /// <summary>
        /// 写入消息
        /// </summary>
        /// <param name="str"></param>
        /// <param name="it"></param>
        /// <returns></returns>
        public static bool WriteLine(string str, InfoType it = InfoType.INFO)
        {
            // Returns false only once initialized with an empty name. Otherwise it returns true,
            // even when a DEBUG message is suppressed.
            if (_isInit && string.IsNullOrEmpty(_logfile))
            {
                return false;
            }

            switch (it)
            {
                case InfoType.DEBUG:
                    if (IsDebug)
                    {
                        Trace.WriteLine("[DEBUG]  " + str);
                    }
                    break;

                case InfoType.INFO:
                    Trace.WriteLine("[INFO]   " + str);
                    break;

                case InfoType.WARNING:
                    Trace.WriteLine("[WARNING]" + str);
                    break;

                case InfoType.ERROR:
                    Trace.WriteLine("[ERROR]  " + str);
                    break;
            }

            return true;
        }

        public static bool WriteLineDebug(string str)
        {
            return WriteLine(str, InfoType.DEBUG);
        }

        public static bool WriteLineError(string str)
        {
            return WriteLine(str,InfoType.ERROR);
        }

        public static bool WriteLineWarning(string str)
        {
            return WriteLine(str, InfoType.WARNING);
        }

        /// <summary>
        /// Before SetLogFile the name is null, File.Exists returns false, and nothing is deleted.
        /// </summary>
        public static bool ClearLog()
        {
            if (_isInit && string.IsNullOrEmpty(_logfile))
            {
                return false;
            }

            if (File.Exists(_logfile))
            {
                File.Delete(_logfile);
            }

            return true;
        }
    }
}
