namespace Cyleno.Reporter.Shared.Dtos
{
    /// <summary>
    /// What the Identity of a ViewDataRequest names.
    /// </summary>
    public enum IdentityType
    {
        Report = 0,
        Template = 1,
        DeploymentProject = 2,
        LicenseReport = 3,
        Drillthrough = 4,
        Subreport = 5,
    }
}
