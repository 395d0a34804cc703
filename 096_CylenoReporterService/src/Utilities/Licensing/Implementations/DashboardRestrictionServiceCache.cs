using Cyleno.Reporter.Service.Utilities.Licensing.Interfaces;

namespace Cyleno.Reporter.Service.Utilities.Licensing.Implementations;

/// <summary>
/// See IDashboardRestrictionServiceCache.
/// </summary>
public class DashboardRestrictionServiceCache : IDashboardRestrictionServiceCache
{
}
