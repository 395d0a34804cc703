/*
 * Maps a report render format to a web view export format with a single switch.
 */
using Cyleno.Reporter.Shared.Enums;

namespace Cyleno.Reporter.Shared.Infos.WebView
{
    public static class WebViewExportFormatsConverter
    {
        public static WebViewExportFormats ConvertSsrsFormat(ReportRenderFormats format)
        {
            switch (format)
            {
                // Pdf and both Word formats map to Pdf export.
                case ReportRenderFormats.Pdf:
                case ReportRenderFormats.Word:
                case ReportRenderFormats.WordOpenXml:
                    return WebViewExportFormats.Pdf;

                // Tabular formats, meaning CSV, XML and both Excel variants, map to Csv export.
                case ReportRenderFormats.Csv:
                case ReportRenderFormats.Xml:
                case ReportRenderFormats.Excel:
                case ReportRenderFormats.ExcelOpenXml:
                    return WebViewExportFormats.Csv;
                // Any other render format yields None.
                default:
                    return WebViewExportFormats.None;
            }
        }
    }
}
