namespace DBReporter.DataAdapters;

/// <summary>
/// Summary description for UITreeCacheFields
/// </summary>
public static class UITreeCacheFields
{
	/// <summary>
	/// ChainID uses the same column name as ChainFields.ChainID.
	/// </summary>
	public const string ChainID = "ChainID";
	public const string ObjectID = "ObjectID";
	public const string ParentID = "ParentID";
}
