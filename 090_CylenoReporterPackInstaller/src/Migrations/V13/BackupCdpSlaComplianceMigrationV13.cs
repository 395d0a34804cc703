/*
 * Rewrites a saved CDP SLA compliance report's layout from its GroupBy parameter. The parsed
 * grouping is mapped to a list of column ids and applied to both detail tables. A
 * ShowBusinessViewGroups parameter is then stored, set to True only when grouping is by business
 * view group. Only the first GroupBy parameter is handled, because the method returns from inside
 * the loop. A report without a GroupBy parameter is left unchanged.
 */
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Shared.Infos.WebView.Layout;

namespace Cyleno.Reporter.PackInstaller.Migrations.V13;

public class BackupCdpSlaComplianceMigrationV13 : IReportLayoutMigration
{
    private const string ShowBusinessViewGroupParameterName = "ShowBusinessViewGroups";
    private const string GroupByParameterName = "GroupBy";

    private const string PatchTableName1 = "table_details";
    private const string PatchTableName2 = "table_details_2";

    /// <summary>
    /// Member order matters because Enum.TryParse also accepts numeric strings, so a stored "2"
    /// becomes ByBvGroup; a number outside 0–3 still parses and then reaches the throwing arm of
    /// MakeGroupByLayoutValue.
    /// </summary>
    private enum CdpSlaComplianceGroupBy
    {
        NoGroup,
        ByPolicy,
        ByBvGroup,
        ByLocation
    }

    public Task Migrate(
        WebViewLayoutInfo layoutInfo,
        ReportMigrationModel reportMigrationModel,
        ReporterDbContext reporterContext
    )
    {
        foreach ((string parameterName, ParameterValueModel parameterValue) in reportMigrationModel.Parameters)
        {
            if (!string.Equals(parameterName, GroupByParameterName, StringComparison.OrdinalIgnoreCase))
            {
                continue;
            }

            // Names are matched case-sensitively here, and an unrecognized value falls back to
            // NoGroup, which maps to a null column list.
            var groupBy = Enum.TryParse<CdpSlaComplianceGroupBy>(parameterValue.Value, out var value)
                ? value
                : CdpSlaComplianceGroupBy.NoGroup;

            // SingleOrDefault throws if more than one table has this id under case-insensitive
            // comparison, while a missing table is simply skipped.
            WebViewTableLayoutInfo? table = layoutInfo.Tables.SingleOrDefault(p =>
                string.Equals(p.Id, PatchTableName1, StringComparison.OrdinalIgnoreCase));
            if (table is not null)
            {
                table.GroupBy = ReportLayoutMigrationHelper.MakeGroupBy(MakeGroupByLayoutValue(groupBy));
            }

            // The second table gets the same grouping as the first.
            WebViewTableLayoutInfo? tableExportCsv = layoutInfo.Tables.SingleOrDefault(p =>
                string.Equals(p.Id, PatchTableName2, StringComparison.OrdinalIgnoreCase));
            if (tableExportCsv is not null)
            {
                tableExportCsv.GroupBy = ReportLayoutMigrationHelper.MakeGroupBy(MakeGroupByLayoutValue(groupBy));
            }

            // we added a special new column ShowBusinessViewGroups. It is used for conditional "Excel" export for columns
            // Now, to preserve the original report layout, we need to set it to False if the old parameter was anything other than ByBvGroup
            string showBusinessViewGroupParameterNewValue = groupBy == CdpSlaComplianceGroupBy.ByBvGroup
                ? bool.TrueString
                : bool.FalseString;
            // Returning here ends the loop after the first GroupBy parameter and hands back the
            // helper's task.
            return ReportLayoutMigrationHelper.SetParameterValue(
                reportMigrationModel.ReportId,
                layoutInfo.ReportTemplateId,
                ShowBusinessViewGroupParameterName,
                showBusinessViewGroupParameterNewValue,
                reporterContext);
        }

        return Task.CompletedTask;
    }

    /// <summary>
    /// Each grouping maps to one layout column id; for example, ByLocation becomes
    /// vm_original_host, and NoGroup yields null rather than an empty array.
    /// </summary>
    private static string[]? MakeGroupByLayoutValue(CdpSlaComplianceGroupBy value) =>
        value switch
        {
            CdpSlaComplianceGroupBy.NoGroup => null,
            CdpSlaComplianceGroupBy.ByPolicy => ["policy_name"],
            CdpSlaComplianceGroupBy.ByBvGroup => ["bv_group"],
            CdpSlaComplianceGroupBy.ByLocation => ["vm_original_host"],
            _ => throw new ArgumentOutOfRangeException(nameof(value), value, "Unknown GroupBy value.")
        };
}
