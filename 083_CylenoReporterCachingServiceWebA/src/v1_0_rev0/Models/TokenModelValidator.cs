/*
 * Requires every token field to be present: the access, type and refresh tokens, ExpiresIn, Issued
 * and Expires.
 */
using FluentValidation;


namespace Cyleno.Reporter.CachingService.WebApi.v1_0_rev0.Models
{
    public class TokenModelValidator : AbstractValidator<TokenModel>
    {
        public TokenModelValidator()
        {
            RuleFor(tokenModel => tokenModel.AccessToken).NotNull();
            RuleFor(tokenModel => tokenModel.TokenType).NotNull();
            RuleFor(tokenModel => tokenModel.RefreshToken).NotNull();
            RuleFor(tokenModel => tokenModel.ExpiresIn).NotNull();
            RuleFor(tokenModel => tokenModel.Issued).NotNull();

            // When a date is present, NotEmpty rejects the default DateTime value, which catches a
            // timestamp that was never set; the guard avoids a second failure when the date is
            // null.
            When(tokenModel => tokenModel.Issued.HasValue, () => {
                RuleFor(tokenModel => tokenModel.Issued).NotEmpty();
            });
            RuleFor(tokenModel => tokenModel.Expires).NotNull();

            // Expires gets the same present-then-not-default check as Issued.
            When(tokenModel => tokenModel.Expires.HasValue, () => {
                RuleFor(tokenModel => tokenModel.Expires).NotEmpty();
            });
        }
    }
}
