/*
 * Plain data holders for the Excel reports. ExcelReportCustomInfo carries the path info, the
 * collection text, an optional license message with its link and the caption that
 * CreateStorageReport writes into the workbook. ExcelReportConfig holds two report flags and path
 * info.
 */
namespace ReportWriters
{
    internal class LicenseInfo
    {
        public string Message;
        public string Link;
        public LicenseInfo(string message, string link)
        {
            Message = message;
            Link = link;
        }

        public LicenseInfo()
        {
        }
    }

    public class ExcelReportCustomInfo
    {
        public ReportFormatters.Reporter.Visio.Utils.ReportsPathInfo PathInfo;
        public string CollectionPathAndDate;
        /// <summary>
        /// Null means no license line is written into the sheets.
        /// </summary>
        internal LicenseInfo LicenseInformation;
        public string ReportCaption;
    }

    public class ExcelReportConfig
    {
        public bool bInventoryReport;
        public bool bStorageReport;
        public ReportFormatters.Reporter.Visio.Utils.ReportsPathInfo PathInfo;
    }

    

    
}
