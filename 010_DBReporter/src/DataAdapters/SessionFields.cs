/*
 * Session field names. The ten members and their values match TaskSessionFields exactly, so an
 * edit to one must be repeated in the other.
 */
namespace DBReporter.DataAdapters;

/// <summary>
/// Summary description for SessionFields
/// </summary>
public static class SessionFields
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
