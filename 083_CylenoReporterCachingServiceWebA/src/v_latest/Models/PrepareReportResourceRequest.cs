/*
 * Names a resource by Guid and lists preparation parameters for each nested resource, each one a
 * ReportResourcePreparationParameter with its own template and data set settings.
 */
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace Cyleno.Reporter.CachingService.WebApi.v_latest.Models
{
    [DataContract]
    public class PrepareReportResourceRequest
    {
        [JsonConstructor]
        public PrepareReportResourceRequest()
        {
        }

        public PrepareReportResourceRequest(
            Guid resourceId,
            List<ReportResourcePreparationParameter> parameters)
        {
            ResourceId = resourceId;
            Parameters = parameters;
        }

        [DataMember(Name = "resourceId")]
        public Guid ResourceId { get; set; }

        /// <summary>
        /// Null, not empty, when the parameters key is absent.
        /// </summary>
        [DataMember(Name = "parameters")]
        public List<ReportResourcePreparationParameter> Parameters { get; set; }
    }
}
