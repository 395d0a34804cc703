/*
 * Holds field names as string constants, each spelled the same as its identifier, plus a length
 * constant for Name. The class has only const members, so nothing is instantiated.
 */
namespace DBReporter.DataAdapters.BV_Monitor;

/// <summary>
/// Summary description for AllocatedResourceTypeFields
/// </summary>
public static class AllocatedResourceTypeFields
{
	public const string ID = "ID";
	public const string Name = "Name";
	public const int NameLength = 300;
	public const string CPUMin = "CPUMin";
	public const string CPUMax = "CPUMax";
	public const string MemoryMin = "MemoryMin";
	public const string MemoryMax = "MemoryMax";
	public const string StorageMin = "StorageMin";
	public const string StorageMax = "StorageMax";
	public const string Deleted = "Deleted";
}
