namespace Cyleno.Reporter.Service.Utilities.Licensing.Interfaces;

/// <summary>
/// The cache of IDashboardRestrictionService's answers, shared by its instances.
/// </summary>
public interface IDashboardRestrictionServiceCache
{
}
