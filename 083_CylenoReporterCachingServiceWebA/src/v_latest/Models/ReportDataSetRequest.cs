/*
 * Names a data set and its key-value parameters inside CreateReportResourceRequest.DataSets. The
 * JSON key here is parameters, while DataSetPreparationParameter uses requestParameters for the
 * same element type.
 */
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace Cyleno.Reporter.CachingService.WebApi.v_latest.Models
{
    [DataContract]
    public class ReportDataSetRequest
    {
        [JsonConstructor]
        public ReportDataSetRequest()
        {
        }

        public ReportDataSetRequest(string dataSetName, List<KeyValueItem> parameters)
        {
            DataSetName = dataSetName;
            Parameters = parameters;
        }
        
        [DataMember(Name = "dataSetName")]
        public string DataSetName { get; set; }
        
        [DataMember(Name = "parameters")]
        public List<KeyValueItem> Parameters { get; set; }
    }
}
