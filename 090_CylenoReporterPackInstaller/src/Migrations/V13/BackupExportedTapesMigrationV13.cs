/*
 * Applies a saved report's sort parameter to the details table of the migrated layout. Migrate
 * looks for a parameter named SortBy, ignoring case, and translates its display value into a
 * column id through the lookup table. If the details table has that column, the table's sorting is
 * set to that column in descending order. Unknown, null or unmatched values leave the layout
 * untouched.
 */
using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Linq;
using System.Threading.Tasks;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.ReportProcessing.Models.WebView.Template.Filters;
using Cyleno.Reporter.Shared.Infos.WebView.Layout;

namespace Cyleno.Reporter.PackInstaller.Migrations.V13;

public class BackupExportedTapesMigrationV13 : IReportLayoutMigration
{
	private const string SortByParameterName = "SortBy";
	private const string PatchTableName = "details_table";

	/// <summary>
	/// Keys are compared ignoring case, so "date of export" also resolves to date_of_export; values
	/// not listed here yield no sorting change.
	/// </summary>
	private readonly ImmutableDictionary<string, string> _sortByMapping = new[]
	{
		new KeyValuePair<string, string>("Date of export", "date_of_export"),
		new KeyValuePair<string, string>("Job name", "job_name")
	}.ToImmutableDictionary(kv => kv.Key, kv => kv.Value, StringComparer.OrdinalIgnoreCase);

	public Task Migrate(WebViewLayoutInfo layoutInfo, ReportMigrationModel reportMigrationModel, ReporterDbContext reporterContext)
	{
		foreach ((string parameterName, var parameterValue) in reportMigrationModel.Parameters)
		{
			if (string.Equals(parameterName, SortByParameterName, StringComparison.OrdinalIgnoreCase))
			{
				var sortByParameter = parameterValue;
				// SingleOrDefault throws if more than one table has this id, ignoring case; a
				// missing table just skips the step.
				var tableInfo = layoutInfo.Tables.SingleOrDefault(t => string.Equals(t.Id, PatchTableName, StringComparison.OrdinalIgnoreCase));
				if (tableInfo != null)
				{
					var sortByValue = sortByParameter.Value;
					// A null value and an unknown value both collapse to the empty string, which
					// the check below treats as no match.
					string sortByProperty = sortByValue != null ? _sortByMapping.GetValueOrDefault(sortByValue, string.Empty) : string.Empty;
					if (!string.IsNullOrEmpty(sortByProperty))
					{
						var sortableColumn = tableInfo.Columns.FirstOrDefault(c => string.Equals(c.Id, sortByProperty, StringComparison.OrdinalIgnoreCase));
						if (sortableColumn != null)
						{
							// Uses the column's own Id rather than the mapped string, so the sort
							// keeps the column's exact casing from the layout.
							tableInfo.Sorting = ReportLayoutMigrationHelper.MakeSortBy(sortableColumn.Id, SortingDirection.Desc);
						}
					}
				}
			}
		}

		return Task.CompletedTask;
	}
}
