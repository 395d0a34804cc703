/*
 * Describes one data set's id, start and end times, collecting state and failure text. It reuses
 * ECollectingState from the v1_0_rev0 models, which is why that namespace is imported.
 * Deserialization goes through the empty JsonConstructor and then the property setters.
 */
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Cyleno.Reporter.CachingService.WebApi.v1_0_rev0.Models;

namespace Cyleno.Reporter.CachingService.WebApi.v_latest.Models
{
    [DataContract]
    public class DataSetInfoModel
    {
        [JsonConstructor]
        public DataSetInfoModel()
        {
        }

        public DataSetInfoModel(Guid id, DateTime startTime, DateTime endTime, ECollectingState collectingState,
            string failInfo)
        {
            Id = id;
            StartTime = startTime;
            EndTime = endTime;
            CollectingState = collectingState;
            FailInfo = failInfo;
        }

        [DataMember(Name = "id")] 
        public Guid Id { get; set; }
        
        [DataMember(Name = "startTime")] 
        public DateTime StartTime { get; set; }
        
        [DataMember(Name = "endTime")] 
        public DateTime EndTime { get; set; }
        
        /// <summary>
        /// Written as a string such as "Collected" through the converter declared on
        /// ECollectingState.
        /// </summary>
        [DataMember(Name = "collectingState")] 
        public ECollectingState CollectingState { get; set; }
        
        [DataMember(Name = "failInfo")]
        public string FailInfo { get; set; }
    }
}
