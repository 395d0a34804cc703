using System;

namespace Cyleno.Reporter.Service.Utilities.Licensing.Dtos.Enums;

/// <summary>
/// Why the licence restricts a report (ReportRestrictionInfo); flags, as RestrictionTypeExtensions tests them one by one.
/// </summary>
[Flags]
public enum ReportRestrictionFlags
{
    None = 0,
    IncompatibleLicense = 1,
    CommunityCreationLimitReached = 2,
    IncompatibleInfrastructure = 4,
    IncompatibleObjectType = 8
}
