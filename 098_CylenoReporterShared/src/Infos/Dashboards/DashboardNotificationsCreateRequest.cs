using System.ComponentModel.DataAnnotations;

namespace Cyleno.Reporter.Shared.Infos.Dashboards
{
	/// <summary>
	/// Запрос на отправку уведомлений при обновлении раасписания дашборда
	/// </summary>
	public class DashboardNotificationsCreateRequest
	{
		/// <summary>
		/// Ссылка на дашборд
		/// </summary>
		public string DashboardLink { get; set; }

		/// <summary>
		/// Id разрешений дашбордов для получателей
		/// </summary>
		[Required]
		public int[] PermissionIds { get; set; }
	}
}
