using Cyleno.Reporter.Service.Utilities.Licensing.Interfaces;

namespace Cyleno.Reporter.Service.Utilities.Licensing.Implementations;

/// <summary>
/// See IReportRestrictionServiceCache.
/// </summary>
public class ReportRestrictionServiceCache : IReportRestrictionServiceCache
{
}
