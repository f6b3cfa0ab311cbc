using System;
using System.IO;

namespace BbcCore
{
    /// <summary>
    /// Appends timestamped lines to one log file a day in the Logs folder beside the application.
    /// </summary>
    public static class LogHandling
    {
        private static readonly object fileLock = new object();

        public static string LogFolder
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Logs"); }
        }

        public static string CurrentLogFile
        {
            get { return Path.Combine(LogFolder, DateTime.Now.ToString("yyyyMMdd") + ".log"); }
        }

        /// <summary>Logs string.Format(format, args); arguments the format does not name (such as a source name) are left out.</summary>
        public static void LogMessageToDisk(string format, params object[] args)
        {
            LogMessageToDisk(string.Format(format, args));
        }

        public static void LogMessageToDisk(string message)
        {
            try
            {
                lock (fileLock)
                {
                    Directory.CreateDirectory(LogFolder);
                    File.AppendAllText(CurrentLogFile, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + " " + message + Environment.NewLine);
                }
            }
            catch (IOException)
            {
                // Logging never stops the sale.
            }
            catch (UnauthorizedAccessException)
            {
            }
        }
    }
}
