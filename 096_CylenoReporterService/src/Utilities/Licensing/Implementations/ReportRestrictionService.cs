using Cyleno.Reporter.Service.Utilities.Licensing.Interfaces;

namespace Cyleno.Reporter.Service.Utilities.Licensing.Implementations;

/// <summary>
/// See IReportRestrictionService.
/// </summary>
public class ReportRestrictionService : IReportRestrictionService
{
}
