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
        // The report jobs of 102 name the results in these spellings.
        Success = Ok,
        Warning = OkWithWarnings,
        ServiceUnavailable = UnknownError,
        NoData = NoDataAvailable,
        InfrastructureMissing = RootObjectIsMissing,
        InsufficientLicensing = LicenceRestricted,
        AccessDenied = WrongUser,
        SuccessEmpty,
        /// <summary>
        /// Other spellings of the members above that 096's report service uses (aliases).
        /// </summary>
        OK = Ok,
        OKWithErrors = OkWithWarnings,
        WeeklyReportHasNoData = NoDataAvailable,
        WeeklyReportHasNoRootObject = RootObjectIsMissing,
        LicenseExpired = LicenceRestricted,
        InsufficientPrivilege = WrongUser,
    }
}
