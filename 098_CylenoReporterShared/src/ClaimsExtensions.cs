/*
 * Null-tolerant extension methods read role, user id, name and SID claims from a ClaimsPrincipal.
 * GetInfo combines the name, every role claim value and the user id into one descriptive string.
 */
using System.Linq;
using System.Security.Claims;
using MelneRio.Enums;

namespace Cyleno.Reporter.Shared;

public static class ClaimsExtensions
{
    public static bool IsInRole(
        this ClaimsPrincipal? user,
        params AccessTokenRole[] roles)
    {
        // A null user or an empty role list yields false. Each enum value is matched by its
        // ToString name.
        return user != null && roles.Any(r => user.IsInRole(r.ToString()));
    }


    public static int? TryGetUserId(this ClaimsPrincipal? user)
    {
        return user?.Identity?.TryGetInt(
            "UserId"
        );
    }

    public static string GetName(this ClaimsPrincipal? user)
    {
        // Identities are checked in order. The first name accepted by NotEmpty wins, and "N/A" is
        // returned when none is or the user is null.
        return user?.Identities
                   .Select(i => i.Name)
                   .FirstOrDefault(i => i.NotEmpty())
               ?? "N/A";
    }


    public static string? TryGetSid(this ClaimsPrincipal? user)
    {
        return user?.Identities
            .Select(i => i.TryGetString(
                "http://schemas.xmlsoap.org/ws/2005/05/identity/claims/sid"
            ))
            .FirstOrDefault(i => i.NotEmpty());
    }

    public static string GetInfo(this ClaimsPrincipal? user)
    {
        if (user == null)
        {
            return string.Empty;
        }

        var roles = user.Identities.SelectMany(i => i.FindAll(i.RoleClaimType))
            .Select(c => c.Value);
        // For example, "alice Admin,User Id:42", or "alice  Id:N/A" when there are no roles and no
        // id.
        return user.GetName() + " " + string.Join(",", roles) + " Id:" + (user.TryGetUserId()?.ToString() ?? "N/A");
    }
}
