using System;

namespace Cyleno.Reporter.Service.Utilities.Licensing.Dtos.Enums;

/// <summary>
/// Why the licence restricts a template (TemplateRestrictionInfo); flags, as RestrictionTypeExtensions tests them one by one.
/// </summary>
[Flags]
public enum TemplateRestrictionFlags
{
    None = 0,
    IncompatibleLicense = 1,
    IncompatibleInfrastructure = 2,
    IncompatibleObjectType = 4
}
