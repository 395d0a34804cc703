/*
 * Immutable result of an authentication attempt: whether it succeeded, whether multi-factor
 * authentication applies, and the MFA token handed to the caller.
 */
namespace Cyleno.Reporter.CachingService.WebApi.Framework
{
   public class CAuthenticationResult
   {
      public bool IsAuthenticated { get; }
      public bool MfaEnabled { get; }
      public string MfaToken { get; }
      public CAuthenticationResult(bool isAuthenticated, bool mfaEnabled, string mfaToken)
      {
         IsAuthenticated = isAuthenticated;
         MfaToken = mfaToken;
         MfaEnabled = mfaEnabled;
      }
   }
}
