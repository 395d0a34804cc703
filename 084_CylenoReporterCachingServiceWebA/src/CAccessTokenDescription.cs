/*
 * Immutable description of an issued access token: the token string, its lifetime in seconds, and
 * its issue and expiry times; CLoginProvider copies these into a TokenModel.
 */
using System;

namespace Cyleno.Reporter.CachingService.WebApi.Framework
{
   public class CAccessTokenDescription
   {
      public string Token { get; private set; }
      public string AuthScheme { get; private set; }
      public int ExpiresIn { get; private set; }
      public DateTime Issued { get; private set; }
      public DateTime Expires { get; private set; }

      public CAccessTokenDescription(string token, int expiresIn, DateTime issued, DateTime expires)
      {
         Token = token;
         // The scheme is always the fixed lowercase "bearer"; the constructor takes no argument
         // for it.
         AuthScheme = "bearer";
         ExpiresIn = expiresIn;
         Issued = issued;
         Expires = expires;
      }
   }
}
