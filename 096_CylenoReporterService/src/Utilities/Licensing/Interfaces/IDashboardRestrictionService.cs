namespace Cyleno.Reporter.Service.Utilities.Licensing.Interfaces;

/// <summary>
/// The licence restrictions of dashboards, which LicenseInformationServiceFacade would ask for; no job of this build reaches them.
/// </summary>
public interface IDashboardRestrictionService
{
}
