/*
 * Reduces template, report and dashboard flag sets to a single shared restriction type. Because
 * several flags can be set together, each converter tests them in a fixed priority order and
 * returns the first match. It falls back to Unknown when none of the checked flags is present.
 */
using Cyleno.Reporter.Service.Utilities.Licensing.Dtos.Enums;
using RestrictionType = Cyleno.Reporter.Shared.Enums.RestrictionType;

namespace Cyleno.Reporter.Service.Utilities.Licensing.Extensions;

public static class RestrictionTypeExtensions
{
    public static RestrictionType ConvertToRestrictionType(this TemplateRestrictionFlags restrictionFlags)
    {
        // Priority is license first, then infrastructure, then object type. For example,
        // IncompatibleInfrastructure combined with IncompatibleObjectType gives
        // IncompatibleInfrastructure.
        return restrictionFlags.HasFlag(TemplateRestrictionFlags.IncompatibleLicense)
               ? RestrictionType.IncompatibleLicense
               : restrictionFlags.HasFlag(TemplateRestrictionFlags.IncompatibleInfrastructure)
                   ? RestrictionType.IncompatibleInfrastructure
                   : restrictionFlags.HasFlag(TemplateRestrictionFlags.IncompatibleObjectType)
                       ? RestrictionType.IncompatibleObjectType
                       : RestrictionType.Unknown;
    }

    public static RestrictionType ConvertToRestrictionType(this ReportRestrictionFlags restrictionFlags)
    {
        // Reports insert the community creation limit between license and infrastructure. With
        // both IncompatibleLicense and CommunityCreationLimitReached set, the result is
        // IncompatibleLicense.
        return restrictionFlags.HasFlag(ReportRestrictionFlags.IncompatibleLicense)
               ? RestrictionType.IncompatibleLicense
               : restrictionFlags.HasFlag(ReportRestrictionFlags.CommunityCreationLimitReached)
                   ? RestrictionType.CommunityLimitReached
                   : restrictionFlags.HasFlag(ReportRestrictionFlags.IncompatibleInfrastructure)
                       ? RestrictionType.IncompatibleInfrastructure
                       : restrictionFlags.HasFlag(ReportRestrictionFlags.IncompatibleObjectType)
                           ? RestrictionType.IncompatibleObjectType
                           : RestrictionType.Unknown;
    }

    public static RestrictionType ConvertToRestrictionType(this DashboardRestrictionFlags restrictionFlags)
    {
        // Dashboards check only the license flag and the community limit. Flags without either of
        // these map to Unknown.
        return restrictionFlags.HasFlag(DashboardRestrictionFlags.IncompatibleLicense)
               ? RestrictionType.IncompatibleLicense
               : restrictionFlags.HasFlag(DashboardRestrictionFlags.CommunityCreationLimitReached)
                   ? RestrictionType.CommunityLimitReached
                   : RestrictionType.Unknown;
    }
}
