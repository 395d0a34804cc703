/*
 * Carries the state of an asynchronous task: its id, its status, an error string and the numbers
 * of sections already ready. DataMember gives each property a camelCase wire name.
 * AsyncTaskResponseValidator checks the instance with FluentValidation.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Cyleno.Reporter.CachingService.WebApi.Constraints;
using FluentValidation;

namespace Cyleno.Reporter.CachingService.WebApi.v1_0_rev0.Models
{
    [DataContract]
    public class AsyncTaskResponse
    {
        [DataMember(Name = "status")]
        public AsyncTaskStatus? Status { get; set; }

        /// <summary>
        /// Newtonsoft builds an empty instance through this constructor and fills the properties by
        /// name, instead of using the four-argument one.
        /// </summary>
        [JsonConstructor]
        public AsyncTaskResponse() { }

        public AsyncTaskResponse(Guid? taskId, AsyncTaskStatus? status, string error, List<int> sectionsReady)
        {
            TaskId = taskId;
            Status = status;
            Error = error;
            SectionsReady = sectionsReady;
        }

        [DataMember(Name = "taskId")]
        public Guid? TaskId { get; set; }

        [DataMember(Name = "error")]
        public string Error { get; set; }

        [DataMember(Name = "sectionsReady")]
        public List<int> SectionsReady { get; set; }
    }

    public class AsyncTaskResponseValidator : AbstractValidator <AsyncTaskResponse>
    {
        public AsyncTaskResponseValidator()
        {
            RuleFor(asyncTaskResponse => asyncTaskResponse.TaskId).NotNull();
            // NotEmpty on a Guid? rejects Guid.Empty. The HasValue guard means a null id yields
            // only the NotNull error instead of two errors.
            When(asyncTaskResponse => asyncTaskResponse.TaskId.HasValue, () =>
            {
            RuleFor(asyncTaskResponse => asyncTaskResponse.TaskId).NotEmpty();
            });
            RuleFor(asyncTaskResponse => asyncTaskResponse.Status).NotNull();
            // IsInEnum rejects numbers that are not defined members of AsyncTaskStatus. Error and
            // SectionsReady have no rules, so null passes for both.
            When(asyncTaskResponse => asyncTaskResponse.Status.HasValue, () =>
            {
            RuleFor(asyncTaskResponse => asyncTaskResponse.Status).IsInEnum();
            });
        }

    }
}
