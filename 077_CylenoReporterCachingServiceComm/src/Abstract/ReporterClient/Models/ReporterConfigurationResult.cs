/*
 * Configuration result with the database UTC time, an index-creation flag and the retention
 * policy.
 */
namespace Cyleno.Reporter.CachingService.Common.Models.Abstract.ReporterClient.Models
{
    public class ReporterConfigurationResult
    {
        public DateTime DbUtcNow { get; set; }
        public bool IndexesCreated { get; set; }
        public RetentionPolicy RetentionPolicy { get; set; }
    }
}
