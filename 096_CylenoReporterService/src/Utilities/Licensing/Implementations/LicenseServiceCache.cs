using Cyleno.Reporter.Service.Utilities.Licensing.Interfaces;

namespace Cyleno.Reporter.Service.Utilities.Licensing.Implementations;

/// <summary>
/// See ILicenseServiceCache.
/// </summary>
public class LicenseServiceCache : ILicenseServiceCache
{
}
