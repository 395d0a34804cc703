/*
 * Maps the saved GroupBy option to column groupings for the details table through
 * ReportLayoutMigrationHelper.PatchTableWithMultipleGrouping.
 */
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Threading.Tasks;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Shared.Infos.WebView.Layout;

namespace Cyleno.Reporter.PackInstaller.Migrations.V13;

public class ProtectedCloudInstancesMigrationV13 : IReportLayoutMigration
{
	private const string GroupByParameterName = "GroupBy";
	private const string PatchTableName = "table_details";

	/// <summary>
	/// Every option groups first by is_protected and then by platform_name. Options 1 and 2 add
	/// region or instance_type as a third level.
	/// </summary>
	private readonly ImmutableDictionary<int, string[]> _groupByMapping = new[]
	{
		new KeyValuePair<int, string[]>(0, [ "is_protected", "platform_name" ]),
		new KeyValuePair<int, string[]>(1, [ "is_protected", "platform_name", "region" ]),
		new KeyValuePair<int, string[]>(2, [ "is_protected", "platform_name", "instance_type" ])
	}.ToImmutableDictionary();

	public Task Migrate(WebViewLayoutInfo layoutInfo, ReportMigrationModel reportMigrationModel, ReporterDbContext reporterContext)
	{
		ReportLayoutMigrationHelper.PatchTableWithMultipleGrouping(GroupByParameterName, PatchTableName, _groupByMapping, layoutInfo, reportMigrationModel.Parameters);
		return Task.CompletedTask;
	}
}
