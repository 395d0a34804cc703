/*
 * Names four buffer fields. Each also appears, with the same string, in IncomingRequestsFields,
 * which adds more fields and lengths.
 */
namespace DBReporter.DataAdapters.BV_Monitor;

/// <summary>
/// Summary description for IncomingRequestBufferFields
/// </summary>
public static class IncomingRequestBufferFields
{
	public const string Object = "Object";
	public const string PolicyItemGroup = "PolicyItemGroup";
	public const string Category = "Category";
	public const string RequestStatus = "RequestStatus";
}
