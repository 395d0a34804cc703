/*
 * Requires a result on a test-connection response and, when one is given, that it is Ok, Warning
 * or Fail; Message is not checked.
 */
using FluentValidation;

namespace Cyleno.Reporter.CachingService.WebApi.v1_0_rev0.Models
{
    public class TestConnectionStringResponseValidator : AbstractValidator<TestConnectionStringResponse>
    {
        public TestConnectionStringResponseValidator()
        {
            RuleFor(testConnectionStringResponse => testConnectionStringResponse.Result).NotNull();

            // Example: a cast value of 0 or 4 fails IsInEnum, since the members are numbered 1 to
            // 3.
            When(testConnectionStringResponse => testConnectionStringResponse.Result.HasValue, () => {
                RuleFor(testConnectionStringResponse => testConnectionStringResponse.Result).IsInEnum();
            });
        }
    }
}
