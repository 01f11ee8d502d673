/*
 * Appends timestamped entries to log.txt in the folder given to the constructor. The file is
 * opened and closed for every message. Any exception while opening or writing is caught and
 * discarded, so logging never throws to the caller.
 */
using System;
using System.IO;

namespace ScimitarPlugin.Model
{
    public class LogWriter
    {
        private string m_exePath = string.Empty;
        /// <summary>
        /// Writing the first entry at construction checks the folder path at once, though a failure
        /// stays silent.
        /// </summary>
        public LogWriter(string m_exePath)
        {
            this.m_exePath = m_exePath;
            this.Debug("Plugin loaded");
        }

        public void Debug(string logMessage)
        {
            try
            {
                // The folder path and "\\log.txt" are joined by plain string concatenation.
                using (StreamWriter w = File.AppendText(m_exePath + "\\log.txt"))
                    Log(logMessage, w);
            }
            catch { }
        }
        /// <summary>
        /// Writes the same header as Debug, followed by the exception's type name, message and
        /// stack trace.
        /// </summary>
        public void Error(string logMessage,Exception ex)
        {
            try
            {
                using (StreamWriter w = File.AppendText(m_exePath + "\\log.txt"))
                    LogError(logMessage, ex, w);
            }
            catch { }
        }
        private void Log(string logMessage, TextWriter writer)
        {
            try
            {
                writer.Write("\r\nLog Entry : ");
                writer.WriteLine("{0} {1}", DateTime.Now.ToLongTimeString(),
                    DateTime.Now.ToLongDateString());
                writer.WriteLine("  :");
                writer.WriteLine("  :{0}", logMessage);
                writer.WriteLine("-------------------------------");
            }
            catch
            { }
        }
        private void LogError(string logMessage, Exception ex, TextWriter writer)
        {
            try
            {
                writer.Write("\r\nLog Entry : ");
                writer.WriteLine("{0} {1}", DateTime.Now.ToLongTimeString(),
                    DateTime.Now.ToLongDateString());
                writer.WriteLine("  :");
                writer.WriteLine("  :{0}", logMessage);
                writer.WriteLine(ex.GetType().FullName);
                writer.WriteLine("Message : " + ex.Message);
                writer.WriteLine("StackTrace : " + ex.StackTrace);
                writer.WriteLine("-------------------------------");
             }
            catch
            { }
        }
    }
}
