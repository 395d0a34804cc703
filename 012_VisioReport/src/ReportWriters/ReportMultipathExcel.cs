using System;
using System.IO;
using Microsoft.Office.Interop.Excel;
using ReportWriters.ReportFormatters.Reporter.Visio;
using _Excel = Microsoft.Office.Interop.Excel;

namespace ReportWriters
{
    /// <summary>
    /// Multiplath Excel report formatter
    /// </summary>
    [Obsolete("class is obsolete")]
    internal class ReportMultipathExcel : ReportFormatterBase
    {
        /// <summary>
        /// Indicates, whether this report formatter is supported or not.
        /// </summary>
        public override bool Supported
        {
            get
            {
                // Returning false keeps this formatter from being offered, and the Obsolete error
                // flag stops new code from referring to it.
                return false;
            }
        }

        /// <summary>
        /// Main report generation function
        /// </summary>
        /// <param name="notificator"></param>
        /// <param name="reportName"></param>
        /// <param name="targetFileName"></param>
        protected override void GenerateImpl(Notificator notificator, string reportName, string targetFileName)
        {
        }

        /// <summary>
        /// Get type for report formatter
        /// </summary>
        /// <returns></returns>
        public static new Guid GetFormatterType()
        {
            // The id comes from shared options rather than a local guid, so it stays registered
            // even though generation does nothing.
            return DataSets.DataSetOptions.MultipathExcelGuid;
        }

        /// <summary>
        /// Get File extension for formatter
        /// </summary>
        /// <returns></returns>
        protected override string GetFileExtension()
        {
            // This formatter reports an xml extension, unlike the other Excel writers, which use
            // xls.
            return "xml";
        }
    }
}
