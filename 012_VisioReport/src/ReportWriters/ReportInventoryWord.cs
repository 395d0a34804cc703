/*
 * Formatter registered for the inventory Word type with an rtf extension. Supported is false, so
 * the base Generate rejects every request before GenerateImpl runs.
 */
using System;

namespace ReportWriters
{
    class ReportInventoryWord : ReportFormatterBase
    {
        public override bool Supported => false;

        protected override void GenerateImpl(Notificator notificator, string reportName, string targetFileName)
        {
        }

        public static Guid GetFormatterType()
        {
            return DataSets.DataSetOptions.InventoryWordGuid;
        }

        protected override string GetFileExtension()
        {
            return "rtf";
        }
    }
}
