/*
 * Builds a UserIdentity from an identity's claims, with the name defaulting to "n/a" and the role
 * to User. Only a ClaimsIdentity adds claims: each recognized claim type is matched with EqualsInv
 * and its value parsed, and a value that fails to parse is skipped, so the default or earlier
 * value stays. When a claim type repeats, the last usable value wins.
 */
using System.Security.Claims;
using System.Security.Principal;

using MelneRio.Enums;
using Cyleno.Reporter.Shared;
using Cyleno.Reporter.Shared.Infos;

namespace Cyleno.Reporter.WebApiService.Extensions;

public static class IdentityExtensions
{
    public static UserIdentity ToUserIdentity(this IIdentity identity)
    {
        var result = new UserIdentity
        {
            Name = identity?.Name?.EmptyToNull() ?? "n/a",
            Role = AccessTokenRole.User
        };

        if (identity is ClaimsIdentity claimsIdentity)
        {
            foreach (var claim in claimsIdentity.Claims)
            {
                if (claim is not null)
                {
                    if (claim.Type.EqualsInv("http://schemas.xmlsoap.org/ws/2005/05/identity/claims/sid") &&
                        claim.Value.NotEmpty())
                    {
                        result.Sid = claim.Value;
                    }
                    else if (claim.Type.EqualsInv("UserId") && int.TryParse(claim.Value, out var userId))
                    {
                        result.UserId = userId;
                    }
                    else if (claim.Type.EqualsInv("http://schemas.microsoft.com/ws/2008/06/identity/claims/role") &&
                        Enum.TryParse(claim.Value, out AccessTokenRole role))
                    {
                        result.Role = role;
                    }
                    else if (claim.Type.EqualsInv("Flags") && Enum.TryParse(claim.Value, out AccessTokenFlags flags))
                    {
                        result.TokenFlags = flags;
                    }
                    else if (claim.Type.EqualsInv("CrAppId") && Guid.TryParse(claim.Value, out var crAppId))
                    {
                        result.ExtAppUid = crAppId;
                    }
                }
            }
        }

        return result;
    }
}
