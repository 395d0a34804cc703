using Cyleno.Reporter.Service.Utilities.Licensing.Dtos.Enums;
using RestrictionType = Cyleno.Reporter.Shared.Enums.RestrictionType;

namespace Cyleno.Reporter.Service.Utilities.Licensing.Extensions;

public static class RestrictionTypeExtensions
{
    /// <summary>
    /// Flags are checked in a fixed priority: licence, then infrastructure, then object type. Only
    /// the first match is reported, and no flag set gives Unknown.
    /// </summary>
    public static RestrictionType ConvertToRestrictionType(this TemplateRestrictionFlags restrictionFlags)
    {
        return restrictionFlags.HasFlag(TemplateRestrictionFlags.IncompatibleLicense)
               ? RestrictionType.LicenseEdition
               : restrictionFlags.HasFlag(TemplateRestrictionFlags.IncompatibleInfrastructure)
                   ? RestrictionType.DataSource
                   : restrictionFlags.HasFlag(TemplateRestrictionFlags.IncompatibleObjectType)
                       ? RestrictionType.SubRoles
                       : RestrictionType.Unknown;
    }

    /// <summary>
    /// The creation-limit flag outranks infrastructure and object type, so a report with both limit
    /// and data source flags reports ItemsCountRestriction.
    /// </summary>
    public static RestrictionType ConvertToRestrictionType(this ReportRestrictionFlags restrictionFlags)
    {
        return restrictionFlags.HasFlag(ReportRestrictionFlags.IncompatibleLicense)
               ? RestrictionType.LicenseEdition
               : restrictionFlags.HasFlag(ReportRestrictionFlags.CommunityCreationLimitReached)
                   ? RestrictionType.ItemsCountRestriction
                   : restrictionFlags.HasFlag(ReportRestrictionFlags.IncompatibleInfrastructure)
                       ? RestrictionType.DataSource
                       : restrictionFlags.HasFlag(ReportRestrictionFlags.IncompatibleObjectType)
                           ? RestrictionType.SubRoles
                           : RestrictionType.Unknown;
    }

    /// <summary>
    /// Dashboards only map licence and creation-limit flags; any other flag yields Unknown.
    /// </summary>
    public static RestrictionType ConvertToRestrictionType(this DashboardRestrictionFlags restrictionFlags)
    {
        return restrictionFlags.HasFlag(DashboardRestrictionFlags.IncompatibleLicense)
               ? RestrictionType.LicenseEdition
               : restrictionFlags.HasFlag(DashboardRestrictionFlags.CommunityCreationLimitReached)
                   ? RestrictionType.ItemsCountRestriction
                   : RestrictionType.Unknown;
    }
}
