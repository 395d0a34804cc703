/*
 * Delegate signature for formatter progress events: a sender plus progress arguments.
 */
namespace ReportWriters
{
	public delegate void FormatterProgressDelegate(object sender, FormatterProgressEventArgs args);
}
