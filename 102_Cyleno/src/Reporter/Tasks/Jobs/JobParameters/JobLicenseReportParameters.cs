namespace Cyleno.Reporter.Tasks.Jobs.JobParameters
{
    /// <summary>
    /// The session parameters of a licence usage report run: the id under which the job stores the report.
    /// </summary>
    public class JobLicenseReportParameters
    {
        public int LicenseReportId { get; set; }
    }
}
