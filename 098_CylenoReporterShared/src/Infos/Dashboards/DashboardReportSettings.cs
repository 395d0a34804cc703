using System.ComponentModel.DataAnnotations;
using Cyleno.Reporter.Shared.Infos.Schedules;

namespace Cyleno.Reporter.Shared.Infos.Dashboards
{
	/// <summary>
	/// Информация об обновлении расписания дашборда
	/// </summary>
	public class DashboardReportSettings : BaseReportSettings
	{
		/// <summary>
		/// Включить прикрепление дашборда в письмо
		/// </summary>
		public bool? AttachDashboard { get; set; }
	}
}
