/*
 * Requires a grant type on a login spec and, once set, that it is a defined ELoginGrantType
 * member; the credential fields are not validated.
 */
using FluentValidation;

namespace Cyleno.Reporter.CachingService.WebApi.v1_0_rev0.Models
{
    public class TokenLoginSpecValidator : AbstractValidator<TokenLoginSpec>
    {
        public TokenLoginSpecValidator()
        {
            RuleFor(tokenLoginSpec => tokenLoginSpec.GrantType).NotNull();

            When(tokenLoginSpec => tokenLoginSpec.GrantType.HasValue, () => {
                RuleFor(tokenLoginSpec => tokenLoginSpec.GrantType).IsInEnum();
            });
        }
    }
}
