/*
 * Writes plain text through per-file Log objects cached by file path. CreateInstance returns the
 * cached Log for a path or creates one, which creates or truncates the file. The date-named
 * overload builds that path from a stamp that rolls over once a month has passed. Each write opens
 * the file in append mode, writes and closes it under a lock on the instance, recreating the
 * folder if it has been removed.
 */
using System;
using System.IO;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Collections.Generic;

namespace Utilities
{
    //! Class for writing text into the file
    public class Log
    {
        /// <summary>
        /// Keyed by the exact path string, so two spellings of one file give two separate
        /// instances.
        /// </summary>
        static Dictionary<string, Log> m_Logs = new Dictionary<string, Log>();

        private string mFileName;
        public string FileName { get { return mFileName; } }

        private Log(string FileName, bool append)
        {
            if (string.IsNullOrEmpty(FileName)) throw new ArgumentNullException("FileName is empty");

            // Opening and closing a writer here creates the file, or empties it when append is
            // false, before the instance is cached.
            StreamWriter sw = new StreamWriter(FileName, append);
            sw.Close();
            mFileName = FileName;

        }
        /// <summary>
        /// Shared by all log names, so the date stamp in every file name comes from this one value.
        /// </summary>
        private static DateTime last_log_date = DateTime.MinValue;
        public static Log CreateInstance(string path, string log_name)
        {

            if (!Directory.Exists(path))
                Directory.CreateDirectory(path);

            lock (m_Logs)
            {
                // The first call fixes the stamp to the current date. Once a month has passed
                // since then, the cache is cleared and the stamp moves to the current date, so
                // later calls get a new name-log(dd-MM-yy).txt file.
                if (last_log_date == DateTime.MinValue)
                    last_log_date = DateTime.Now;
                else if (last_log_date <= DateTime.Now.AddMonths(-1))
                {
                    m_Logs.Clear();
                    last_log_date = DateTime.Now;
                }
            }
            return CreateInstance(path + Path.DirectorySeparatorChar + log_name + "-log(" + last_log_date.ToString("dd-MM-yy") + ").txt", true);
        }

        public static void DestroyInstance(string path, string log_name)
        {
            string log_file = path + Path.DirectorySeparatorChar + log_name + "-log(" + last_log_date.ToString("dd-MM-yy") + ").txt";
        }

        public static void DestroyInstance(string FileName)
        {
            lock (FileName)
            {
                Log result = null;
                if (m_Logs.TryGetValue(FileName, out result) && result != null)
                    result.Close();
            }
        }

        public static Log CreateInstance(string FileName, bool append)
        {
            lock (m_Logs)
            {
                Log Result = null;
                // A cached instance is returned as it is, so append matters only on the first
                // request for a path.
                if (m_Logs.TryGetValue(FileName, out Result) && Result != null) return Result;
                else
                {
                    Result = new Log(FileName, append);
                    m_Logs[FileName] = Result;
                    return Result;
                }
            }
        }

        private void Close()
        {
        }

        public void Clear()
        {
            lock (this)
            {
                File.WriteAllText(mFileName, string.Empty);
            }
        }

        public void WriteLine()
        {
            lock (this)
            {
                String directory_name = Path.GetDirectoryName(mFileName);
                if (!Directory.Exists(directory_name))
                    Directory.CreateDirectory(directory_name);

                // The file is opened and closed for each write, so it is not held between writes;
                // the lock only serializes callers of this instance.
                using (StreamWriter sw = new StreamWriter(mFileName, true))
                {
                    sw.WriteLine();
                    sw.Close();
                }
            }
        }

        public string WriteToLog(string message)
        {
            lock (this)
            {
                String directory_name = Path.GetDirectoryName(mFileName);
                if (!Directory.Exists(directory_name))
                    Directory.CreateDirectory(directory_name);

                using (StreamWriter sw = new StreamWriter(mFileName, true))
                {
                    sw.WriteLine(message);
                    sw.Close();
                }
            }
            return (message);
        }

        public void WriteCharacters(char character, int count)
        {
            lock (this)
            {
                String directory_name = Path.GetDirectoryName(mFileName);
                if (!Directory.Exists(directory_name))
                    Directory.CreateDirectory(directory_name);

                using (StreamWriter sw = new StreamWriter(mFileName, true))
                {
                    // A count of zero or less writes only the line break.
                    for (int i = 0; i < count; i++)
                        sw.Write(character);

                    sw.WriteLine();
                    sw.Close();
                }
            }
        }

        #region Exceptions Helpers
        private string GetExceptionLogMessage(Exception exc)
        {
            string msg = "---\r\n";

            msg += string.Format("Type: {0}\r\nMessage: {1}\r\nSource: {2}\r\nStack Trace: {3}\r\n",
                exc.GetType().ToString(),
                exc.Message,
                exc.Source,
                exc.StackTrace);

            // Recurses once per inner exception, nesting each one inside Begin/End Inner exception
            // markers.
            if (exc.InnerException != null)
            {
                string msgFromInnerException = GetExceptionLogMessage(exc.InnerException);
                msg += "----- Begin Inner exception -----\r\n";
                msg += msgFromInnerException;
                msg += "----- End Inner exception -----\r\n";
            }

            return msg + "---\r\n";
        }

        public string LogAllExceptionInfo(Exception exc)
        {
            string msg = string.Format(
               "===== Begin Exception =====\r\n" + 
               "Date: {0}\r\n" +
               "Time: {1}\r\n" +
               "{2}\r\n" +
               "===== End Exception =====\r\n",

                DateTime.Now.ToShortDateString(),
                DateTime.Now.ToLongTimeString(),
                GetExceptionLogMessage(exc)
                );

            // Returns the whole block that was written, so callers can reuse the text.
            return WriteToLog(msg);
        }

        #endregion
    }
}
