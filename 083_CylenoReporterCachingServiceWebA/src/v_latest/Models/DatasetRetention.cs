/*
 * Pairs a data set Guid with its own retention time; RetentionPolicy carries a list of these.
 */
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace Cyleno.Reporter.CachingService.WebApi.v_latest.Models
{
    [DataContract]
    public class DatasetRetention
    {
        [JsonConstructor]
        public DatasetRetention()
        {
        }

        public DatasetRetention(Guid datasetUid, DateTime retentionTime)
        {
            DatasetUid = datasetUid;
            RetentionTime = retentionTime;
        }

        [DataMember(Name = "datasetUid")] public Guid DatasetUid { get; set; }

        /// <summary>
        /// A point in time, not a duration; a missing key leaves DateTime.MinValue.
        /// </summary>
        [DataMember(Name = "retentionTime")] public DateTime RetentionTime { get; set; }
    }
}
