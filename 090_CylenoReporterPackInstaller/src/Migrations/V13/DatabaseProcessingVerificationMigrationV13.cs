/*
 * Maps the saved GroupBy option to column groupings for the job details table through
 * ReportLayoutMigrationHelper.PatchTableWithMultipleGrouping.
 */
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Threading.Tasks;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Shared.Infos.WebView.Layout;

namespace Cyleno.Reporter.PackInstaller.Migrations.V13;

public class DatabaseProcessingVerificationMigrationV13 : IReportLayoutMigration
{
	private const string GroupByParameterName = "GroupBy";
	private const string PatchTableName = "table_job_details";

	/// <summary>
	/// Every option groups by is_processed first. Option 0 uses only that column, while options 1
	/// and 2 add the server name or the platform name as a second level.
	/// </summary>
	private readonly ImmutableDictionary<int, string[]> _groupByMapping = new[]
	{
		new KeyValuePair<int, string[]>(0, [ "is_processed" ]),
		new KeyValuePair<int, string[]>(1, [ "is_processed", "bp_server_name" ]),
		new KeyValuePair<int, string[]>(2, [ "is_processed", "platform_name" ])
	}.ToImmutableDictionary();

	public Task Migrate(WebViewLayoutInfo layoutInfo, ReportMigrationModel reportMigrationModel, ReporterDbContext reporterContext)
	{
		ReportLayoutMigrationHelper.PatchTableWithMultipleGrouping(GroupByParameterName, PatchTableName, _groupByMapping, layoutInfo, reportMigrationModel.Parameters);
		return Task.CompletedTask;
	}
}
