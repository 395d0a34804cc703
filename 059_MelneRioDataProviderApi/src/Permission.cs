/*
 * Immutable IPermission: the constructor takes a username and three flags, and get-only properties
 * keep them fixed afterwards. The username is not checked for null.
 */
namespace MelneRio.DataProvider.Api
{
   public class Permission : IPermission
   {
      public Permission(string i_Username, bool i_Propagate, bool i_IsAllowed, bool i_IsTenant)
      {
         Username = i_Username;
         Propagate = i_Propagate;
         IsAllowed = i_IsAllowed;
         IsTenant = i_IsTenant;
      }

      public string Username { get; }

      public bool Propagate { get; }

      public bool IsAllowed { get; }

      public bool IsTenant { get; }
   }
}
