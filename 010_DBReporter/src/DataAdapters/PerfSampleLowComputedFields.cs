/*
 * Lower-case field names, each string equal to its identifier and identical to those in
 * PerfSampleMedComputedFields.
 */
namespace DBReporter.DataAdapters;

public static class PerfSampleLowComputedFields
{
	public const string counter_id = "counter_id";
	public const string instance_id = "instance_id";
	public const string timestamp = "timestamp";
	public const string interval = "interval";
	public const string value = "value";
}
