using System;
using System.IO;
using System.Text;
using System.Diagnostics;

namespace Utilities
{
    public static class Logger
    {
        private static bool error = false;
        private static string tempDetails;
        private static string logFile;
		private static string errorMessage;
		private static string logPath;
	    private static string product;
	    private static string name;
        private const string m_csLogSeparator = @"---------------------------------------------------------------------";
	    public static string ErrorMessage
		{
			get { return Logger.errorMessage; }
		}

		public static string LogPath
		{
			get { return Logger.logPath; }
		}

        static Logger()
        {
        }

#if NET48
        private static string enumSoftware()
        {
            System.Collections.Generic.List<String> ProdKeys = new System.Collections.Generic.List<String>();

            // Collects every registered product key and then reports each one.
            Utilities.SystemInformation.Software.ForEach(delegate(SoftwareProduct sp)
		    {
                ProdKeys.Add(sp.Key);
            });

            return enumSoftware(ProdKeys);
        }

        private static string enumSoftware(System.Collections.Generic.IEnumerable<string> ProdKeys)
        {
            string result = "";
            foreach (string Key in ProdKeys)
            {
                if (Utilities.SystemInformation.Software.Installed(Key))
                {
                    Utilities.SoftwareProduct product = Utilities.SystemInformation.Software[Key];
                    result += "     " + Utilities.Utils.StringJoin(product.ProductVendor, " ", product.ProductName) + ":" + "\r\n";
                    result += "         Version:      " + Utilities.Utils.StrToNotNullStr(product.VersionFoundString) + ";" + "\r\n";
                    result += "         Installed to: '" + Utilities.Utils.StrToNotNullStr(product.PathInstallRoot) + "';" + "\r\n";
                }
                else
                    result += "(!)  " + Key + " <Not Installed>!" + "\r\n";
            }
            return result;
        }

        public static void LogStart()
        {
            SoftwareProducts       sp = Utilities.SystemInformation.Software;

            // These are the products listed in the environment section of every log, in this
            // order.
            String[] prodList = { "Microsoft Windows NT", "Microsoft Office", "Microsoft Office Visio", "Microsoft Office Excel", "PDF Reader", "Cyleno ONE Reporter" }; 

            LogString("Logging started:");

       	    WriteSeparator("Environment Info");    
            // The newlines inside the software list are replaced by "\r\n" again, so the block
            // keeps its line breaks.
            LogString(" ... \n" + enumSoftware(prodList) + "\r\n"   , "\r\n");
            WriteSeparator();
        }

#endif
        /// <summary>
        /// Does nothing until both product and name are set, so the log file stays unset and every
        /// write returns false. An existing log is deleted, so each session starts a new file.
        /// </summary>
        private static void initLogger()
        {
			try
			{
				if (string.IsNullOrEmpty(product))
					return;

				if (string.IsNullOrEmpty(name))
					return;

				logPath = Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData) + @"\Cyleno\" + product;
				logFile = logPath + @"\" + name;

				if (!Directory.Exists(logPath))
					Directory.CreateDirectory(logPath);
				if (File.Exists(logFile))
					File.Delete(logFile);
			}
			catch (Exception e)
			{
				// Once this is set, every later write is skipped for the rest of the process.
				error = true;
				errorMessage = e.Message;
			}
        }

	    public static void SetProduct(string product, string name)
	    {
		    // Null arguments keep the earlier value, so the two parts can be set in separate
		    // calls.
		    if(product != null)
				Logger.product = product;
		    if(name != null)
				Logger.name = name;		    
		   	initLogger();
	    }

        public static bool LogException(Exception e)
        {
            return LogString(getLogString(e));
        }

        private static string getLogString(Exception e)
        {
            StringBuilder logString = new StringBuilder();
            logString.AppendLine(e.GetType().ToString());
            logString.AppendLine();
            logString.AppendLine(e.Message);
            logString.AppendLine();
            logString.AppendLine(e.StackTrace);
            return logString.ToString();
        }

        public static bool LogException(Exception e, string LineCarriageSubstitute)
        {
            return LogString(getLogString(e), LineCarriageSubstitute);
        }

        public static bool LogString(string logString)
        {
            return LogString(logString, Environment.NewLine);
        }

        /// <summary>
        /// Line breaks inside the message become LineCarriageSubstitute so that each entry takes
        /// one line.
        /// </summary>
        public static bool LogString(string logString, string LineCarriageSubstitute)
        {
            if (string.IsNullOrEmpty(logFile))
                return false;

            bool result = true;

            // A message identical to the last one written is skipped, so repeated messages are
            // logged once; the call still returns true.
            if ((logString != tempDetails) && (!error))
            {
                string writeIn = DateTime.Now.ToString() + " - "
                    + logString.Replace("\r", "").Replace("\n", LineCarriageSubstitute) + "\r\n";

                try
                {
                    StreamWriter sw = File.AppendText(logFile);
                    sw.Write(writeIn);
                    sw.Close();
                    tempDetails = logString;
                }
                catch (Exception e)
                {
                    result = false;
                    errorMessage = e.Message;
                };
            }
            return result;
        }

        public static bool WriteSeparator()
        {
            if (string.IsNullOrEmpty(logFile))
                return false;

            bool result = true;

            if (!error)
            {
                string writeIn = m_csLogSeparator + "\r\n";

                try
                {
                    StreamWriter sw = File.AppendText(logFile);
                    sw.Write(writeIn);
                    sw.Close();
                }
                catch (Exception e)
                {
                    result = false;
                    errorMessage = e.Message;
                };
            }
            return result;
        }

        public static bool WriteSeparator( string SeparatorText)
        {
            if (string.IsNullOrEmpty(logFile))
                return false;

            bool result = true;
            if (!error)
            {
                int sepLength = m_csLogSeparator.Length;
                int height    = SeparatorText.Length;

                // Half of the space left around the text, e.g. a 69-character rule and 16
                // characters of text give 26 on each side. Text longer than the rule makes this
                // negative, and Substring throws.
                int widthHalf = ( sepLength - height ) >> 1;

                string halfSep = m_csLogSeparator.Substring(0, widthHalf);


                string writeIn = halfSep + SeparatorText + halfSep + "\r\n";

                try
                {
                    StreamWriter sw = File.AppendText(logFile);
                    sw.Write(writeIn);
                    sw.Close();
                }
                catch (Exception e)
                {
                    result = false;
                    errorMessage = e.Message;
                };
            }
            return result;
        }

        public static bool ShowLog()
        {
            if (string.IsNullOrEmpty(logFile))
                return false;
            bool result = true;
            if (error)
                return false;

		    try {
                System.Diagnostics.Process proc = new System.Diagnostics.Process();
                // Opens the log in Notepad through the shell; failures are stored in ErrorMessage
                // and give false.
                proc.StartInfo.FileName         = "Notepad";
			    proc.StartInfo.Arguments        = logFile;
			    proc.StartInfo.UseShellExecute  = true;
			    proc.Start();
		    }
		    catch (Exception e) {
			    errorMessage = e.Message;
                result       = false;
		    };
		    return result;
        }
    }
}
