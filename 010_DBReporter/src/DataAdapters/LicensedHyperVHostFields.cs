/*
 * Has the same six constants and values as LicensedHostFields; only their order differs.
 */
namespace DBReporter.DataAdapters;

public static class LicensedHyperVHostFields
{
	public const string ID = "ID";
	public const string ObjectKey = "ObjectKey";
	public const int ObjectKeyLength = 300;
	public const string Name = "Name";
	public const int NameLength = 300;
	public const string CPUCount = "CPUCount";
}
