/*
 * Dataset item that assigns an integer factor to an object.
 */
using Cyleno.Reporter.CachingService.Common.Models.DataSet;

namespace Cyleno.Reporter.CachingService.Common.Models.Abstract.ReporterClient.Models
{
    public record RepositoryMultiplierItem : IDataSetItem
    {
        public int ObjectId { get; set; }
        public int Factor { get; set; }
        /// <summary>
        /// The nullable flags keep an absent value separate from false.
        /// </summary>
        public bool? UseGeneralFactor { get; set; }
        public bool? CountArchiveCapacityTiers { get; set; }
    }
}
