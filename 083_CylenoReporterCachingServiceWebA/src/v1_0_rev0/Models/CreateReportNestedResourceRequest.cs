/*
 * Request body for a nested report resource: session, resource, template and nested-resource ids,
 * plus a list of data sets. The validator requires each id to be present and not Guid.Empty. It
 * requires the data-set list to exist, each element to be non-null, and each element to pass
 * ReportDataSetRequestValidator. CreateReportResourceRequest holds a list of these as its nested
 * resources.
 */
using Microsoft.AspNetCore.Http;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Cyleno.Reporter.CachingService.WebApi.Constraints;
using FluentValidation;

namespace Cyleno.Reporter.CachingService.WebApi.v1_0_rev0.Models
{
    [DataContract]
    public class CreateReportNestedResourceRequest
    {
        [JsonConstructor]
        public CreateReportNestedResourceRequest() { }

        /// <summary>
        /// The list argument is stored by reference. Later changes the caller makes to that list
        /// show in DataSets.
        /// </summary>
        public CreateReportNestedResourceRequest(Guid? sessionId, Guid? resourceId, Guid? templateId, Guid? nestedResourceId, List<ReportDataSetRequest> dataSets)
        {
            SessionId = sessionId;
            ResourceId = resourceId;
            TemplateId = templateId;
            NestedResourceId = nestedResourceId;
            DataSets = dataSets;
        }

        [DataMember(Name = "sessionId")]
        public Guid? SessionId { get; set; }

        [DataMember(Name = "resourceId")]
        public Guid? ResourceId { get; set; }

        [DataMember(Name = "templateId")]
        public Guid? TemplateId { get; set; }

        [DataMember(Name = "nestedResourceId")]
        public Guid? NestedResourceId { get; set; }

        [DataMember(Name = "dataSets")]
        public List<ReportDataSetRequest> DataSets { get; set; }
    }

    public class CreateReportNestedResourceRequestValidator : AbstractValidator <CreateReportNestedResourceRequest>
    {
        public CreateReportNestedResourceRequestValidator()
        {
            // Each id uses the same pair of rules. For example, null gives one NotNull error,
            // 00000000-0000-0000-0000-000000000000 gives one NotEmpty error, and any other Guid
            // passes.
            RuleFor(createReportNestedResourceRequest => createReportNestedResourceRequest.SessionId).NotNull();
            When(createReportNestedResourceRequest => createReportNestedResourceRequest.SessionId.HasValue, () =>
            {
            RuleFor(createReportNestedResourceRequest => createReportNestedResourceRequest.SessionId).NotEmpty();
            });
            RuleFor(createReportNestedResourceRequest => createReportNestedResourceRequest.ResourceId).NotNull();
            When(createReportNestedResourceRequest => createReportNestedResourceRequest.ResourceId.HasValue, () =>
            {
            RuleFor(createReportNestedResourceRequest => createReportNestedResourceRequest.ResourceId).NotEmpty();
            });
            RuleFor(createReportNestedResourceRequest => createReportNestedResourceRequest.TemplateId).NotNull();
            When(createReportNestedResourceRequest => createReportNestedResourceRequest.TemplateId.HasValue, () =>
            {
            RuleFor(createReportNestedResourceRequest => createReportNestedResourceRequest.TemplateId).NotEmpty();
            });
            RuleFor(createReportNestedResourceRequest => createReportNestedResourceRequest.NestedResourceId).NotNull();
            When(createReportNestedResourceRequest => createReportNestedResourceRequest.NestedResourceId.HasValue, () =>
            {
            RuleFor(createReportNestedResourceRequest => createReportNestedResourceRequest.NestedResourceId).NotEmpty();
            });
            // The list itself only has to be non-null, so an empty list passes with no data sets
            // at all.
            RuleFor(createReportNestedResourceRequest => createReportNestedResourceRequest.DataSets).NotNull();
            // A null element fails here with an indexed path such as DataSets[1]. The child
            // validator below is not run for null elements, so each one reports a single error.
            RuleForEach(createReportNestedResourceRequest => createReportNestedResourceRequest.DataSets).NotNull();
            // One ReportDataSetRequestValidator instance is created when this validator is built
            // and reused for every element. Its errors are reported under indexed paths like
            // DataSets[0].
            RuleForEach(createReportNestedResourceRequest => createReportNestedResourceRequest.DataSets)
                .SetValidator(new ReportDataSetRequestValidator());
        }

    }
}
