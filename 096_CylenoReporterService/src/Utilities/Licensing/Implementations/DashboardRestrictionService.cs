using Cyleno.Reporter.Service.Utilities.Licensing.Interfaces;

namespace Cyleno.Reporter.Service.Utilities.Licensing.Implementations;

/// <summary>
/// See IDashboardRestrictionService.
/// </summary>
public class DashboardRestrictionService : IDashboardRestrictionService
{
}
