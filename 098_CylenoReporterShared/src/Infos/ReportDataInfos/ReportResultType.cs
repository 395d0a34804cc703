namespace Cyleno.Reporter.Shared.Infos.ReportDataInfos
{
    /// <summary>
    /// Describes the reason a report was not generated correctly or could not be generated
    /// </summary>
    public enum ReportResultType
    {
        /// <summary>
        /// Report successfully generated
        /// </summary>
        Ok,
        /// <summary>
        /// Report successfully generated, but some non-critical errors have occurred
        /// </summary>
        OkWithWarnings,
        /// <summary>
        /// UnknownError is 2, following the implicit Ok = 0 and OkWithWarnings = 1; members have no
        /// explicit values, so reordering changes every stored number.
        /// </summary>
        UnknownError,
        NoDataAvailable,
        RootObjectIsMissing,
        LicenceRestricted,
        WrongUser,
    }
}
