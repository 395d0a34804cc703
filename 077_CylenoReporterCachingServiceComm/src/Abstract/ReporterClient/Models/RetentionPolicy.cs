/*
 * Groups reporter and task-session retention times with a set of per-dataset retention entries.
 */
namespace Cyleno.Reporter.CachingService.Common.Models.Abstract.ReporterClient.Models
{
    public class RetentionPolicy
    {
        public DateTime ReporterRetentionTime { get; set; }
        public DateTime TaskSessionRetentionTime { get; set; }
        public IEnumerable<DatasetRetention> DatasetRetentions { get; set; }
    }
}
