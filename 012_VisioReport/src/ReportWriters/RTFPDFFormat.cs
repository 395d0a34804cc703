/*
 * Names two output formats, RTF and PDF, as enum values.
 */
namespace ReportWriters
{
	public enum RTFPDFFormat
	{
		RTF,
		PDF,
	}
}
