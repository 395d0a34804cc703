namespace Cyleno.Reporter.Service.Utilities.Licensing.Interfaces;

/// <summary>
/// The cache of IReportRestrictionService's answers, shared by its instances.
/// </summary>
public interface IReportRestrictionServiceCache
{
}
