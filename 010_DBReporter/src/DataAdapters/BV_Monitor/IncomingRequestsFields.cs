/*
 * Field names for incoming requests as string constants, with lengths for CompletedBy and Details.
 * Its Object, PolicyItemGroup, Category and RequestStatus strings match those in
 * IncomingRequestBufferFields.
 */
namespace DBReporter.DataAdapters.BV_Monitor;

/// <summary>
/// Summary description for IncomingRequestsFields
/// </summary>
public static class IncomingRequestsFields
{
	public const string ID = "ID";
	public const string Object = "Object";
	public const string Completed = "Completed";
	public const string CompletedBy = "CompletedBy";
	public const int CompletedByLength = 300;
	public const string RequestStatus = "RequestStatus";
	public const string PolicyItemGroup = "PolicyItemGroup";
	public const string Created = "Created";
	public const string Details = "Details";
	public const int DetailsLength = 500;
	public const string Category = "Category";
}
