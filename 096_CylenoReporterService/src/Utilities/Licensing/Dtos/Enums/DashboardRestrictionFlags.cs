using System;

namespace Cyleno.Reporter.Service.Utilities.Licensing.Dtos.Enums;

/// <summary>
/// Why the licence restricts a dashboard (DashboardRestrictionInfo); flags, as RestrictionTypeExtensions tests them one by one.
/// </summary>
[Flags]
public enum DashboardRestrictionFlags
{
    None = 0,
    IncompatibleLicense = 1,
    CommunityCreationLimitReached = 2
}
