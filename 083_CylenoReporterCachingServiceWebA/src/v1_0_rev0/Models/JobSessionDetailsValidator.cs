/*
 * Checks one job session details entry: each listed property must be present. EventId,
 * JobSessionId and EventTime must also not hold their type's default value, and Severity must be a
 * defined enum member. Each follow-up check sits in a When guard, so a missing value yields only
 * the NotNull error.
 */
using FluentValidation;

namespace Cyleno.Reporter.CachingService.WebApi.v1_0_rev0.Models
{
    public class JobSessionDetailsValidator : AbstractValidator<JobSessionDetails>
    {
      public JobSessionDetailsValidator()
      {

         RuleFor(jobSessionDetails => jobSessionDetails.EventId).NotNull();
         When(jobSessionDetails => jobSessionDetails.EventId.HasValue, () =>
         {
            RuleFor(jobSessionDetails => jobSessionDetails.EventId).NotEmpty();
         });
         RuleFor(jobSessionDetails => jobSessionDetails.JobSessionId).NotNull();
         When(jobSessionDetails => jobSessionDetails.JobSessionId.HasValue, () =>
         {
            RuleFor(jobSessionDetails => jobSessionDetails.JobSessionId).NotEmpty();
         });
         // Order and Details are only checked for presence.
         RuleFor(jobSessionDetails => jobSessionDetails.Order).NotNull();
         RuleFor(jobSessionDetails => jobSessionDetails.Severity).NotNull();
         When(jobSessionDetails => jobSessionDetails.Severity.HasValue, () =>
         {
            // Rejects numbers that have no named member, such as a cast from an undefined integer.
            RuleFor(jobSessionDetails => jobSessionDetails.Severity).IsInEnum();
         });
         RuleFor(jobSessionDetails => jobSessionDetails.Details).NotNull();
         RuleFor(jobSessionDetails => jobSessionDetails.EventTime).NotNull();
         When(jobSessionDetails => jobSessionDetails.EventTime.HasValue, () =>
         {
            RuleFor(jobSessionDetails => jobSessionDetails.EventTime).NotEmpty();
         });
      }
    }
}
