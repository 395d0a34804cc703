/*
 * A two-valued state: opened or closed.
 */
namespace ReportWriters
{
	public enum State
	{
		Opened,
		Closed
	}
}
