/*
 * Byte-backed section kinds; Mixed is 0 and therefore the default.
 */
namespace DBReporter.ServerReports;

public enum SsrsReportSectionType : byte
{
    Mixed = 0,
    Table = 1,
    Chart = 2,
}
