namespace Cyleno.Reporter.Service.Utilities.Licensing.Interfaces;

/// <summary>
/// The cache of ITemplateRestrictionService's answers, shared by its instances.
/// </summary>
public interface ITemplateRestrictionServiceCache
{
}
