/*
 * Shows or hides the org_details table according to the saved ShowOrganizations checkbox.
 */
using System.Threading.Tasks;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Shared.Infos.WebView.Layout;

namespace Cyleno.Reporter.PackInstaller.Migrations.V13;

public class BackupSlaComplianceM365MigrationV13 : IReportLayoutMigration
{
	private const string ShowTableParameterName = "ShowOrganizations";
	private const string PatchTableName = "org_details";

	public Task Migrate(WebViewLayoutInfo layoutInfo, ReportMigrationModel reportMigrationModel, ReporterDbContext reporterContext)
	{
		// Passes the parameter name and table id to the shared checkbox helper.
		ReportLayoutMigrationHelper.PatchTableVisibilityByCheckbox(ShowTableParameterName, PatchTableName, layoutInfo, reportMigrationModel.Parameters);
		return Task.CompletedTask;
	}
}
