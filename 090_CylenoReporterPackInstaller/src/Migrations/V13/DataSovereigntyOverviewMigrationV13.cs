/*
 * Carries two saved parameters, ShowVI and GroupBy, into the infrastructure objects table. It
 * first collects both parameters, then decides visibility, then decides grouping. If the object
 * list is shown and the GroupBy value is known, the table is grouped by the mapped columns.
 * Otherwise the existing grouping stays, and the table's Hidden flag always mirrors the visibility
 * decision.
 */
using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Linq;
using System.Threading.Tasks;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Shared.Infos.WebView.Layout;

namespace Cyleno.Reporter.PackInstaller.Migrations.V13;

public class DataSovereigntyOverviewMigrationV13 : IReportLayoutMigration
{
	private const string ShowBackupViObjectParameterName = "ShowVI";
	private const string ViObjectGroupBy = "GroupBy";
	private const string PatchTableName = "table_backup_infrastructure_objects";

	/// <summary>
	/// Keys are compared ignoring case, so "backup server" matches; both options end with obj_type
	/// as the second grouping level.
	/// </summary>
	private readonly ImmutableDictionary<string, string[]> _groupByMapping = new[]
   {
		new KeyValuePair<string, string[]>("Location", [ "vm_location", "obj_type" ]),
		new KeyValuePair<string, string[]>("Backup Server", [ "bs_name", "obj_type" ]),	   
	}.ToImmutableDictionary(StringComparer.OrdinalIgnoreCase);

	public Task Migrate(WebViewLayoutInfo layoutInfo, ReportMigrationModel reportMigrationModel, ReporterDbContext reporterContext)
	{
		// Both values are gathered before any change is made, so their order in the parameter list
		// does not matter; if a name repeats, the last occurrence wins.
		ParameterValueModel? showBackupViObjectsParameterValue = null;
		ParameterValueModel? viObjectGroupByParameterValue = null;
		foreach ((string parameterName, var parameterValue) in reportMigrationModel.Parameters)
		{
			if (string.Equals(parameterName, ShowBackupViObjectParameterName, StringComparison.OrdinalIgnoreCase))
			{
				showBackupViObjectsParameterValue = parameterValue;
			}
			if (string.Equals(parameterName, ViObjectGroupBy, StringComparison.OrdinalIgnoreCase))
			{
				viObjectGroupByParameterValue = parameterValue;
			}
		}

		// Defaults to showing when ShowVI is absent or not a valid boolean; bool.TryParse accepts
		// "true" or "False" in any casing.
		bool showBackupViObjects = true;
		if (showBackupViObjectsParameterValue != null &&
			bool.TryParse(showBackupViObjectsParameterValue.Value, out bool parsedShowBackupViObjects))
		{
			showBackupViObjects = parsedShowBackupViObjects;
		}

		var tableInfo = layoutInfo.Tables.SingleOrDefault(t => string.Equals(t.Id, PatchTableName, StringComparison.OrdinalIgnoreCase));
		if (tableInfo != null)
		{
			var viObjectGroupBy = viObjectGroupByParameterValue?.Value ?? string.Empty;
			// Example: ShowVI absent and GroupBy "Location" gives vm_location then obj_type.
			// ShowVI "false" keeps the current GroupBy whatever option was chosen.
			var groupByValue = showBackupViObjects && _groupByMapping.TryGetValue(viObjectGroupBy, out var groupByColumns)
				? ReportLayoutMigrationHelper.MakeGroupBy(groupByColumns)
				: tableInfo.GroupBy;
			tableInfo.GroupBy = groupByValue;
			// Runs whenever the table exists, even when grouping was left as it was.
			tableInfo.Hidden = !showBackupViObjects;
		}

		return Task.CompletedTask;
	}
}
