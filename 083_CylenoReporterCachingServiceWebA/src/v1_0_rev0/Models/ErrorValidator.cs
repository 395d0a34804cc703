/*
 * Validates an Error: the error code must be present and a defined EErrorCode member, and the
 * message must be non-null.
 */
using FluentValidation;

namespace Cyleno.Reporter.CachingService.WebApi.v1_0_rev0.Models
{
    public class ErrorValidator : AbstractValidator<Error>
    {
        public ErrorValidator()
        {
            RuleFor(error => error.ErrorCode).NotNull();

            // The guard keeps a null code to a single NotNull failure; a cast value such as 13
            // fails IsInEnum because the members run from 1 to 12.
            When(error => error.ErrorCode.HasValue, () => {
                RuleFor(error => error.ErrorCode).IsInEnum();
            });
            RuleFor(error => error.Message).NotNull();
        }
    }
}
