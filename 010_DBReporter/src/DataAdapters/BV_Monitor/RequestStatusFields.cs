namespace DBReporter.DataAdapters.BV_Monitor;

/// <summary>
/// Summary description for RequestStatusFields
/// </summary>
public static class RequestStatusFields
{
	public const string ID = "ID";
	public const string Name = "Name";
	/// <summary>
	/// Request status names are limited to 100 characters.
	/// </summary>
	public const int NameLength = 100;
}
