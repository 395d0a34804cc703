/*
 * Validates a page response: Items must be non-null, each element must be non-null and pass
 * TaskSessionValidator, and TotalCount must be present.
 */
using FluentValidation;

namespace Cyleno.Reporter.CachingService.WebApi.v1_0_rev0.Models
{
    public class TaskSessionPageResponseValidator : AbstractValidator<TaskSessionPageResponse>
    {
        public TaskSessionPageResponseValidator()
        {
            RuleFor(taskSessionPageResponse => taskSessionPageResponse.Items).NotNull();
            // RuleForEach yields no failures for a null collection, so the NotNull rule above is
            // the only one that catches a missing Items list.
            RuleForEach(taskSessionPageResponse => taskSessionPageResponse.Items).NotNull();
            // Each element is checked against a TaskSessionValidator created once, when this
            // validator is constructed.
            RuleForEach(taskSessionPageResponse => taskSessionPageResponse.Items).SetValidator(new TaskSessionValidator());

            When(taskSessionPageResponse => taskSessionPageResponse.Items != null, () => {
            });
            When(taskSessionPageResponse => taskSessionPageResponse.Items != null, () => {
            });
            RuleFor(taskSessionPageResponse => taskSessionPageResponse.TotalCount).NotNull();
        }
    }
}
