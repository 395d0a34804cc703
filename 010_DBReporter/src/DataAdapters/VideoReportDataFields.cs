/*
 * Five field names, SessionID, ClusterID, HostID, VMsCount and Capacity, each equal to its
 * identifier.
 */
namespace DBReporter.DataAdapters;

/// <summary>
///     Summary description for VideoReportDataFields
/// </summary>
public static class VideoReportDataFields
{
    public const string SessionID = "SessionID";
    public const string ClusterID = "ClusterID";
    public const string HostID = "HostID";
    public const string VMsCount = "VMsCount";
    public const string Capacity = "Capacity";
}
