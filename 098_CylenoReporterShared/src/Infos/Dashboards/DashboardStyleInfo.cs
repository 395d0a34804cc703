namespace Cyleno.Reporter.Shared.Infos.Dashboards
{
	/// <summary>
	/// Информация о стиле дашборда
	/// </summary>
	public class DashboardStyleInfo
	{
		/// <summary>
		/// Id стиля изображения дашборда
		/// </summary>
		public int DashboardImageId { get; set; }

		/// <summary>
		/// Цвет дашборда
		/// </summary>
		public string Color { get; set; }

	}
}
