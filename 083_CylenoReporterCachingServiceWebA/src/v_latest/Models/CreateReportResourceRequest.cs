/*
 * Carries a request to create a report resource: session, resource and template Guids, a report
 * name, data set requests and nested resource requests. Newtonsoft builds it through the
 * parameterless JsonConstructor and then fills each DataMember property by its camelCase key. The
 * second constructor only copies its arguments and checks none of them. An absent Guid key leaves
 * Guid.Empty.
 */
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace Cyleno.Reporter.CachingService.WebApi.v_latest.Models
{
    [DataContract]
    public class CreateReportResourceRequest
    {
        [JsonConstructor]
        public CreateReportResourceRequest()
        {
        }

        public CreateReportResourceRequest(
            Guid sessionId,
            Guid resourceId,
            Guid templateId,
            string reportName,
            List<ReportDataSetRequest> dataSets,
            List<CreateReportNestedResourceRequest> nestedResources)
        {
            SessionId = sessionId;
            ResourceId = resourceId;
            TemplateId = templateId;
            ReportName = reportName;
            DataSets = dataSets;
            NestedResources = nestedResources;
        }

        [DataMember(Name = "sessionId")]
        public Guid SessionId { get; set; }

        [DataMember(Name = "resourceId")]
        public Guid ResourceId { get; set; }

        [DataMember(Name = "templateId")]
        public Guid TemplateId { get; set; }

        [DataMember(Name = "reportName")]
        public string ReportName { get; set; }
        
        /// <summary>
        /// Without a dataSets key this list stays null, not empty, because no property has an
        /// initializer; the same holds for nestedResources.
        /// </summary>
        [DataMember(Name = "dataSets")]
        public List<ReportDataSetRequest> DataSets { get; set; }

        [DataMember(Name = "nestedResources")]
        public List<CreateReportNestedResourceRequest> NestedResources { get; set; }
    }
}
