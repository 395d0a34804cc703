/*
 * Outcome values for an operation: success, warning or error.
 */
namespace ReportWriters
{
	public enum Result
	{
		Success,
		Warning,
		Error
	}
}
