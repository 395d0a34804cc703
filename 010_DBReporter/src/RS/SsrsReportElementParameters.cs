/*
 * Pairs a report id with an array of element strings, both fixed at construction; the array is
 * stored as given.
 */
using DBReporter.DataObjects;
using DBReporter.DataAdapters;
using Cyleno.StructuredLogging;


namespace DBReporter.RS
{
    public class SsrsReportElementParameters
    {
        public SsrsReportElementParameters(string[] elements, int reportId)
        {
            ReportId = reportId;
            Elements = elements;
        }

        public int ReportId { get; }

        public string[] Elements { get; }
    }
}
