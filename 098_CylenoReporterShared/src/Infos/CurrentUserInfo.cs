/*
 * Holds the current user's numeric id, username and access token role.
 */
using MelneRio.Enums;

namespace Cyleno.Reporter.Shared.Infos
{
    public class CurrentUserInfo
    {
        public int UserId { get; set; }

        public string Username { get; set; }

        public AccessTokenRole Role { get; set; }
    }
}
