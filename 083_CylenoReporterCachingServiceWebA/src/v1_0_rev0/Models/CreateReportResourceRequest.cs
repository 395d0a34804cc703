/*
 * Request body for creating a report resource: session, resource and template ids, a report name,
 * its data sets, and a list of nested resources shaped as CreateReportNestedResourceRequest.
 */
using Microsoft.AspNetCore.Http;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Cyleno.Reporter.CachingService.WebApi.v1_0_rev0.Models
{
    [DataContract]
    public class CreateReportResourceRequest
    {
        [JsonConstructor]
        public CreateReportResourceRequest() { }

        /// <summary>
        /// Both lists are stored by reference exactly as passed, so a null argument leaves the
        /// property null.
        /// </summary>
        public CreateReportResourceRequest(Guid? sessionId, Guid? resourceId, Guid? templateId, string reportName, List<ReportDataSetRequest> dataSets, List<CreateReportNestedResourceRequest> nestedResources)
        {
            SessionId = sessionId;
            ResourceId = resourceId;
            TemplateId = templateId;
            ReportName = reportName;
            DataSets = dataSets;
            NestedResources = nestedResources;
        }

        [DataMember(Name = "sessionId")]
        public Guid? SessionId { get; set; }

        [DataMember(Name = "resourceId")]
        public Guid? ResourceId { get; set; }

        [DataMember(Name = "templateId")]
        public Guid? TemplateId { get; set; }

        [DataMember(Name = "reportName")]
        public string ReportName { get; set; }

        [DataMember(Name = "dataSets")]
        public List<ReportDataSetRequest> DataSets { get; set; }

        /// <summary>
        /// Each nested element carries its own session, resource and template ids. Nothing here
        /// ties them to the parent's values.
        /// </summary>
        [DataMember(Name = "nestedResources")]
        public List<CreateReportNestedResourceRequest> NestedResources { get; set; }
    }
}
