/*
 * Holds a user record: numeric UserId, Sid, name, domain, display name and email, a boolean Role
 * flag and an optional UserRoleType.
 */
using MelneRio.Enums;

namespace Cyleno.Reporter.Shared.Infos
{
    public class UserInfo
    {
        public int UserId { get; set; }
        public string Sid { get; set; }
        public string Name { get; set; }
        public string Domain { get; set; }
        public string DisplayName { get; set; }
        public string Email { get; set; }
        public bool Role { get; set; }
        public AccessTokenRole? UserRoleType { get; set; }
    }
}
