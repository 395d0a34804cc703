/*
 * Has the same five field names, in the same lower case, as PerfSampleLowComputedFields. The two
 * classes are independent, and each changes separately.
 */
namespace DBReporter.DataAdapters;

/// <summary>
/// Summary description for PerfSampleMedComputedFields
/// </summary>
public static class PerfSampleMedComputedFields
{
	public const string counter_id = "counter_id";
	public const string instance_id = "instance_id";
	public const string timestamp = "timestamp";
	public const string interval = "interval";
	public const string value = "value";
}
