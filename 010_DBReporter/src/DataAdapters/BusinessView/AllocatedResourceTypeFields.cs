/*
 * Has the same members and values as the AllocatedResourceTypeFields class in BV_Monitor,
 * NameLength 300 included. Because they are separate types, a change to one does not carry over to
 * the other.
 */
namespace DBReporter.DataAdapters.BusinessView;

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
