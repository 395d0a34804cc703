using Cyleno.Reporter.Service.Utilities.Licensing.Interfaces;

namespace Cyleno.Reporter.Service.Utilities.Licensing.Implementations;

/// <summary>
/// See ILicensingCacheOptions.
/// </summary>
public class LicensingCacheOptions : ILicensingCacheOptions
{
}
