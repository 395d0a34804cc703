/*
 * Task session field names, with the same ten members and values as SessionFields. The two classes
 * are separate, so a change to one does not reach the other.
 */
namespace DBReporter.DataAdapters;

/// <summary>
/// Summary description for TaskSessionFields
/// </summary>
public static class TaskSessionFields
{
	public const string ID = "ID";
	public const string StartDate = "StartDate";
	public const string EndDate = "EndDate";
	public const string StatusID = "StatusID";
	public const string TaskID = "TaskID";
	public const string Progress = "Progress";
	public const string Manually = "Manually";
	public const string Visible = "Visible";
	public const string IsCommited = "IsCommited";
	public const string ParentSessionID = "ParentSessionID";
}
