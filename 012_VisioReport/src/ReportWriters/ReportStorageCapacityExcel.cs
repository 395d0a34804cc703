/*
 * Writes a storage capacity spreadsheet as XML: it sets the storage flag, clears the inventory
 * flag and runs XMLWriter over the loaded data set. Supported is false, so the base Generate
 * rejects every request before GenerateImpl runs.
 */
using DataSets;
using ReportWriters.ReportFormatters.Reporter.Visio;
using System;
using System.Data;
using System.IO;

namespace ReportWriters
{
    class ReportStorageCapacityExcel : ReportFormatterBase
    {

        public override bool Supported => false;

        protected override void GenerateImpl(Notificator notificator, string reportName, string targetFileName)
        {
            if (ReportIds == null || ReportIds.Count == 0)
            {
                throw new InvalidOperationException("Failed in generating report because report ids array is null or empty.");
            }

            var cfg = new ExcelReportConfig();

            // The flags are set the opposite way from the inventory formatter, which otherwise
            // builds the same configuration.
            cfg.bInventoryReport = false;
            cfg.bStorageReport = true;
            cfg.PathInfo = Utils.GeneratePathInfoForExcel_(Path.GetDirectoryName(targetFileName));

            XMLWriter xmlWriter = new XMLWriter(VmrFile.DataSet, notificator, cfg);
            xmlWriter.GenerateReport();
        }

        public static Guid GetFormatterType()
        {
            return DataSetOptions.StorageCapacityExcelGuid;
        }

        protected override string GetFileExtension()
        {
            return "xml";
        }
    }
}
