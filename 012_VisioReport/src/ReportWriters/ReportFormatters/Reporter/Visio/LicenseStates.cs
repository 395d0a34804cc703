/*
 * Three license states: normal, evaluation, and not enough licenses.
 */
namespace ReportWriters.ReportFormatters.Reporter.Visio
{
	public enum LicenseStates
	{
		Normal,
		Evaluation,
		NotEnoughLicense
	}
}
