/*
 * Models a job session record: job and task session Guids, a job name, status and result enums,
 * and start and end times, each mapped to a camelCase JSON name. The validator requires both Guids
 * to be present and non-default, and JobName to be non-null. Status and Result must be present and
 * defined enum values. StartTime and EndTime have no rules, so either may be null.
 */
using System;
using FluentValidation;
using FluentValidation.Results;
using Newtonsoft.Json;

using System.Security.Cryptography;
using System.ComponentModel.DataAnnotations;

using System.Runtime.Serialization;


namespace Cyleno.Reporter.CachingService.WebApi.v1_0_rev0.Models
{
    [DataContract]
    public class JobSession
    {
        // Parameterless constructor for deserialization
        [JsonConstructor]
        public JobSession()
        {
        }
            
        /// <summary>
        /// Assigns each argument to its matching property without checks; invalid values are caught
        /// only when JobSessionValidator runs.
        /// </summary>
        public JobSession(Guid? jobSessionId, Guid? taskSessionId, string jobName, ESessionStatus? status, ESessionResult? result, DateTime? startTime, DateTime? endTime)
        {
            JobSessionId = jobSessionId;
            TaskSessionId = taskSessionId;
            JobName = jobName;
            Status = status;
            Result = result;
            StartTime = startTime;
            EndTime = endTime;
        }

        [DataMember(Name="jobSessionId")]
        public Guid? JobSessionId { get; set; }

        [DataMember(Name="taskSessionId")]
        public Guid? TaskSessionId { get; set; }

        [DataMember(Name="jobName")]
        public string JobName { get; set; }

        [DataMember(Name="status")]
        public ESessionStatus? Status { get; set; }

        [DataMember(Name="result")]
        public ESessionResult? Result { get; set; }

        [DataMember(Name="startTime")]
        public DateTime? StartTime { get; set; }

        [DataMember(Name="endTime")]
        public DateTime? EndTime { get; set; }

    }

    public class JobSessionValidator : AbstractValidator<JobSession>
    {
        public JobSessionValidator()
        {
            this.RuleFor(jobSession => jobSession.JobSessionId).NotNull();

            this.When(jobSession => jobSession.JobSessionId.HasValue, () =>
            {
                this.RuleFor(jobSession => jobSession.JobSessionId).NotEmpty();
            });

            this.RuleFor(jobSession => jobSession.TaskSessionId).NotNull();

            this.When(jobSession => jobSession.TaskSessionId.HasValue, () =>
            {
                this.RuleFor(jobSession => jobSession.TaskSessionId).NotEmpty();
            });

            // Only null is rejected, so an empty JobName string passes.
            this.RuleFor(jobSession => jobSession.JobName).NotNull();

            this.RuleFor(jobSession => jobSession.Status).NotNull();

            this.When(jobSession => jobSession.Status.HasValue, () =>
            {
                // IsInEnum fails a value cast from a number that no ESessionStatus member defines,
                // which NotNull alone would accept.
                this.RuleFor(jobSession => jobSession.Status).IsInEnum();
            });

            this.RuleFor(jobSession => jobSession.Result).NotNull();

            this.When(jobSession => jobSession.Result.HasValue, () =>
            {
                this.RuleFor(jobSession => jobSession.Result).IsInEnum();
            });
        }
    }

}
