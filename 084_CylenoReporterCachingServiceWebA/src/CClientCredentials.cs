/*
 * Immutable username, password and short-term-refresh flag as sent by a client;
 * CLoginConverter.ToModel copies only the first two into a Login.
 */
namespace Cyleno.Reporter.CachingService.WebApi.Framework
{
   public class CClientCredentials
   {
      public string Username { get; }
      public string Password { get; }
      public bool UseShortTermRefresh { get; }

      public CClientCredentials(string username, string password, bool useShortTermRefresh)
      {
         Username = username;
         Password = password;
         UseShortTermRefresh = useShortTermRefresh;
      }
   }
}
