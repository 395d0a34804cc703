using FluentValidation;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Cyleno.Reporter.CachingService.WebApi.v1_0_rev0.Models
{
   [DataContract]
   public class JobSessionPageResponse
   {
      [JsonConstructor]
      public JobSessionPageResponse()
      {
      }

      public JobSessionPageResponse(List<JobSession> items, int? totalCount)
      {
         Items = items;
         TotalCount = totalCount;
      }

      /// <summary>
      /// Page of job session objects.
      /// </summary>
      [DataMember(Name = "items")]
      public List<JobSession> Items { get; set; }

      /// <summary>
      /// Total number of job session objects in query response.
      /// </summary>
      [DataMember(Name = "totalCount")]
      public int? TotalCount { get; set; }
   }
   public class JobSessionPageResponseValidator : AbstractValidator<JobSessionPageResponse>
   {
    public JobSessionPageResponseValidator()
    {

         RuleFor(jobSessionPageResponse => jobSessionPageResponse.Items).NotNull();
         RuleForEach(jobSessionPageResponse => jobSessionPageResponse.Items).NotNull();
         // Every job session on the page is validated by the nested validator; null entries fail
         // the NotNull rule before it.
         RuleForEach(jobSessionPageResponse => jobSessionPageResponse.Items).SetValidator(new JobSessionValidator());
         // special case - if Items property is not set, RuleForEach will not be executed
         When(jobSessionPageResponse => jobSessionPageResponse.Items != null, () =>
         {
         });
         When(jobSessionPageResponse => jobSessionPageResponse.Items != null, () =>
         {
         });
         // TotalCount is required on every page response.
         RuleFor(jobSessionPageResponse => jobSessionPageResponse.TotalCount).NotNull();
    }
   }
}
