/*
 * Shows or hides the backup_copy_job_details table according to the saved IncludeCopy checkbox.
 */
using System.Threading.Tasks;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Shared.Infos.WebView.Layout;

namespace Cyleno.Reporter.PackInstaller.Migrations.V13;

public class DatabaseLogProtectionHistoryMigrationV13 : IReportLayoutMigration
{
	private const string PatchTableName = "backup_copy_job_details";
	private const string ShowTableParameterName = "IncludeCopy";

	public Task Migrate(WebViewLayoutInfo layoutInfo, ReportMigrationModel reportMigrationModel, ReporterDbContext reporterContext)
	{
		// Passes the parameter name and table id to the shared checkbox helper.
		ReportLayoutMigrationHelper.PatchTableVisibilityByCheckbox(ShowTableParameterName, PatchTableName, layoutInfo, reportMigrationModel.Parameters);
		return Task.CompletedTask;
	}
}
