/*
 * Moves the saved GroupBy choice, a text key, into the details table's grouping. The value is
 * trimmed and looked up in a map from keys to column lists. When the details table exists and the
 * key is known, its grouping is replaced by the mapped columns.
 */
using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Linq;
using System.Threading.Tasks;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Shared.Infos.WebView.Layout;

namespace Cyleno.Reporter.PackInstaller.Migrations.V13;

public class DelegatedRestorePermissionOverviewMigrationV13 : IReportLayoutMigration
{
	private const string GroupByParameterName = "GroupBy";
	private const string PatchTableName = "table_details";

	/// <summary>
	/// No comparer is passed, so keys match by exact case: "user" is recognised but "User" is not
	/// and leaves the grouping unchanged.
	/// </summary>
	private readonly ImmutableDictionary<string, string[]> _groupByMapping = new[]
   {
		new KeyValuePair<string, string[]>("user", [ "enterprise_manager", "account" ]),
		new KeyValuePair<string, string[]>("object", [ "enterprise_manager", "location" ]),
	}.ToImmutableDictionary();

	public Task Migrate(WebViewLayoutInfo layoutInfo, ReportMigrationModel reportMigrationModel, ReporterDbContext reporterContext)
	{
		foreach ((string parameterName, var parameterValue) in reportMigrationModel.Parameters)
		{
			if (string.Equals(parameterName, GroupByParameterName, StringComparison.OrdinalIgnoreCase))
			{
				// A null value becomes the empty string, which has no mapping entry and so changes
				// nothing.
				var selectedGroupByValue = (parameterValue.Value?.Trim() ?? string.Empty);
				var tableInfo = layoutInfo.Tables.SingleOrDefault(p => string.Equals(p.Id, PatchTableName, StringComparison.OrdinalIgnoreCase));
				// SingleOrDefault throws if several tables share the id, ignoring case; a missing
				// table simply skips the change.
				if (tableInfo != null && _groupByMapping.TryGetValue(selectedGroupByValue, out string[]? columnNames))
				{
					tableInfo.GroupBy = ReportLayoutMigrationHelper.MakeGroupBy(columnNames);
				}
			}
		}

		return Task.CompletedTask;
	}
}
