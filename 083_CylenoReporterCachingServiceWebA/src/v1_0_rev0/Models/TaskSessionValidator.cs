/*
 * Validates one task session, which TaskSessionPageResponseValidator applies to each item. The id,
 * name, type, status and result must all be present, and the nullable fields get a further check
 * once they have a value.
 */
using FluentValidation;

namespace Cyleno.Reporter.CachingService.WebApi.v1_0_rev0.Models
{
    public class TaskSessionValidator : AbstractValidator<TaskSession>
    {
        public TaskSessionValidator()
        {
            RuleFor(taskSession => taskSession.TaskSessionId).NotNull();

            // Guarded by HasValue so that a missing id reports only the NotNull failure and not
            // NotEmpty as well.
            When(taskSession => taskSession.TaskSessionId.HasValue, () => {
                RuleFor(taskSession => taskSession.TaskSessionId).NotEmpty();
            });
            RuleFor(taskSession => taskSession.Name).NotNull();
            RuleFor(taskSession => taskSession.TaskType).NotNull();

            // The same guard pattern applies here and below: a value is checked for being a
            // defined member of its enum only when it is present.
            When(taskSession => taskSession.TaskType.HasValue, () => {
                RuleFor(taskSession => taskSession.TaskType).IsInEnum();
            });
            RuleFor(taskSession => taskSession.Status).NotNull();

            When(taskSession => taskSession.Status.HasValue, () => {
                RuleFor(taskSession => taskSession.Status).IsInEnum();
            });
            RuleFor(taskSession => taskSession.Result).NotNull();

            When(taskSession => taskSession.Result.HasValue, () => {
                RuleFor(taskSession => taskSession.Result).IsInEnum();
            });
        }
    }
}
