/*
 * Keeps one Log object per file path in a shared, locked dictionary, so callers asking for the
 * same path share one instance and its lock. The path-and-name overload of CreateInstance stamps
 * the file name with a date that rolls over once a month has passed, clearing the cache so fresh
 * instances are made. Each write opens the file in append mode, writes, and closes it again while
 * holding the instance lock.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace Utilities
{
	public class Log
	{
		private string mFileName;

		public string FileName
		{
			get { return mFileName; }
		}

        static private Dictionary<string, Log> m_Logs = new Dictionary<string, Log>();
        static private DateTime last_log_date = DateTime.MinValue;


        /// <summary>
        /// Opening and closing a StreamWriter creates the file if it is missing; with append false
        /// it also empties an existing file. An empty or null name throws before the disk is
        /// touched.
        /// </summary>
        private Log(string FileName, bool append)
		{
			if (string.IsNullOrEmpty(FileName))
			{
				throw new ArgumentNullException("FileName is empty");
			}
			var writer = new StreamWriter(FileName, append);
			writer.Close();

			mFileName = FileName;
		}

		static public Log CreateInstance(string path, string log_name)
		{
            if (!Directory.Exists(path))
                Directory.CreateDirectory(path);

            lock (m_Logs)
            {
                // The date is fixed on the first call and kept until it is a month or more old,
                // then reset to now, so every log made in between shares one file-name stamp.
                if (last_log_date == DateTime.MinValue)
                    last_log_date = DateTime.Now;
                else if(last_log_date <= DateTime.Now.AddMonths(-1))
                {
                    m_Logs.Clear();
                    last_log_date = DateTime.Now;
                }
            }

            // The name has the form log_name-log(dd-MM-yy).txt inside path, using last_log_date,
            // so callers with the same path and name reach the same cached instance until the
            // rollover.
            return(CreateInstance(path + Path.DirectorySeparatorChar + log_name + "-log(" + last_log_date.ToString("dd-MM-yy") + ").txt", true));
		}

		static public void DestroyInstance(string path, string log_name)
		{
            string log_path = path + Path.DirectorySeparatorChar + log_name + "-log(" + last_log_date.ToString("dd-MM-yy") + ").txt";
		}

		static public void DestroyInstance(string FileName)
		{
            lock (FileName)
            {
                Log myInstance;
                if (m_Logs.TryGetValue(FileName, out myInstance))
                {
                    if (myInstance != null)
                    {
                        myInstance.Close();						
                    }
                }
            }
		}
		static public Log CreateInstance(string FileName, bool append)
		{
            lock (m_Logs)
            {
			Log myInstance;
            // A cached instance is returned as is, so append only matters on the first request for
            // that path.
            if (m_Logs.TryGetValue(FileName, out myInstance))
            {
                if (myInstance != null)
                    return myInstance;
            }
			myInstance = new Log(FileName, append);
			m_Logs[FileName] = myInstance;

			return myInstance;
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
                // Re-creates the directory if it was removed after the instance was made.
                string loggDir = Path.GetDirectoryName(this.mFileName);
                if (!Directory.Exists(loggDir))
                {
                    Directory.CreateDirectory(loggDir);
                }
				using (StreamWriter writer = new StreamWriter(mFileName, true))
				{
					writer.WriteLine();					
					writer.Close();
				}
			}
		}

		public string WriteToLog(string message)
		{
			lock (this)
			{
                string loggDir = Path.GetDirectoryName(this.mFileName);
                if (!Directory.Exists(loggDir))
                {
                    Directory.CreateDirectory(loggDir);
                }
				using (StreamWriter writer = new StreamWriter(mFileName, true))
				{
					writer.WriteLine(message);
					writer.Close();
				}				
			}
            return message;
		}
		public void WriteCharacters(char character, int count)
		{
			lock(this)
			{
                string loggDir = Path.GetDirectoryName(this.mFileName);
                if (!Directory.Exists(loggDir))
                {
                    Directory.CreateDirectory(loggDir);
                }
				using (StreamWriter writer = new StreamWriter(mFileName, true))
				{
					// A count of zero or less writes only the line break.
					for (int i = 0; i < count; i++)
					{
						writer.Write(character);
					}
					writer.WriteLine();
					writer.Close();
				}
			}
		}

		private string GetExceptionLogMessage(Exception exc)
		{
			string strMessage = "---\r\n";
			strMessage += string.Format("Type: {0}\r\nMessage: {1}\r\nSource: {2}\r\nStack Trace: {3}\r\n",
				exc.GetType().ToString(), exc.Message, exc.Source, exc.StackTrace);
			if (exc.InnerException != null)
			{
				// Inner exceptions recurse, so each level appears nested between begin and end
				// markers.
				string strInnerExceptionMessage = GetExceptionLogMessage(exc.InnerException);
				strMessage += "----- Begin Inner exception -----\r\n";
				strMessage += strInnerExceptionMessage;
				strMessage += "----- End Inner exception -----\r\n";
			}
			return strMessage + "---\r\n";
		}

		public string LogAllExceptionInfo(Exception exc)
		{
			// Date and time use the current culture's short and long formats, and the full text
			// that was written is returned.
			string strMessage = string.Format("===== Begin Exception =====\r\nDate: {0}\r\nTime: {1}\r\n{2}\r\n===== End Exception =====\r\n",
				DateTime.Now.ToShortDateString(),
				DateTime.Now.ToLongTimeString(),
				GetExceptionLogMessage(exc));
            return WriteToLog(strMessage);
		}
	}
}
