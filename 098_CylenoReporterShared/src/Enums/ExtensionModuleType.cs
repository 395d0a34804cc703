namespace Cyleno.Reporter.Shared.Enums
{
    /// <summary>
    /// Kind of an installed extension module (pack). 0 to 5 are the numbers the caching service's
    /// client shows; the other kinds callers handle follow.
    /// </summary>
    public enum ExtensionModuleType
    {
        Unknown = 0,
        ReportPack = 1,
        WidgetPack = 2,
        SamplePack = 3,
        Hotfix = 4,
        ResourcePack = 5,
        VulnerabilityPack = 6,
        Cyleno = 7,
    }
}
