using FluentValidation;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Cyleno.Reporter.CachingService.WebApi.v1_0_rev0.Models
{
   [DataContract]
   public class RetentionPolicy
   {
      [JsonConstructor]
      public RetentionPolicy()
      {
      }

      public RetentionPolicy(DateTime? defaultRetentionTime, DateTime? backupRetentionTime, List<DatasetRetention> datasetRetentions)
      {
         DefaultRetentionTime = defaultRetentionTime;
         BackupRetentionTime = backupRetentionTime;
         DatasetRetentions = datasetRetentions;
      }

      /// <summary>
      /// Absolute value of retention time of metric values in the caching service. S time format applied.
      /// </summary>
      [DataMember(Name = "defaultRetentionTime")]
      public DateTime? DefaultRetentionTime { get; set; }

      /// <summary>
      /// Absolute value of retention time of backup metric values in the caching service. S time format applied.
      /// </summary>
      [DataMember(Name = "backupRetentionTime")]
      public DateTime? BackupRetentionTime { get; set; }

      [DataMember(Name = "datasetRetentions")]
      public List<DatasetRetention> DatasetRetentions { get; set; }
   }
   public class RetentionPolicyValidator : AbstractValidator<RetentionPolicy>
   {
    public RetentionPolicyValidator()
    {

         // Both retention times are absolute points in time, not durations; each must be present.
         RuleFor(retentionPolicy => retentionPolicy.DefaultRetentionTime).NotNull();
         When(retentionPolicy => retentionPolicy.DefaultRetentionTime.HasValue, () =>
         {
            // NotEmpty rejects the default DateTime, so a present but unset time fails as well.
            RuleFor(retentionPolicy => retentionPolicy.DefaultRetentionTime).NotEmpty();
         });
         RuleFor(retentionPolicy => retentionPolicy.BackupRetentionTime).NotNull();
         When(retentionPolicy => retentionPolicy.BackupRetentionTime.HasValue, () =>
         {
            // Same rule as the default time: present and not the default DateTime.
            RuleFor(retentionPolicy => retentionPolicy.BackupRetentionTime).NotEmpty();
         });
         // The list must be present but may be empty; an empty list passes and runs no item
         // checks.
         RuleFor(retentionPolicy => retentionPolicy.DatasetRetentions).NotNull();
         RuleForEach(retentionPolicy => retentionPolicy.DatasetRetentions).NotNull();
         // Each dataset retention goes through its own validator after the null check on the item.
         RuleForEach(retentionPolicy => retentionPolicy.DatasetRetentions).SetValidator(new DatasetRetentionValidator());
         // special case - if DatasetRetentions property is not set, RuleForEach will not be executed
         When(retentionPolicy => retentionPolicy.DatasetRetentions != null, () =>
         {
         });
         When(retentionPolicy => retentionPolicy.DatasetRetentions != null, () =>
         {
         });
    }
   }
}
