/*
 * Holds a user's id, name, SID and role as read-only values and derives role-based flags and
 * optional identifiers from them.
 */
using MelneRio.Enums;

namespace Cyleno.Reporter.Permissions;

public class UserPermissionContext(int userId, string displayName, string userSid, AccessTokenRole userRoleType)
{
    public int Id => userId;
    public string Name => displayName;
    public string Sid => userSid;
    public AccessTokenRole RoleType => userRoleType;

    public bool IsAdmin => RoleType is AccessTokenRole.LocalAdministrator or AccessTokenRole.DomainAdministrator;
    public bool IsNormalUser => RoleType is AccessTokenRole.LocalAdministrator or AccessTokenRole.DomainUser or AccessTokenRole.DomainGroup;

    public int? FolderUserId => IsAdmin ? null : Id;

    public string? UserSid
    {
        get
        {
            // The SID is exposed only for LocalUser; every other role, including domain and
            // administrator roles, yields null.
            if (RoleType != AccessTokenRole.LocalUser)
            {
                return null;
            }

            return Sid;
        }
    }
}
