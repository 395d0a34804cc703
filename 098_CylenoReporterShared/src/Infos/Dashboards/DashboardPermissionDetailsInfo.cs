namespace Cyleno.Reporter.Shared.Infos.Dashboards
{
	/// <summary>
	/// Расширенная информация о разрешениях дашборда
	/// </summary>
	public class DashboardPermissionDetailsInfo : DashboardPermissionInfo
	{
		/// <summary>
		/// Детали пользователя
		/// </summary>
		public UserInfo User { get; set; }
	}
}
