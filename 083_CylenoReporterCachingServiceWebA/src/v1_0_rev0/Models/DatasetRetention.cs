/*
 * Pairs a dataset Guid with a retention time as a data contract serialized as "datasetUid" and
 * "retentionTime". Its validator requires both values and rejects either one when it equals its
 * type's default. Each property uses the same NotNull-then-guarded-NotEmpty pattern.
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
    public class DatasetRetention
    {
        // Parameterless constructor for deserialization
        [JsonConstructor]
        public DatasetRetention()
        {
        }
            
        public DatasetRetention(Guid? datasetUid, DateTime? retentionTime)
        {
            DatasetUid = datasetUid;
            RetentionTime = retentionTime;
        }

        [DataMember(Name="datasetUid")]
        public Guid? DatasetUid { get; set; }

        [DataMember(Name="retentionTime")]
        public DateTime? RetentionTime { get; set; }

    }

    public class DatasetRetentionValidator : AbstractValidator<DatasetRetention>
    {
        public DatasetRetentionValidator()
        {
            this.RuleFor(datasetRetention => datasetRetention.DatasetUid).NotNull();

            this.When(datasetRetention => datasetRetention.DatasetUid.HasValue, () =>
            {
                this.RuleFor(datasetRetention => datasetRetention.DatasetUid).NotEmpty();
            });

            this.RuleFor(datasetRetention => datasetRetention.RetentionTime).NotNull();

            // A RetentionTime of default(DateTime), i.e. DateTime.MinValue, passes NotNull but
            // fails here. A null RetentionTime skips this rule and fails only NotNull.
            this.When(datasetRetention => datasetRetention.RetentionTime.HasValue, () =>
            {
                this.RuleFor(datasetRetention => datasetRetention.RetentionTime).NotEmpty();
            });
        }
    }

}
