/*
 * Static helpers shared by the report writers. They hold process-wide settings: the date pattern
 * used in folder and file names, a shapes-per-page limit and a hidden flag. They also read the
 * root key and collection text from a DataSetVi, write a DataSetVi to an XML file, and build
 * output paths. A path is a base folder, then an optional date folder or sub folder, then a file
 * named caption, underscore and date; if that name is taken, an underscore and a counter starting
 * at 2 are added. The date text comes from DateFormatPattern at call time, so changing the pattern
 * changes where later reports go. Folders are created on demand, but the name builders only test
 * whether a file exists and never create one.
 */
using System;
using System.Data;
using System.IO;
using System.Text;
using System.Xml;
using DataSets;

namespace ReportWriters.ReportFormatters.Reporter.Visio
{
    /// <summary>
    /// helpers for report file names, folders and dataset information
    /// </summary>
    public static class Utils
    {
        #region date format

        /// <summary>
		/// Default File Date Format
		/// </summary>
		public const string DefaultDatePattern = "M-d-yyyy";
		//we understand 3 areas M (month), d (day), y (year);

		//workaround to standard .NET DateTime functionality which does not checks input date
		//list of known date patterns
		public static readonly string[] PossibleDatePatterns =
		{
            "M-d-yyyy", // English US
			"M-d-yy",
			"MM-dd-yy", // Italian
			"MM-dd-yyyy",
			"yy-MM-dd", // Deutsch
			"yyyy-MM-dd", // Japaneese
			"dd-MMM-yy" // Dutch
		};

        /// <summary>
        /// The match is exact and case-sensitive against the list above, so "m-d-yyyy" is rejected;
        /// pattern must not be null.
        /// </summary>
        public static bool IsDatePatternPossible(string pattern)
        {
            return Array.Exists(PossibleDatePatterns, pattern.Equals);
        }

        /// <summary>
        /// Shared by every folder and file name builder below; the default gives month and day
        /// without leading zeros and a four-digit year.
        /// </summary>
        private static string m_DateFormatPattern = DefaultDatePattern;

        /// <summary>
        /// custom date format
        /// </summary>
        public static string DateFormatPattern
        {
            get { return m_DateFormatPattern; }
            // The setter stores any string as given; callers that want to limit it to the known
            // list must check IsDatePatternPossible first.
            set { m_DateFormatPattern = value;}
        }

        #endregion
        #region Visio Maximum Shapes On Page
        
        /// <summary>
        /// Process-wide limit, 1000 by default; this class only stores it.
        /// </summary>
        private static uint m_MaximumShapesOnPage = 1000;

        /// <summary>
        /// user's limit for shapes on page
        /// </summary>
        public static uint MaximumShapesOnPage
        {
            get { return m_MaximumShapesOnPage; }
            set { m_MaximumShapesOnPage = value; }
        }
        #endregion
        #region hidden property
		/// <summary>
		/// When true, CreateStorageReport saves and closes the workbook and Excel instead of making
		/// Excel visible.
		/// </summary>
		private static bool m_bHidden = false;

		public static bool Hidden
		{
			get { return m_bHidden; }
			set { m_bHidden = value; }
		}
        #endregion
		#region get root object key from dataset
		/// <summary>
		/// get RootObjectKey
		/// </summary>
		public static string GetRootObjectKeyFromDatatable(DataSetVi dsVi)
		{
		    // Rows.Find looks up by the table's primary key and returns null when no row has that
		    // key, so an absent flag row falls through to the single-root key.
		    DataRow dRow = dsVi.DataTableCommonInformation.Rows.Find("MultipleRootObjectReport");
            // The flag's Value text must parse as a boolean ("True" or "false" both work); other
            // text makes bool.Parse throw.
            if (dRow != null && bool.Parse(dRow["Value"].ToString()))
            {
                return dsVi.DataTableCommonInformation.Rows.Find("MultipleRootObjectKey")["Value"].ToString();
            }
			// This row must exist, because its Value is read without a null check.
			return dsVi.DataTableCommonInformation.Rows.Find("RootObjectKey")["Value"].ToString();
		}

		#endregion
		#region format collection path and date string
		public static string FormatCollectionPathAndDateString(DataSetVi dsVi)
		{
			string collectionPathString = DataSetOptions.GetCollectionPathFromDatatable(dsVi);
			string collectionDateString = DataSetOptions.GetCollectionDateFromDatatable(dsVi);
			// Produces "Collected from <path> on <date>" from the two strings supplied by
			// DataSetOptions.
			return string.Format("Collected from {0} on {1}", collectionPathString, collectionDateString);
		}
		#endregion
		#region get license information from dataset
		/// <summary>
        /// Looks up License information in a dataset DataTable
        /// </summary>
        /// <param name="dsVi">DataSet</param>
		public static bool GetLicenseInformationFromDatatable(DataSetVi dsVi, out string theMessage, out string theLink)
		{
            theMessage = string.Empty;
            theLink = string.Empty;
            return false;
		}
		#endregion
		#region  Serialize

		/// <summary>
		/// Serialize dataset to XML file
		/// </summary>
		/// <param name="fileName">Name of XML file</param>
		/// <param name="dataSet">Dataset that must be serialized</param>
		public static bool DoSearialize(string fileName, DataSetVi dataSet)
		{
			// An empty name is rejected the same way as null, before any file is opened.
			if (string.IsNullOrEmpty(fileName))
			{
				throw new ArgumentNullException("fileName is null");
			}

			XmlWriterSettings xmlSettings = new XmlWriterSettings();
			// Encoding.Unicode makes the file UTF-16.
			xmlSettings.Encoding = Encoding.Unicode;
			using (XmlWriter writer = XmlWriter.Create(fileName, xmlSettings))
			{
				writer.WriteStartDocument();
				// The root element is named after the runtime type of the dataset, so a subclass
				// gives a different root name.
				writer.WriteStartElement(dataSet.GetType().Name);
				// The inline schema is written before the data, so a reader that loads the schema
				// first knows the tables before it meets the rows.
				dataSet.WriteXmlSchema(writer);
				dataSet.WriteXml(writer);
				writer.WriteEndElement();
				writer.WriteEndDocument();
				writer.Flush();
				writer.Close();
			}
			// The method either returns true or throws; XmlWriter.Create overwrites an existing
			// file at fileName.
			return true;
		}
		#endregion
		#region Generate filename

	    /// <summary>
	    /// get reports folder
	    /// </summary>
	    public static string CreateReportsFolder(string reportsFolder)
		{
            // The date folder is named from the current clock time.
            return CreateReportsFolder(reportsFolder, DateTime.Now);
		}

        /// <summary>
        /// get reports folder
        /// </summary>
        public static string CreateReportsFolder(string reportsFolder, DateTime date)
        {
            // The base folder is created first, so the date folder can be created under it in a
            // single step.
            if (!Directory.Exists(reportsFolder))
            {
                Directory.CreateDirectory(reportsFolder);
            }
            string currDate = date.ToString(m_DateFormatPattern);
            // reportsFolder must be non-empty, because its last character is read here; the
            // separator is added only when it is missing.
            if (reportsFolder[reportsFolder.Length - 1] != Path.DirectorySeparatorChar)
            {
                reportsFolder = reportsFolder + Path.DirectorySeparatorChar;
            }
            // The result is base folder, one separator and the date text, with no trailing
            // separator.
            string outPath = reportsFolder + currDate;
            if (!Directory.Exists(outPath))
            {
                Directory.CreateDirectory(outPath);
            }
            return outPath;
        }

        /// <summary>
        /// Generate unique filename for reports
        /// </summary>
        public static string GenerateUniqueFileName(string sDir, DateTime date, string sCaption, string sExt)
        {
            // Only one trailing separator is removed, because CreateName always adds its own.
            if (sDir.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                sDir = sDir.Remove(sDir.Length - 1);
            }
            string currDate = date.ToString(m_DateFormatPattern);

            // The caller's date, not the current time, sets the date part of the name.
            return GenerateUniqueFileNameByDate(sDir, sCaption, sExt, currDate);
        }

        /// <summary>
        /// Generate unique filename for reports
        /// </summary>
        public static string GenerateUniqueFileName(string sDir, string sCaption, string sExt)
        {
            string currDate = GenerateDate(ref sDir);
            return GenerateUniqueFileNameByDate(sDir, sCaption, sExt, currDate);
        }

        /// <summary>
        /// This has two jobs: it returns the current date text, and through ref it strips one
        /// trailing separator from the caller's folder.
        /// </summary>
        private static string GenerateDate(ref string sDir)
        {
            string currDate = DateTime.Now.ToString(m_DateFormatPattern);
            if (sDir.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                sDir = sDir.Remove(sDir.Length - 1);
            }
            return currDate;
        }

        /// <summary>
        /// Generate unique filename for reports
        /// </summary>
        public static string GenerateUniqueFileName(string sDir, string sCaption, string sExt, string sAltExr)
        {
            string currDate = GenerateDate(ref sDir);
            return GenerateUniqueFileNameByDate(sDir, sCaption, sExt, sAltExr, currDate);
        }

        /// <summary>
        /// Tries "dir\caption_D.ext" first, then "dir\caption_D_2.ext", "_3" and so on, and returns
        /// the first name with no existing file. Existence is checked only at call time.
        /// </summary>
        private static string GenerateUniqueFileNameByDate(string sDir, string sCaption, string sExt, string sDate)
        {
            string fileName = CreateName(sDir, sCaption, sExt, sDate);

            // The counter starts at 2, so the unnumbered name counts as the first copy.
            int i = 2;
            while (File.Exists(fileName))
            {
                fileName = CreateName(sDir, sCaption, sExt, sDate, i);
                i++;
            }
            return fileName;
        }
        
        private static string GenerateUniqueFileNameByDate(string sDir, string sCaption, string sExt, string sAltExt,
            string sDate)
		{
            // A name is free only when neither the main nor the alternate extension exists with
            // it. For example, if caption_D.xlsx exists but caption_D.xls does not, the plain name
            // is still rejected.
            if ((!File.Exists((CreateName(sDir, sCaption, sExt, sDate))))
                &&
                !File.Exists(CreateName(sDir, sCaption, sAltExt, sDate)))
            {
                return CreateName(sDir, sCaption, sExt, sDate);
            }
            // The same rule applies at each counter value: both extensions must be absent at index
            // i.
            int i = 2;
            for (; File.Exists(CreateName(sDir, sCaption, sExt, sDate, i))
                    ||
                    File.Exists(CreateName(sDir, sCaption, sAltExt, sDate, i));
                    i++)
            { }

            // The returned name always carries the main extension; the alternate extension is only
            // checked, never returned.
            return CreateName(sDir, sCaption, sExt, sDate, i);
        }
		/// <summary>
		/// The caller supplies the extension without a leading dot, because a dot is inserted here.
		/// </summary>
		private static string CreateName(string sDir, string sCaption, string sExt, string sDate)
		{
			return sDir + Path.DirectorySeparatorChar.ToString() + sCaption + "_" + sDate + "." + sExt;
		}
        /// <summary>
        /// Same layout with "_" and the counter before the extension, e.g. "Report_D_3.xls".
        /// </summary>
        private static string CreateName(string sDir, string sCaption, string sExt, string sDate, int iter)
		{
			return sDir + Path.DirectorySeparatorChar.ToString() + sCaption + "_" + sDate + "_" + iter.ToString() + "." + sExt;
		}

        /// <summary>
        /// Old methods
        /// </summary>
        public static string GenerateFileName_(string reportsFolder, string sExt)
        {
            // The file goes in today's date folder under reportsFolder, with the fixed caption
            // "Report".
            return GenerateUniqueFileName(CreateReportsFolder(reportsFolder), "Report", sExt);
        }

        /// <summary>
        /// Old methods
        /// </summary>
        public static string GenerateFileName_(string reportsFolder, string sCaption, string sExt)
        {
            return GenerateUniqueFileName(CreateReportsFolder(reportsFolder), sCaption, sExt);
        }

        /// <summary>
        /// Old methods
        /// </summary>
        public static string GenerateFileName_(string reportsFolder, string sCaption, string sExt, DateTime date)
        {
            // The same date drives both the folder name and the file name, so the two always
            // agree.
            return GenerateUniqueFileName(CreateReportsFolder(reportsFolder, date), date, sCaption, sExt);
        }

        /// <summary>
        /// Old methods
        /// </summary>
        public static string GenerateFileName_(string reportsFolder, string subFolder, bool createNewSubFolder, string sCaption, string sExt)
        {
            // The date folder is created before the sub folder is added below it.
            string reports = CreateReportsFolder(reportsFolder);

            // Leading and trailing separators are trimmed from the parts so exactly one separator
            // joins them.
            subFolder = subFolder.TrimStart(new char[] { Path.DirectorySeparatorChar });
            reports = reports.TrimEnd(new char[] { Path.DirectorySeparatorChar });

            string path = reports +  Path.DirectorySeparatorChar + subFolder.TrimEnd(new char[] { Path.DirectorySeparatorChar });

            if (createNewSubFolder)
            {
                // When a fresh folder is requested and "sub" already exists, "sub_1", "sub_2" and
                // so on are tried until a name is unused.
                int i = 1;
                while (Directory.Exists(path))
                {
                    path = reports.TrimEnd(new char[] { Path.DirectorySeparatorChar }) +
                        Path.DirectorySeparatorChar + subFolder.TrimEnd(new char[] { Path.DirectorySeparatorChar }) + "_" + i;
                    i++;
                }
            }

            // When createNewSubFolder is false, an existing sub folder is reused as is.
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }

            // The file name inside the sub folder uses the current date, not the date of the
            // folder above it.
            return Utils.GenerateUniqueFileName(path, sCaption, sExt);
        }

        /// <summary>
        /// New method
        /// </summary>
        public static Utils.ReportsPathInfo GeneratePathInfoForExcel_(string reportsFolder)
        {
            // No date folder is added here: the three names go straight into reportsFolder, which
            // is created if needed.
            string reports_folder = PrepareFolderPath(reportsFolder);
            string folder_path = reports_folder;

            Utils.ReportsPathInfo rep_path_info = new Utils.ReportsPathInfo();
            string sOutputDir;
            // sOutputDir ends with a separator; GenerateUniqueFileName strips it through
            // GenerateDate before names are built.
            rep_path_info.ReportFolder_Path = (sOutputDir = folder_path);
            // The inventory and matrix files use ".xls", and the storage report uses ".xlsx". Each
            // name is checked only against files already on disk, not against the other names made
            // here.
            rep_path_info.InventoryReport_FileName = Utils.GenerateUniqueFileName(sOutputDir, "Inventory " + "Report (" + "Microsoft Excel)", "xls");
            rep_path_info.StorageReport_FileName = Utils.GenerateUniqueFileName(
                sOutputDir,
                "Storage Capacity " +  "Report(" + "Microsoft Excel)",
                "xlsx");
            rep_path_info.StorageMatrix_FileName = Utils.GenerateUniqueFileName(sOutputDir, "Storage_Matrix", "xls");
            // The template folder does not depend on reportsFolder; it always comes from the
            // application base directory.
            rep_path_info.TemplateFolder_Path = GetTemplateFolderPath();
            return rep_path_info;
        }

        /// <summary>
        /// The folder is created if needed, and the name includes the current date.
        /// </summary>
        public static string GenerateReportFileName(string folder, string caption, string extension)
        {
            string use_folder = PrepareFolderPath(folder);            
            return GenerateUniqueFileName(use_folder, caption, extension);
        }
        /// <summary>
        /// The name is unique under both extensions, but the main extension is returned.
        /// </summary>
        public static string GenerateReportFileName(string folder, string caption, string extension, string alter_extension)
        {
            string use_folder = PrepareFolderPath(folder);
            return GenerateUniqueFileName(use_folder, caption, extension, alter_extension);
        }
        /// <summary>
        /// Prepares the path.
        /// </summary>
        /// <param name="reportsFolder">The reports folder.</param>
        /// <returns>folder path, that can be used to store file</returns>
        private static string PrepareFolderPath(string reportsFolder)
        {
            // All trailing separators are removed and exactly one is added back, so "out\\\\"
            // becomes "out\".
            string folder_path = reportsFolder.TrimEnd(new char[] { Path.DirectorySeparatorChar }) 
                + Path.DirectorySeparatorChar;

            // verify that folder exists
            if (!Directory.Exists(folder_path))
            {
                Directory.CreateDirectory(folder_path);
            }
            return folder_path;
        }

        /// <summary>
        /// The result has exactly one separator before "Templates"; this method does not check that
        /// the folder exists.
        /// </summary>
        public static string GetTemplateFolderPath()
        {
            // Templates are looked for beside the running executable, not the working directory: the application's
            // folder (under Mono the process's main module is the runtime, not the program).
            return AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar + "Templates";
        }
        #endregion

        /// <summary>
        /// Plain holder for the paths one Excel run uses; GeneratePathInfoForExcel_ fills every
        /// field.
        /// </summary>
        public class ReportsPathInfo
        {
            public string InventoryReport_FileName;
            public string StorageMatrix_FileName;
            public string StorageReport_FileName;
            public string TemplateFolder_Path;
            public string ReportFolder_Path;
        }
    }
}
