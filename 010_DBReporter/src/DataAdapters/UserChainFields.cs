namespace DBReporter.DataAdapters;

/// <summary>
/// Summary description for UserChainFields
/// </summary>
public static class UserChainFields
{
	public const string ID = "ID";
	public const string Name = "Name";
	/// <summary>
	/// Chain names longer than 256 characters do not fit.
	/// </summary>
	public const int NameLength = 256;
}
