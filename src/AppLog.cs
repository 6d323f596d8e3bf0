/*
 * A static logger that writes timestamped messages to one file per session, with all state held in
 * static fields. Open sets the enabled flag and, only when enabled, creates the file; Message and
 * Flush then write to it until Close releases it. Message called before Open, or after a failed
 * Open, writes nothing. Every method swallows its exceptions, so logging problems never reach the
 * caller.
 */
using System;
using System.IO;
using System.Text;

namespace PseudoTerm
{
    /// <summary>
    /// This class implements a simple message logger for debugging purposes.
    /// </summary>
    class AppLog
    {
        /// <summary>
        ///     log destination
        /// </summary>
        private static StreamWriter logFile = null;

        /// <summary>
        ///     enable/disable flag
        /// </summary>
        private static bool Enabled = false;


        /// <summary>
        /// Opens the log file for logging.
        /// </summary>
        public static void Open(bool ena, string path)
        {
            // The flag is stored even when false, so a later Open(false) stops Message from
            // writing to a file that is still open.
            Enabled = ena;
            if (!Enabled)
            {
                return;
            }

            DateTime now = DateTime.Now;
            StringBuilder fname = new StringBuilder();

            // The path is prefixed as given, so it must end with a directory separator; the result
            // looks like PSEUDOTERM_YYYYMMDDhhmmss.log.
            fname.Append(path);
            fname.Append("PSEUDOTERM_");
            fname.Append(now.Year.ToString("D4"));
            fname.Append(now.Month.ToString("D2"));
            fname.Append(now.Day.ToString("D2"));
            fname.Append(now.Hour.ToString("D2"));
            fname.Append(now.Minute.ToString("D2"));
            fname.Append(now.Second.ToString("D2"));
            fname.Append(".log");

            try
            {
                // Append mode means a second Open within the same second reuses and extends that
                // file; if construction fails, logFile keeps its previous value.
                logFile = new StreamWriter(fname.ToString(), true);
            }
            catch (Exception)
            {
            }
        }


        /// <summary>
        /// Closes the log file.
        /// </summary>
        public static void Close()
        {
            if (logFile == null)
            {
                return;
            }

            try
            {
                logFile.Close();
                logFile.Dispose();
                // Clearing the field makes later Message and Flush calls skip writing.
                logFile = null;
            }
            catch (Exception)
            {
            }
        }


        /// <summary>
        /// Flushes the log file.
        /// </summary>
        public static void Flush()
        {
            try
            {
                if (logFile != null)
                {
                    logFile.Flush();
                }
            }
            catch (Exception)
            {
            }
        }


        /// <summary>
        /// Writes a message to the log file. <br/>
        /// Shows the date and time as well as the text message.
        /// </summary>
        public static void Message(string msg)
        {
            try
            {
                if (logFile != null && Enabled)
                {
                    DateTime now = DateTime.Now;
                    StringBuilder logtext = new StringBuilder();

                    logtext.Append("[");            // date/time
                    logtext.Append(now.Year.ToString("D4"));
                    logtext.Append("/");
                    logtext.Append(now.Month.ToString("D2"));
                    logtext.Append("/");
                    logtext.Append(now.Day.ToString("D2"));
                    logtext.Append(" ");
                    logtext.Append(now.Hour.ToString("D2"));
                    logtext.Append(":");
                    logtext.Append(now.Minute.ToString("D2"));
                    logtext.Append(":");
                    logtext.Append(now.Second.ToString("D2"));
                    logtext.Append(".");
                    // D3 pads milliseconds, so 7 ms becomes ".007" and entries stay fixed width.
                    logtext.Append(now.Millisecond.ToString("D3"));
                    logtext.Append("] ");

                    logtext.Append(msg);            // log message
                    // Write adds no line break, so callers must supply their own line endings.
                    logFile.Write(logtext.ToString());
                    // Flushing after each entry puts the text on disk even if Close is never
                    // called.
                    logFile.Flush();
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
