/*
 * Two report kinds: a normal report or a change-management report.
 */
namespace ReportWriters
{
	public enum ReportType
	{
		Normal,
		ChangeManagement
	}
}
