/*
 * Field names drawn from both TaskFields and TaskSessionFields. Name, TaskType and IsDeleted sit
 * beside StartDate, StatusID and ParentSessionID, and Name keeps the 1024 length used in
 * TaskFields.
 */
namespace DBReporter.DataAdapters;

/// <summary>
/// Summary description for TaskSessionAllFields
/// </summary>
public static class TaskSessionAllFields
{
	public const string ID = "ID";
	public const string StartDate = "StartDate";
	public const string EndDate = "EndDate";
	public const string TaskID = "TaskID";
	public const string Name = "Name";
	public const int NameLength = 1024;
	public const string TaskType = "TaskType";
	public const string StatusID = "StatusID";
	public const string IsDeleted = "IsDeleted";
	public const string Visible = "Visible";
	public const string ParentSessionID = "ParentSessionID";
}
