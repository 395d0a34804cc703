/*
 * Formatter registered for the inventory PDF type with a pdf extension. Supported is false, so the
 * base Generate throws before GenerateImpl runs. GenerateImpl only checks that ReportIds holds at
 * least one id.
 */
using DataSets;
using ReportWriters.ReportFormatters.Reporter.Visio;
using System;

namespace ReportWriters
{
    class ReportInventoryPDF : ReportFormatterBase
    {
        public override bool Supported => false;

        protected override void GenerateImpl(Notificator notificator, string reportName, string targetFileName)
        {
            if (ReportIds == null || ReportIds.Count == 0)
            {
                throw new InvalidOperationException("Failed in generating report because report ids array is null or empty.");
            }
        }

        public static Guid GetFormatterType()
        {
            return DataSetOptions.InventoryPdfGuid;
        }

        protected override string GetFileExtension()
        {
            return "pdf";
        }
    }
}
