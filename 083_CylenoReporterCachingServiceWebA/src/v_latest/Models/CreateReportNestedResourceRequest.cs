using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using System.Runtime.Serialization;

namespace Cyleno.Reporter.CachingService.WebApi.v_latest.Models
{
    /// <summary>
    /// Start report generation parameters
    /// </summary>
    [DataContract]
    public class CreateReportNestedResourceRequest
    {
        /// <summary>
        /// Used by Json.NET; the Guid fields stay Guid.Empty until set.
        /// </summary>
        [JsonConstructor]
        public CreateReportNestedResourceRequest()
        { }

        /// <summary>
        /// Ids are stored as given; nothing here rejects Guid.Empty or checks that the ids are
        /// linked.
        /// </summary>
        public CreateReportNestedResourceRequest(Guid sessionId, Guid resourceId, Guid templateId, Guid nestedResourceId, List<ReportDataSetRequest> dataSets)
        {
            SessionId = sessionId;
            ResourceId = resourceId;
            TemplateId = templateId;
            NestedResourceId = nestedResourceId;
            DataSets = dataSets;
        }

        /// <summary>
        /// Session id is a non-nullable Guid, so a missing value deserializes as Guid.Empty.
        /// </summary>
        [DataMember(Name="sessionId")]
        public Guid SessionId { get; set; }

        /// <summary>
        /// "resource id of any linked resource
        /// </summary>
        [DataMember(Name="resourceId")]
        public Guid ResourceId { get; set; }

        /// <summary>
        /// "template id of any linked resource
        /// </summary>
        [DataMember(Name="templateId")]
        public Guid TemplateId { get; set; }

        /// <summary>
        /// "nested resource id with CachedResourceType&#x3D;2"
        /// </summary>
        [DataMember(Name="nestedResourceId")]
        public Guid NestedResourceId { get; set; }

        /// <summary>
        /// Stored by reference; this may be null or empty, and no rule here checks it.
        /// </summary>
        [DataMember(Name="dataSets")]
        public List<ReportDataSetRequest> DataSets { get; set; }
    }
}
