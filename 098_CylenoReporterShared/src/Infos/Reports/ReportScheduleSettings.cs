/*
 * Schedule settings with an SSRS render format checked by EnumValidator; Default builds a fresh
 * instance set to Pdf and leaves inherited settings at their own defaults.
 */
namespace Cyleno.Reporter.Shared.Infos.Reports
{
    using Enums;
    using Schedules;
    using Validators;

    public class ReportScheduleSettings : BaseReportSettings
    {
        [EnumValidator]
        public ReportRenderFormats SsrsReportFormat { get; set; }

        public static ReportScheduleSettings Default()
        {
            return new ReportScheduleSettings
            {
                SsrsReportFormat = ReportRenderFormats.Pdf
            };
        }
    }
}
