namespace DBReporter.DataAdapters;

/// <summary>
/// Summary description for TaskSettingsFields
/// </summary>
public static class TaskSettingsFields
{
	/// <summary>
	/// Only two column names, and no ID constant.
	/// </summary>
	public const string StartAggregatePropertiesTask = "StartAggregatePropertiesTask";
	public const string StartBusinessViewTask = "StartBusinessViewTask";
}
