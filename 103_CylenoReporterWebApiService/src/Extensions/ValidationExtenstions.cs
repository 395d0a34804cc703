/*
 * Runs an object's own Validate and groups the error messages by member name; it returns true when
 * there are no errors.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;

namespace Cyleno.Reporter.WebApiService.Extensions;

public static class ValidationExtenstions
{
    public static bool Validate(this IValidatableObject validatableObject, out Dictionary<string, IEnumerable<string>> errors)
    {
        // A result naming several members is listed under each of them; a result naming no member
        // is dropped.
        errors = validatableObject.Validate(new ValidationContext(validatableObject))
            .SelectMany(vr => vr.MemberNames.Select(mn => new { memberName = mn, errorMessage = vr.ErrorMessage }))
            .GroupBy(s => s.memberName)
            .ToDictionary(g => g.Key, g => g.Select(s => s.errorMessage));

        return !errors.Any();
    }
}
