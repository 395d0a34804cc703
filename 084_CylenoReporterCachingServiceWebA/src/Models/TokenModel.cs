using System;

namespace Cyleno.Reporter.CachingService.WebApi.Framework.Models
{
   /// <summary>
   /// The tokens issued by a login; the controllers map it to their version's TokenModel.
   /// </summary>
   public class TokenModel
   {
      public TokenModel(string accessToken, string tokenType, string refreshToken, int expiresIn, DateTime issued, DateTime expires)
      {
         AccessToken = accessToken;
         TokenType = tokenType;
         RefreshToken = refreshToken;
         ExpiresIn = expiresIn;
         Issued = issued;
         Expires = expires;
      }

      public string AccessToken { get; }
      public string TokenType { get; }
      public string RefreshToken { get; }
      public int ExpiresIn { get; }
      public DateTime Issued { get; }
      public DateTime Expires { get; }
   }
}
