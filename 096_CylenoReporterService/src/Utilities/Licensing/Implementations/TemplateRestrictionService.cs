using Cyleno.Reporter.Service.Utilities.Licensing.Interfaces;

namespace Cyleno.Reporter.Service.Utilities.Licensing.Implementations;

/// <summary>
/// See ITemplateRestrictionService.
/// </summary>
public class TemplateRestrictionService : ITemplateRestrictionService
{
}
