/*
 * Wraps a retention policy as the body of a cleanup request. The validator first requires the
 * policy to be present. It then applies RetentionPolicyValidator to it, so the policy's date and
 * dataset retention rules are reported as nested errors.
 */
using FluentValidation;
using Newtonsoft.Json;
using System.Runtime.Serialization;

namespace Cyleno.Reporter.CachingService.WebApi.v1_0_rev0.Models
{
   [DataContract]
   public class StartCleanupRequest
   {
      [JsonConstructor]
      public StartCleanupRequest()
      {
      }

      public StartCleanupRequest(RetentionPolicy retentionPolicy)
      {
         RetentionPolicy = retentionPolicy;
      }

     [DataMember(Name = "retentionPolicy")]
     public RetentionPolicy RetentionPolicy { get; set; }
   }
   public class StartCleanupRequestValidator : AbstractValidator<StartCleanupRequest>
   {
    public StartCleanupRequestValidator()
    {

         RuleFor(startCleanupRequest => startCleanupRequest.RetentionPolicy).NotNull();
         // For a null policy the child validator is skipped, so the NotNull error above is the
         // only one.
         RuleFor(startCleanupRequest => startCleanupRequest.RetentionPolicy).SetValidator(new RetentionPolicyValidator());
         // special case - if RetentionPolicy property is not set, RuleFor will not be executed
         When(startCleanupRequest => startCleanupRequest.RetentionPolicy != null, () =>
         {
         });
    }
   }
}
