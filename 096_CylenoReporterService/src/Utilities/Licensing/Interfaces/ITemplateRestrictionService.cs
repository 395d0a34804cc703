namespace Cyleno.Reporter.Service.Utilities.Licensing.Interfaces;

/// <summary>
/// The licence restrictions of templates, which LicenseInformationServiceFacade would ask for; no job of this build reaches them.
/// </summary>
public interface ITemplateRestrictionService
{
}
