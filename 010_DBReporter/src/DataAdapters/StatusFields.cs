namespace DBReporter.DataAdapters;

/// <summary>
/// Summary description for StatusFields
/// </summary>
public static class StatusFields
{
	public const string ID = "ID";
	public const string Name = "Name";
	/// <summary>
	/// Status names longer than 50 characters do not fit.
	/// </summary>
	public const int NameLength = 50;
}
