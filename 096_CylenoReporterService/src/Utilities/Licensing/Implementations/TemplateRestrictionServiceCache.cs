using Cyleno.Reporter.Service.Utilities.Licensing.Interfaces;

namespace Cyleno.Reporter.Service.Utilities.Licensing.Implementations;

/// <summary>
/// See ITemplateRestrictionServiceCache.
/// </summary>
public class TemplateRestrictionServiceCache : ITemplateRestrictionServiceCache
{
}
