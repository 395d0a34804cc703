/*
 * Pairs a report id with the restriction flags that apply to that report.
 */
using Cyleno.Reporter.Service.Utilities.Licensing.Dtos.Enums;

namespace Cyleno.Reporter.Service.Utilities.Licensing.Dtos;

public class ReportRestrictionInfo
{
    public int ReportId { get; set; }

    public ReportRestrictionFlags ReportRestrictionFlags { get; set; }
}
