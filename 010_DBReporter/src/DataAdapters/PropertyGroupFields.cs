namespace DBReporter.DataAdapters;

/// <summary>
/// Summary description for PropertyGroupFields
/// </summary>
public static class PropertyGroupFields
{
	/// <summary>
	/// Both the constant and its value are lower-case id, unlike most tables here.
	/// </summary>
	public const string id = "id";
	public const string Name = "Name";
	public const int NameLength = 300;
}
