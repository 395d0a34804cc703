/*
 * Writes an inventory spreadsheet as XML: it sets the inventory flag, clears the storage flag and
 * hands the loaded data set to XMLWriter. Supported is false, so the base Generate rejects every
 * request before GenerateImpl runs.
 */
using DataSets;
using ReportWriters.ReportFormatters.Reporter.Visio;
using System;
using System.Data;
using System.IO;

namespace ReportWriters
{
    public class ReportInventoryExcel : ReportFormatterBase
    {
        public override bool Supported => false;

        protected override void GenerateImpl(Notificator notificator, string reportName, string targetFileName)
        {
            if (ReportIds == null || ReportIds.Count == 0)
            {
                throw new InvalidOperationException("Failed in generating report because report ids array is null or empty.");
            }

            var cfg = new ExcelReportConfig();

            cfg.bInventoryReport = true;
            cfg.bStorageReport = false;
            // The output path info is derived from the directory of the target file, not from the
            // file name itself.
            cfg.PathInfo = Utils.GeneratePathInfoForExcel_(Path.GetDirectoryName(targetFileName));

            XMLWriter xmlWriter = new XMLWriter(VmrFile.DataSet, notificator, cfg);
            xmlWriter.GenerateReport();
        }

        public static Guid GetFormatterType()
        {
            return DataSetOptions.InventoryExcelGuid;
        }

        protected override string GetFileExtension()
        {
            return "xml";
        }
    }
}
