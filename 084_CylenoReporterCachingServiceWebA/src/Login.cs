/*
 * Login model with user name, password, real name and MFA flag, plus a converter that builds one
 * from CClientCredentials.
 */
namespace Cyleno.Reporter.CachingService.WebApi.Framework
{
   public class Login
   {
      public string UserName { get; set; }
      public string Password { get; set; }
      public string RealName { get; set; }
      public bool IsMfaUser { get; set; } = false;
   }
        public static class CLoginConverter
   {
      /// <summary>
      /// Only the user name and password are copied. RealName stays null and IsMfaUser stays false,
      /// and UseShortTermRefresh is dropped.
      /// </summary>
      public static Login ToModel(CClientCredentials credentialsFromClientCredentialsLegacy)
      {
         return new Login()
         {
            UserName = credentialsFromClientCredentialsLegacy.Username,
            Password = credentialsFromClientCredentialsLegacy.Password,
         };
      }
   }
}
