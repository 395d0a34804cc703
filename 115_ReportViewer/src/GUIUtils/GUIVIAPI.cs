/*
 * Holds application-wide settings as static members of the nested Config class, so any code can
 * read or set them without an instance. DateFormatPattern, Hidden and MaximumShapesOnPage store
 * nothing here and pass straight through to static members of the Visio report formatter's Utils
 * class. Hidden must be set before LocalRemoting is first used, because that class reads it once
 * to pick its port name. BrowserPaths tests whether a path lies in the temp or Internet cache
 * folders.
 */
using System;
using System.IO;
using System.Windows.Forms;
using DataSetLib;
using Microsoft.Win32;

namespace GUIUtils
{
	public class GUIVIAPI 
	{
		
		public GUIVIAPI()
		{}

		public static class Config
		{
			#region constants
            public const string PRODUCT_NAME = "DalvaTra";
            public const string LOG_FILE_NAME = "report_viewer.log";
			public const string LOG_LOW_LEVEL = "low_level.log";
			#endregion
			
			public static bool ShowCallouts = false;
			public static bool ShowLocalStorages = false;
            public const int m_HistoryLen  = 6;

            public static int numberOfLicCPUs = 1;
			public static bool evaulationMode = false;
			public static bool sendToTray = false;
			
			public static string ReportTitle = string.Empty;
			public static string m_ReportsFolder = string.Empty;
			public static string CollectionPath = string.Empty;
			public static bool KeepData = true;
			public static string RawDataAnalysisCustomAttributes = string.Empty;
			public static string RawDataAnalysisProperties		= string.Empty;
			public static bool RawDataAnalysisAutoDetect = false;
			

			/// <summary>
			/// Reads and writes go straight to the formatter's Utils, so a value set here is the
			/// one the report formatter uses.
			/// </summary>
			public static string DateFormatPattern
			{ 
				get
				{
					return ReportWriters.ReportFormatters.Reporter.Visio.Utils.DateFormatPattern;
				}
				set
				{
					ReportWriters.ReportFormatters.Reporter.Visio.Utils.DateFormatPattern = value;
				}
			}	

			/// <summary>
			/// LocalRemoting reads this only in its static constructor, so a change after that
			/// class is first used leaves the port name as it was.
			/// </summary>
			public static bool Hidden
			{ 
				get
				{
					return ReportWriters.ReportFormatters.Reporter.Visio.Utils.Hidden;
				}
				set
				{
					ReportWriters.ReportFormatters.Reporter.Visio.Utils.Hidden = value;
				}
			}

			public static uint MaximumShapesOnPage
			{
				get
				{
					return ReportWriters.ReportFormatters.Reporter.Visio.Utils.MaximumShapesOnPage;
				}
				set
				{
					ReportWriters.ReportFormatters.Reporter.Visio.Utils.MaximumShapesOnPage = value;
				}
			}
			public static bool UseCustomPaperSize = false;
			public static int PaperSizeIndex = 0;

			/// <summary>
			/// For example, a Personal folder of C:\Docs\ is trimmed to C:\Docs and the result is
			/// C:\Docs\ followed by the report folder name and a separator.
			/// </summary>
			public static string GetDefaultReportFolder()
			{
				// Trailing separators are trimmed first so exactly one separator joins the folder
				// name; the result always ends with a separator.
				return Environment.GetFolderPath(Environment.SpecialFolder.Personal).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar + "My Cyleno Reports" + Path.DirectorySeparatorChar;
			}

		}

		private class BrowserPaths
		{
			/// <summary>
			/// Check if sPath contains data from the following folders: TEMP, 
			/// Internet cache
			/// </summary>
			/// <param name="sPath">path string</param>
			/// <returns></returns>
			public static bool CheckPath(string sPath)
			{
				string s = Environment.GetFolderPath (Environment.SpecialFolder.InternetCache);
				string t = Path.GetTempPath();

				// The substring test is case-sensitive and matches anywhere in sPath.
				// Path.GetTempPath returns a path ending in a separator, so the temp folder named
				// without that separator does not match.
				if ( sPath.Contains (s) == true) return true;
				if ( sPath.Contains (t) == true) return true;
				
				return false;
			}
		}

    }
}
