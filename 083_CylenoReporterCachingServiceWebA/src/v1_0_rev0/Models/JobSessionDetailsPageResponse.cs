/*
 * Holds one page of job session details and a total count as a JSON data contract, and validates
 * it with FluentValidation. The validator requires both Items and TotalCount to be set. It rejects
 * null list entries and passes each non-null entry to JobSessionDetailsValidator, so errors from
 * all elements end up in one result.
 */
using FluentValidation;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Cyleno.Reporter.CachingService.WebApi.v1_0_rev0.Models
{
   [DataContract]
   public class JobSessionDetailsPageResponse
   {
      [JsonConstructor]
      public JobSessionDetailsPageResponse()
      {
      }

      /// <summary>
      /// Keeps the list reference passed in; if that is null, the object fails the Items rule.
      /// </summary>
      public JobSessionDetailsPageResponse(List<JobSessionDetails> items, int? totalCount)
      {
         Items = items;
         TotalCount = totalCount;
      }

      /// <summary>
      /// Page of job session details objects.
      /// </summary>
      [DataMember(Name = "items")]
      public List<JobSessionDetails> Items { get; set; }

      /// <summary>
      /// Total number of job session details objects in query response.
      /// </summary>
      [DataMember(Name = "totalCount")]
      public int? TotalCount { get; set; }
   }
   public class JobSessionDetailsPageResponseValidator : AbstractValidator<JobSessionDetailsPageResponse>
   {
    public JobSessionDetailsPageResponseValidator()
    {

         RuleFor(jobSessionDetailsPageResponse => jobSessionDetailsPageResponse.Items).NotNull();
         // Reports each null element by its index, e.g. Items = [a, null] fails at Items[1]; the
         // child validator below skips null elements.
         RuleForEach(jobSessionDetailsPageResponse => jobSessionDetailsPageResponse.Items).NotNull();
         RuleForEach(jobSessionDetailsPageResponse => jobSessionDetailsPageResponse.Items).SetValidator(new JobSessionDetailsValidator());
         // special case - if Items property is not set, RuleForEach will not be executed
         When(jobSessionDetailsPageResponse => jobSessionDetailsPageResponse.Items != null, () =>
         {
         });
         When(jobSessionDetailsPageResponse => jobSessionDetailsPageResponse.Items != null, () =>
         {
         });
         // A missing total count fails validation.
         RuleFor(jobSessionDetailsPageResponse => jobSessionDetailsPageResponse.TotalCount).NotNull();
    }
   }
}
