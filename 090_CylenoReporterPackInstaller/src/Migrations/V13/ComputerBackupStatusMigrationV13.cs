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

public class ComputerBackupStatusMigrationV13 : IReportLayoutMigration
{
	private const string GroupByParameterName = "GroupBy";
	private const string PatchTableName = "table_details";

	/// <summary>
	/// Both options keep machine_name as the second level and differ only in the first: 0 uses
	/// job_name, 1 uses server_type.
	/// </summary>
	private readonly ImmutableDictionary<int, string[]> _groupByMapping = new[]
	{
		new KeyValuePair<int, string[]>(0, [ "job_name", "machine_name" ]),
		new KeyValuePair<int, string[]>(1, [ "server_type", "machine_name" ])
	}.ToImmutableDictionary();

	public Task Migrate(WebViewLayoutInfo layoutInfo, ReportMigrationModel reportMigrationModel, ReporterDbContext reporterContext)
	{
		ReportLayoutMigrationHelper.PatchTableWithMultipleGrouping(GroupByParameterName, PatchTableName, _groupByMapping, layoutInfo, reportMigrationModel.Parameters);
		return Task.CompletedTask;
	}
}
