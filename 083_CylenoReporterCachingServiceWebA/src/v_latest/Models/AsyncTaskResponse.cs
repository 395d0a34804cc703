using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Cyleno.Reporter.CachingService.WebApi.v_latest.Models
{
    /// <summary>
    /// State of an asynchronous report task, with the sections that can already be fetched.
    /// </summary>
    [DataContract]
    public class AsyncTaskResponse
    {
        /// <summary>
        /// Status of the task
        /// </summary>
        [DataMember(Name="status")]
        public AsyncTaskStatus Status { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="AsyncTaskResponse" /> class.
        /// </summary>
        [JsonConstructor]
        public AsyncTaskResponse()
        { }
        /// <summary>
        /// Initializes a new instance of the <see cref="AsyncTaskResponse" /> class.
        /// </summary>
        public AsyncTaskResponse(Guid taskId, AsyncTaskStatus status, string error, List<int> sectionsReady)
        {
            // TaskId and Status are value types, so a parameterless instance holds Guid.Empty and
            // the status default.
            TaskId = taskId;
            Status = status;
            Error = error;
            // The list is stored by reference; null and empty both mean no ready sections are
            // listed.
            SectionsReady = sectionsReady;
        }

        /// <summary>
        /// Gets or Sets TaskId
        /// </summary>
        [DataMember(Name="taskId")]
        public Guid TaskId { get; set; }

        /// <summary>
        /// Error info
        /// </summary>
        [DataMember(Name="error")]
        public string Error { get; set; }

        /// <summary>
        /// List of resource sections that are ready to request
        /// </summary>
        [DataMember(Name="sectionsReady")]
        public List<int> SectionsReady { get; set; }
    }
}
