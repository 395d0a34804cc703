/*
 * Groups the data set preparation parameters for one nested resource with a template Guid;
 * PrepareReportResourceRequest holds a list of these. When deserialized, it is built through the
 * empty JsonConstructor and then the setters.
 */
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace Cyleno.Reporter.CachingService.WebApi.v_latest.Models
{
    [DataContract]
    public class ReportResourcePreparationParameter
    {
        [JsonConstructor]
        public ReportResourcePreparationParameter()
        {
        }

        public ReportResourcePreparationParameter(
            Guid nestedResourceId,
            Guid templateUid,
            List<DataSetPreparationParameter> parameters)
        {
            NestedResourceId = nestedResourceId;
            TemplateUid = templateUid;
            Parameters = parameters;
        }
        
        [DataMember(Name = "nestedResourceId")]
        public Guid NestedResourceId { get; set; }

        /// <summary>
        /// Keyed templateUid, whereas CreateReportResourceRequest uses templateId, so clients must
        /// send the key that matches each model.
        /// </summary>
        [DataMember(Name = "templateUid")]
        public Guid TemplateUid { get; set; }

        [DataMember(Name = "parameters")]
        public List<DataSetPreparationParameter> Parameters { get; set; }
    }
}
