/*
 * Converts a GFS backup files report's numeric SortBy parameter into a descending sort on table4.
 * Each SortBy value is looked up in a fixed index-to-column map, and the matching column is found
 * in the table before the table's Sorting is replaced. When no table, mapping or column matches,
 * the layout is left unchanged. The loop does not stop at the first match, so a later valid SortBy
 * overrides an earlier one.
 */
using System.Collections.Immutable;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.ReportProcessing.Models.WebView.Template.Filters;
using Cyleno.Reporter.Shared.Infos.WebView.Layout;

namespace Cyleno.Reporter.PackInstaller.Migrations.V13;

public class BackupCopyJobGfsBackupFilesV13 : IReportLayoutMigration
{
    private const string SortByParameterName = "SortBy";
    private const string PatchTableName = "table4";

    /// <summary>
    /// The keys are the stored SortBy numbers; for example, "3" sorts by size.
    /// </summary>
    private readonly ImmutableDictionary<int, string> _sortByMapping = ImmutableDictionary.CreateRange(new[]
    {
        KeyValuePair.Create(0, "creation_date"),
        KeyValuePair.Create(1, "removal_date"),
        KeyValuePair.Create(2, "retention_type"),
        KeyValuePair.Create(3, "size")
    });

    public Task Migrate(
        WebViewLayoutInfo layoutInfo,
        ReportMigrationModel reportMigrationModel,
        ReporterDbContext reporterContext
    )
    {
        foreach ((string parameterName, ParameterValueModel parameterValue) in reportMigrationModel.Parameters)
        {
            if (!string.Equals(parameterName, SortByParameterName, StringComparison.OrdinalIgnoreCase))
            {
                continue;
            }

            WebViewTableLayoutInfo? table = layoutInfo.Tables.SingleOrDefault(t =>
                string.Equals(t.Id, PatchTableName, StringComparison.OrdinalIgnoreCase));

            if (table is null)
            {
                continue;
            }

            // A non-numeric value becomes 0 and sorts by creation_date, while a number outside 0–3
            // finds no mapping and is skipped.
            var parsedValue = int.TryParse(parameterValue.Value, out int value) ? value : 0;

            var sortByProperty = _sortByMapping.GetValueOrDefault(parsedValue, string.Empty);

            if (string.IsNullOrEmpty(sortByProperty))
            {
                continue;
            }

            WebViewTableColumnInfo? sortingColumn = table.Columns.FirstOrDefault(c =>
                string.Equals(c.Id, sortByProperty, StringComparison.OrdinalIgnoreCase));

            if (sortingColumn is null)
            {
                continue;
            }

            table.Sorting =
                ReportLayoutMigrationHelper.MakeSortBy(sortingColumn.Id, SortingDirection.Descending);
        }

        return Task.CompletedTask;
    }
}
