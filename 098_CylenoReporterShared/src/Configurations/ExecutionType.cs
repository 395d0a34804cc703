namespace Cyleno.Reporter.Shared.Configurations
{
    /// <summary>
    /// Work a child process started with an InitialConfig command line does.
    /// </summary>
    public enum ExecutionType
    {
        Reporting = 0,
        License = 1,
        SsrsCheck = 2,
    }
}
