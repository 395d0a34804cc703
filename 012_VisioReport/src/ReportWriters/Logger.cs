using System;
using System.IO;

namespace ReportWriters
{
	/// <summary>
	/// A class that generates a log file
	/// </summary>
	public static class Logger
	{
		/// <summary>
		/// Once set, nothing resets it, so after a failed init every write is skipped until the
		/// process ends.
		/// </summary>
		private static bool error = false;											// Flag of error happened
		/// <summary>
		/// Holds the last message written, used to drop an immediate repeat.
		/// </summary>
		private static string tempDetails;
		/// <summary>
		/// Path name of the log file
		/// </summary>
		private static string logFile;
		private static string errorMessage;
		public static string ErrorMessage { get { return errorMessage; } }
		private static string logPath;
		public static string LogPath { get { return logPath; } }
		private static string product;
		private static string name;

		/// <summary>
		/// Method initializes logger
		/// </summary>
		private static void initLogger()
		{
			try
			{
				// Both product and name must be set before a log path exists; until then every
				// write returns false.
				if (string.IsNullOrEmpty(product))
					return;
				if (string.IsNullOrEmpty(name))
					return;
				// Each product gets its own folder under the shared application data folder.
				logPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Cyleno", "Cyleno ONE", "Logs", product);
				logFile = Path.Combine(logPath, name);
				if (!Directory.Exists(logPath))
					Directory.CreateDirectory(logPath);
				// Any previous log with the same name is deleted, so each SetProduct call starts a
				// fresh file.
				if (File.Exists(logFile))
					File.Delete(logFile);
			}
			catch (Exception e)
			{
				error = true;
				errorMessage = e.Message;
			}
		}
		/// <summary>
		/// Method to set product and overwrite log file path
		/// </summary>
		/// <param name="product"></param>
		public static void SetProduct(string product, string name)
		{
			// A null argument keeps the earlier value, so one part can be changed alone.
			if (product != null)
				Logger.product = product;
			if (name != null)
				Logger.name = name;
			initLogger();
		}

		/// <summary>
		/// Method LogException writes an exception into the log file if the last message was a new one</summary>
		/// <param name="e">Exception that will be written into the log file</param>
		public static bool LogException(Exception e)
		{
			return LogString(e.ToString());
		}

		/// <summary>
		/// Method LogString writes a string into the log file if the last message was a new one</summary>
		/// <param name="logString">String that will be written into the log file</param>
		public static bool LogString(string logString)
		{
			return LogString(logString, Environment.NewLine);
		}

		/// <summary>
		/// Method LogString writes a string into the log file if the last message was a new one</summary>
		/// <param name="logString">String that will be written into the log file</param>
		/// <param name="LineCarriageSubstitute">String that will be substituted witch line carriage</param>
		public static bool LogString(string logString, string LineCarriageSubstitute)
		{
            // Returns false, not an error, when the logger was never set up.
            if (string.IsNullOrEmpty(logFile))
                return false;
            // Returns true even when the message is skipped as a repeat or because of a failed
            // init.
            bool result = true;
            // Only a repeat of the most recent message is dropped, and a separator in between does
            // not reset it.
            if ((logString != tempDetails) && (error == false))
            {
                string stringToLog = "";
                // Line breaks in the message are replaced so one entry stays on one log line by
                // default.
                stringToLog = DateTime.Now.ToString("dd.MM.yy HH:mm:ss") + " - " + logString.Replace("\r", "").Replace("\n", LineCarriageSubstitute) + "\r\n";
                System.IO.StreamWriter sw = null;
                try
                {
                    sw = System.IO.File.AppendText(logFile);
                    sw.Write(stringToLog);
                    sw.Close();
                    // Set only after a write succeeds, so a failed message can be retried.
                    tempDetails = logString;
                }
                catch (System.Exception e2)
                {
                    result = false;
                    errorMessage = e2.Message;
                }
            }
            return result;
		}

		private const string m_csLogSeparator = "---------------------------------------------------------------------";

		/// <summary>
		/// Method WriteSeparator writes a defined char sequence</summary>
		public static bool WriteSeparator()
		{
            if (string.IsNullOrEmpty(logFile))
                return false;
            bool result = true;
            if (error == false)
            {
                string stringToLog = m_csLogSeparator + "\r\n";
                System.IO.StreamWriter sw = null;
                try
                {
                    sw = System.IO.File.AppendText(logFile);
                    sw.Write(stringToLog);
                    sw.Close();
                }
                catch (System.Exception e2)
                {
                    result = false;
                    errorMessage = e2.Message;
                }
            }
            return result;
		}

        /// <summary>
        /// Method WriteSeparator writes a defined char sequence filled whole line with SeparatorText in center</summary>
		/// <param name="SeparatorText">Text that is displayed int center of line filled with defined separator</param>
		public static bool WriteSeparator(string SeparatorText)
		{
            if (string.IsNullOrEmpty(logFile))
                return false;
            bool result = true;
            if (error == false)
            {
                // Calculating length of needed string
                int nTotalLogSeperatorLen = m_csLogSeparator.Length;
                int nSeperatorLen = SeparatorText.Length;
                // Halving the leftover gives the dash count for each side; for a 69-character
                // separator and a 5-character text, 32 dashes each side.
                int nOneSideLogSpeartorLen = ((nTotalLogSeperatorLen - nSeperatorLen) >> 1);

                // Building output separator string
                string stringToLog = m_csLogSeparator.Substring(0, nOneSideLogSpeartorLen);
                // With odd leftover the line is one character shorter than the plain separator,
                // and text longer than the separator makes Substring throw.
                stringToLog += SeparatorText + stringToLog + "\r\n";

                // Writing it to the logfile
                System.IO.StreamWriter sw = null;
                try
                {
                    sw = System.IO.File.AppendText(logFile);
                    sw.Write(stringToLog);
                    sw.Close();
                }
                catch (System.Exception e2)
                {
                    result = false;
                    errorMessage = e2.Message;
                }
            }
            return result;
        }
    }
}
