/*
 * Byte-backed report parameter kinds with explicit codes; 9, 11, 15, 16, 19 and 20 are unused, and
 * ReportSections at 200 stays within the byte limit of 255.
 */
namespace DBReporter.RS;

public enum SsrsReportParameterType : byte
{
    Unknown = 0,
    SessionId = 1,
    EndSessionId = 2,
    RootIDsXml = 3,
    SortBy = 4,
    GroupBy = 5,
    ObjectType = 6,
    Properties = 7,
    Calendar = 8,
    CheckBox = 10,
    CustomFilter = 12,
    BusinessView = 13,
    IsInterval = 14,
    Combobox = 17,
    AutoGenerate = 18,
    DateIntervalFrom = 21,
    DateIntervalTo = 22,
    ProcessAsAlarm = 23,
    HVTree = 24,
    VMTree = 25,
    ReportSections = 200
}
