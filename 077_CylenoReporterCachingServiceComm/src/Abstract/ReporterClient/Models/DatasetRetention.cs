/*
 * Links a dataset's GUID to its retention time.
 */
namespace Cyleno.Reporter.CachingService.Common.Models.Abstract.ReporterClient.Models
{
    public class DatasetRetention
    {
        public Guid DatasetUid { get; set; }
        public DateTime RetentionTime { get; set; }
    }
}
