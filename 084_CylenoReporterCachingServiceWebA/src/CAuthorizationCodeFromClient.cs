/*
 * Immutable wrapper for an authorization code string received from a client.
 */
namespace Cyleno.Reporter.CachingService.WebApi.Framework
{
   public class CAuthorizationCodeFromClient
   {
      public string Code { get; }

      public CAuthorizationCodeFromClient(string code)
      {
         Code = code;
      }
   }
}
