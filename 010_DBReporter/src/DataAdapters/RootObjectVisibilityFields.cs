namespace DBReporter.DataAdapters;

/// <summary>
/// Summary description for RootObjectVisibilityFields
/// </summary>
public static class RootObjectVisibilityFields
{
	/// <summary>
	/// A single column; no ID or Deleted constant is defined for this table.
	/// </summary>
	public const string Object = "Object";
}
