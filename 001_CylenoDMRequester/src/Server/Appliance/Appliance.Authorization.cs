/*
 * Extension methods that read the user name and the password as strings from a Conventional
 * authorization, by indexing it twice with label keys.
 */
using Cyleno.DM.Requester.Authorization;

namespace Cyleno.DM.Requester.Server.Appliance;

internal static class AuthorizationExtension
{
    #region Private
    /// <summary>
    /// The keys are read once, when the class is first used, and are shared by both methods.
    /// </summary>
    private static readonly string _User = Cyleno.DM.Requester.Authorization.Authorization.Public.Label.User.name;
    private static readonly string _Name = Cyleno.DM.Requester.Authorization.Authorization.Public.Label.User.Name;
    private static readonly string _Password = Cyleno.DM.Requester.Authorization.Authorization.Public.Label.User.Password;
    #endregion
    #region GetUser
    public static string GetUser(this Conventional authorization) => authorization[_User][_Name].Get<string>();
    #endregion
    #region GetPassword
    public static string GetPassword(this Conventional authorization) => authorization[_User][_Password].Get<string>();
    #endregion
}
