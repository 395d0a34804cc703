namespace Cyleno.Reporter.SsrsClient.ReportGeneration
{
    /// <summary>
    /// The report server's edition, parsed from its name in the server's answers; an edition not named
    /// here is Unknown.
    /// </summary>
    public enum ReportServerEdition
    {
        Unknown,
        Express,
        Evaluation
    }
}
