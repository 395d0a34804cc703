/*
 * Moves the saved GroupBy choice into the details table's grouping. The value is trimmed and
 * parsed as an integer. The number is then looked up in a map from numbers to one column name.
 * When both the table and the entry exist, grouping is set to that single column.
 */
using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Linq;
using System.Threading.Tasks;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Shared.Infos.WebView.Layout;

namespace Cyleno.Reporter.PackInstaller.Migrations.V13;

public class OrphanedVmsMigrationV13 : IReportLayoutMigration
{
	private const string GroupByParameterName = "GroupBy";
	private const string PatchTableName = "details_table";

	/// <summary>
	/// Options 1 and 2 both group by bak_type; 0 or any other number leaves the existing grouping
	/// untouched.
	/// </summary>
	private readonly ImmutableDictionary<int, string> _groupByMapping = new[]
	{
		new KeyValuePair<int, string>(1, "bak_type"),
		new KeyValuePair<int, string>(2, "bak_type")
	}.ToImmutableDictionary();

	public Task Migrate(WebViewLayoutInfo layoutInfo, ReportMigrationModel reportMigrationModel, ReporterDbContext reporterContext)
	{
		foreach ((string parameterName, var parameterValue) in reportMigrationModel.Parameters)
		{
			if (string.Equals(parameterName, GroupByParameterName, StringComparison.OrdinalIgnoreCase))
			{
				// Values that are not integers are skipped silently instead of failing the
				// migration.
				if (int.TryParse(parameterValue.Value?.Trim() ?? string.Empty, out int selectedGroupByValue))
				{
					var tableInfo = layoutInfo.Tables.SingleOrDefault(p => string.Equals(p.Id, PatchTableName, StringComparison.OrdinalIgnoreCase));
					if (tableInfo != null && _groupByMapping.TryGetValue(selectedGroupByValue, out string columnName))
					{
						// The column name is wrapped in a one-element collection because
						// MakeGroupBy takes a list of columns.
						tableInfo.GroupBy = ReportLayoutMigrationHelper.MakeGroupBy([columnName]);
					}
				}
			}
		}

		return Task.CompletedTask;
	}
}
