using Cyleno.Reporter.Service.Utilities.Interfaces;

namespace Cyleno.Reporter.Service.Managers.CacheServices;

/// <summary>
/// See ITemplateParametersCache.
/// </summary>
public class TemplateParametersCache : ITemplateParametersCache
{
}
