namespace Cyleno.Reporter.Service.Utilities.Licensing.Interfaces;

/// <summary>
/// The cache lifetimes of the licensing services (IocConfig pairs each restriction and licence service with a cache); nothing in this build reads them.
/// </summary>
public interface ILicensingCacheOptions
{
}
