/*
 * Decides whether an extension module or item may be used under a given license, and queries the
 * database only when the license is Free.
 */
using Microsoft.EntityFrameworkCore;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Entities.Reporter.Extensions;
using Cyleno.Reporter.Shared.Enums;

namespace Cyleno.Reporter.Permissions;

public static class RestrictionsChecker
{
    public static async Task<bool> ExtensionModuleAvailable(ReporterDbContext context, int extensionModuleId, LicenseType licenseType)
    {
        // Because && binds tighter than ||, Community returns true without a query, Free needs a
        // non-deleted module flagged FreeVersion, and any other license returns false.
        return licenseType == LicenseType.Community
               || licenseType == LicenseType.Free
               && await context.ExtensionModules.AnyAsync(e => e.Id == extensionModuleId && e.Deleted == null && e.FreeVersion == true);
    }

    /// <summary>
    /// Same rule as for modules, applied to extension items.
    /// </summary>
    public static async Task<bool> ExtensionItemAvailable(ReporterDbContext context, int extensionItemId, LicenseType licenseType)
    {
        return licenseType == LicenseType.Community
               || licenseType == LicenseType.Free
               && await context.ExtensionItems.AnyAsync(e => e.Id == extensionItemId && e.Deleted == null && e.FreeVersion == true);
    }
}
