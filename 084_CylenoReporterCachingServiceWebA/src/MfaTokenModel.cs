/*
 * Pairs a token model with an optional MFA token; MfaEnabled is true exactly when the MFA token is
 * not null, empty or whitespace.
 */
using Cyleno.Reporter.CachingService.WebApi.Framework.Models;

namespace Cyleno.Reporter.CachingService.WebApi.Framework
{
    public class MfaTokenModel
    {
        public MfaTokenModel(TokenModel token, string mfaToken)
        {
            MfaEnabled = !string.IsNullOrWhiteSpace(mfaToken);
            Token = token;
            MfaToken = mfaToken;
        }

        public bool MfaEnabled { get; }
        public TokenModel Token { get; }
        public string MfaToken { get; }
    }
}
