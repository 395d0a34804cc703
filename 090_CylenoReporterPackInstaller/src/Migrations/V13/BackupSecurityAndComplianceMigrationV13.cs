/*
 * Moves the saved GroupDetailsBy choice into the details table's grouping. The parameter value is
 * trimmed and parsed as an integer. The number is then looked up in a map from numbers to single
 * column names. When both the table and the mapping entry exist, grouping is set to that one
 * column.
 */
using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Linq;
using System.Threading.Tasks;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Shared.Infos.WebView.Layout;

namespace Cyleno.Reporter.PackInstaller.Migrations.V13;

public class BackupSecurityAndComplianceMigrationV13 : IReportLayoutMigration
{
	private const string GroupByParameterName = "GroupDetailsBy";
	private const string PatchTableName = "table_details";

	/// <summary>
	/// Only 0 and 1 are recognised; any other number leaves the existing grouping untouched.
	/// </summary>
	private readonly ImmutableDictionary<int, string> _groupByMapping = new[]
   {
		new KeyValuePair<int, string>(0, "server_name"),
		new KeyValuePair<int, string>(1, "bp_name"),
	}.ToImmutableDictionary();

	public Task Migrate(WebViewLayoutInfo layoutInfo, ReportMigrationModel reportMigrationModel, ReporterDbContext reporterContext)
	{
		foreach ((string parameterName, var parameterValue) in reportMigrationModel.Parameters)
		{
			if (string.Equals(parameterName, GroupByParameterName, StringComparison.OrdinalIgnoreCase))
			{
				// Null, empty or non-numeric values such as "abc" fail to parse and are skipped
				// without raising an error.
				if (int.TryParse(parameterValue.Value?.Trim() ?? string.Empty, out int selectedGroupByValue))
				{
					var tableInfo = layoutInfo.Tables.SingleOrDefault(p => string.Equals(p.Id, PatchTableName, StringComparison.OrdinalIgnoreCase));
					if (tableInfo != null && _groupByMapping.TryGetValue(selectedGroupByValue, out string columnName))
					{
						// The single column is wrapped in a one-element collection because
						// MakeGroupBy takes a list of columns.
						tableInfo.GroupBy = ReportLayoutMigrationHelper.MakeGroupBy([columnName]);
					}
				}
			}
		}

		return Task.CompletedTask;
	}
}
