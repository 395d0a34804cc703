/*
 * Task field names, with a length constant after each text field that has one. Days, Months,
 * MonthWeekNumbers, MonthDays and TimeZoneID each have their own length.
 */
namespace DBReporter.DataAdapters;

/// <summary>
/// Summary description for TaskFields
/// </summary>
public static class TaskFields
{
	public const string ID = "ID";
	public const string TypeID = "TypeID";
	public const string TaskStatus = "TaskStatus";
	public const string Name = "Name";
	/// <summary>
	/// NameLength 1024 matches TaskSessionAllFields.NameLength.
	/// </summary>
	public const int NameLength = 1024;
	public const string Period = "Period";
	public const string Days = "Days";
	/// <summary>
	/// Days allows 70, Months and MonthWeekNumbers 50, MonthDays 100 and TimeZoneID 32.
	/// </summary>
	public const int DaysLength = 70;
	public const string IsDeleted = "IsDeleted";
	public const string StartDate = "StartDate";
	public const string Description = "Description";
	public const int DescriptionLength = 200;
	public const string CreatedDate = "CreatedDate";
	public const string ModificationDate = "ModificationDate";
	public const string Immediately = "Immediately";
	public const string SendEmailReport = "SendEmailReport";
	public const string MessageSettingsID = "MessageSettingsID";
	public const string TaskType = "TaskType";
	public const string TaskOptions = "TaskOptions";
	public const string ReportingSettingsID = "ReportingSettingsID";
	public const string Disabled = "Disabled";
	public const string Months = "Months";
	public const int MonthsLength = 50;
	public const string MonthWeekNumbers = "MonthWeekNumbers";
	public const int MonthWeekNumbersLength = 50;
	public const string MonthDays = "MonthDays";
	public const int MonthDaysLength = 100;
	public const string TimeZoneID = "TimeZoneID";
	public const int TimeZoneIDLength = 32;
}
