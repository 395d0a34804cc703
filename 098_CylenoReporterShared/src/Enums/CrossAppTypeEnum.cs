namespace Cyleno.Reporter.Shared.Enums
{
    /// <summary>
    /// Kind of external application registered with the reporter. VBR is the same value as Vbr.
    /// </summary>
    public enum CrossAppTypeEnum
    {
        Unknown = 0,
        Vbr = 1,
        VdroUi = 2,
        Vdro = 3,
        CachingService = 4,
        ONE = 5,
        ReportDesigner = 6,
        VonickCE = 7,
        Backup = 8,
        VBR = Vbr,
    }
}
