/*
 * Names one data set and the key-value parameters for preparing it;
 * ReportResourcePreparationParameter holds a list of these. Missing keys leave both properties
 * null, and the constructor copies its arguments unchecked.
 */
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace Cyleno.Reporter.CachingService.WebApi.v_latest.Models
{
    [DataContract]
    public class DataSetPreparationParameter
    {
        [JsonConstructor]
        public DataSetPreparationParameter()
        {
        }

        public DataSetPreparationParameter(string dataSetName, List<KeyValueItem> requestParameters)
        {
            DataSetName = dataSetName;
            RequestParameters = requestParameters;
        }
        
        [DataMember(Name = "dataSetName")]
        public string DataSetName { get; set; }
        
        [DataMember(Name = "requestParameters")]
        public List<KeyValueItem> RequestParameters { get; set; }
    }
}
