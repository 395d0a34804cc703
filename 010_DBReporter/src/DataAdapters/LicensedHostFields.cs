/*
 * Licensed host field names. Name and ObjectKey both allow 300, as in LicensedHyperVHostFields,
 * which has the same members in a different order.
 */
namespace DBReporter.DataAdapters;

/// <summary>
/// Summary description for LicensedHostFields
/// </summary>
public static class LicensedHostFields
{
	public const string ID = "ID";
	public const string Name = "Name";
	public const int NameLength = 300;
	public const string CPUCount = "CPUCount";
	public const string ObjectKey = "ObjectKey";
	public const int ObjectKeyLength = 300;
}
