/*
 * Settable settings for a report server: machine name, credentials, the SSRS URI, a timeout in
 * seconds, and flags for enabling the service and checking its database connection.
 */
namespace Cyleno.Reporter.Shared.Dtos
{
    public class ReportServerSettingsDto
    {
        public string ReporterMachineName { get; set; }
        
        public string Username { get; set; }
        
        public string Password { get; set; }
        
        public string SsrsUri { get; set; }
        
        public int SsrsTimeoutSec { get; set; }
        
        public bool ReportServiceEnabled { get; set; }
        
        public bool CheckSsrsDbConnection { get; set; }
    }
}
