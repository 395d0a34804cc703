/*
 * Field names for vmr reports. Every length constant here is -1: RootIDsXML, Name, Description and
 * BusinessViewXML.
 */
namespace DBReporter.DataAdapters;

/// <summary>
/// Summary description for vmr_ReportFields
/// </summary>
public static class vmr_ReportFields
{
	public const string ID = "ID";
	public const string Deleted = "Deleted";
	public const string rs_Folder = "rs_Folder";
	public const string RootIDsXML = "RootIDsXML";
	public const int RootIDsXMLLength = -1;
	public const string Name = "Name";
	/// <summary>
	/// Name is -1 here, whereas other classes give Name a positive length such as 300 or 400.
	/// </summary>
	public const int NameLength = -1;
	public const string Description = "Description";
	public const int DescriptionLength = -1;
	public const string Visio = "Visio";
	public const string IncludeVMs = "IncludeVMs";
	public const string MultipathVisio = "MultipathVisio";
	public const string Multipath = "Multipath";
	public const string RawDataAnalysis = "RawDataAnalysis";
	public const string SessionId = "SessionId";
	public const string BusinessViewXML = "BusinessViewXML";
	public const int BusinessViewXMLLength = -1;
	public const string Interval = "Interval";
	public const string IntervalPeriod = "IntervalPeriod";
	public const string IsFlashReport = "IsFlashReport";
}
