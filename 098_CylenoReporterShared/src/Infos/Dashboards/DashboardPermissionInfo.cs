namespace Cyleno.Reporter.Shared.Infos.Dashboards
{
	/// <summary>
	/// Информация о разрешениях дашборда
	/// </summary>
	public class DashboardPermissionInfo
	{
		/// <summary>
		/// Permission ID
		/// </summary>
		public int PermissionId { get; set; }

		/// <summary>
		/// User ID
		/// </summary>
		public int UserId { get; set; }

		/// <summary>
		/// Dashboard ID
		/// </summary>
		public int DashboardId { get; set; }

		/// <summary>
		/// Permission level
		/// </summary>
		public PermissionLevel PermissionLevel { get; set; }
	}
}
