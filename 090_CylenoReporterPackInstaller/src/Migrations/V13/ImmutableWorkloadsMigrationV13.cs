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

public class ImmutableWorkloadsMigrationV13 : IReportLayoutMigration
{
	private const string GroupByParameterName = "GroupBy";
	private const string PatchTableName = "details_table";

	/// <summary>
	/// Every option groups by status first. Options 1 to 4 add a second level of platform, job
	/// name, job type or repository name respectively.
	/// </summary>
	private readonly ImmutableDictionary<int, string[]> _groupByMapping = new[]
	{
		new KeyValuePair<int, string[]>(0, [ "status" ]),
		new KeyValuePair<int, string[]>(1, [ "status", "platform" ]),
		new KeyValuePair<int, string[]>(2, [ "status", "job_name" ]),
		new KeyValuePair<int, string[]>(3, [ "status", "job_type" ]),
		new KeyValuePair<int, string[]>(4, [ "status", "repository_name" ])
	}.ToImmutableDictionary();

	public Task Migrate(WebViewLayoutInfo layoutInfo, ReportMigrationModel reportMigrationModel, ReporterDbContext reporterContext)
	{
		ReportLayoutMigrationHelper.PatchTableWithMultipleGrouping(GroupByParameterName, PatchTableName, _groupByMapping, layoutInfo, reportMigrationModel.Parameters);
		return Task.CompletedTask;
	}
}
