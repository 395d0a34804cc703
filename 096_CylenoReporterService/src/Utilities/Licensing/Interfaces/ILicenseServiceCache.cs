namespace Cyleno.Reporter.Service.Utilities.Licensing.Interfaces;

/// <summary>
/// The cache of ILicenseService's answers, shared by its instances.
/// </summary>
public interface ILicenseServiceCache
{
}
