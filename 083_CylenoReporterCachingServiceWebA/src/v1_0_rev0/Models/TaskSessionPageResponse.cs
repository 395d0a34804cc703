/*
 * Carries one page of task sessions plus a total count, with JSON keys set by the DataMember
 * names. Json.NET builds it through the parameterless constructor, and the other constructor sets
 * both properties directly.
 */
using System.Collections.Generic;
using Cyleno.Reporter.SortAndFind;
using Newtonsoft.Json;
using System.Runtime.Serialization;
using FluentValidation;

namespace Cyleno.Reporter.CachingService.WebApi.v1_0_rev0.Models
{
    [DataContract]
    public class TaskSessionPageResponse
    {
        [JsonConstructor]
        public TaskSessionPageResponse()
        { }

        /// <summary>
        /// Assigns the given list reference without copying, and null arguments are kept as they
        /// are; TaskSessionPageResponseValidator is what rejects them.
        /// </summary>
        public TaskSessionPageResponse(List<TaskSession> items, int? totalCount)
        {
            Items = items;
            TotalCount = totalCount;
        }

        /// <summary>
        /// List of task
        /// </summary>
        [DataMember(Name="items")]
        public List<TaskSession> Items { get; set; }

        /// <summary>
        /// Total tasks count
        /// </summary>
        [DataMember(Name="totalCount")]
        public int? TotalCount { get; set; }
    }
}
