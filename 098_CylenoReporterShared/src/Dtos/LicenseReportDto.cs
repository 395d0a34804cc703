/*
 * Holds a license report's creation time and its Excel and PDF renderings as raw bytes.
 */
using System;

namespace Cyleno.Reporter.Shared.Dtos
{
    public class LicenseReportDto
    {
        public DateTimeOffset CreationDate { get; set; }

        public byte[] ReportExcelData { get; set; }

        public byte[] ReportPdfData { get; set; }
    }
}
