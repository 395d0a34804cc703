/*
 * Pairs a dashboard id with the restriction flags that apply to that dashboard.
 */
using Cyleno.Reporter.Service.Utilities.Licensing.Dtos.Enums;

namespace Cyleno.Reporter.Service.Utilities.Licensing.Dtos;

public class DashboardRestrictionInfo
{
    public int DashboardId { get; set; }

    public DashboardRestrictionFlags DashboardRestrictionFlags { get; set; }
}
