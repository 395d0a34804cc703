using System.Threading.Tasks;
using Cyleno.Reporter.CachingService.WebApi.Framework.Models;

namespace Cyleno.Reporter.CachingService.WebApi.Framework
{
   public interface ILoginProvider
   {
      /// <summary>
      /// Both methods take the caller's address as text along with the credential.
      /// </summary>
      Task<TokenModel> AuthenticateByRedirectToken(string token, string clientIpAddress);

      Task<TokenModel> AuthenticateByRefreshTokenAsync(CRefreshTokenFromClient refreshTokenFromClient, string clientIpAddress);
   }
}
