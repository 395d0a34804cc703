/*
 * Maps a saved GroupBy option onto column groupings for the change details table by passing the
 * parameter name, the table id and the option-to-columns lookup to
 * ReportLayoutMigrationHelper.PatchTableWithMultipleGrouping.
 */
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Threading.Tasks;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Shared.Infos.WebView.Layout;

namespace Cyleno.Reporter.PackInstaller.Migrations.V13;

public class BackupInfrastructureAuditMigrationV13 : IReportLayoutMigration
{
	private const string GroupByParameterName = "GroupBy";
	private const string PatchTableName = "table_change_details";

	/// <summary>
	/// Option 1 groups by three columns, option 2 by one; option 3 maps to an empty column list, so
	/// the helper receives no columns for it.
	/// </summary>
	private readonly ImmutableDictionary<int, string[]> _groupByMapping = new[]
	{
		new KeyValuePair<int, string[]>(1, new[] { "backup_server", "type_name", "object_name" }),
		new KeyValuePair<int, string[]>(2, new[] { "event_initiator" }),
		new KeyValuePair<int, string[]>(3, []),
	}.ToImmutableDictionary();

	public Task Migrate(WebViewLayoutInfo layoutInfo, ReportMigrationModel reportMigrationModel, ReporterDbContext reporterContext)
	{
		ReportLayoutMigrationHelper.PatchTableWithMultipleGrouping(GroupByParameterName, PatchTableName, _groupByMapping, layoutInfo, reportMigrationModel.Parameters);
		return Task.CompletedTask;
	}
}
