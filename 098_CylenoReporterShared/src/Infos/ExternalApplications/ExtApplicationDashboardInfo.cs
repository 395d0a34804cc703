namespace Cyleno.Reporter.Shared.Infos.ExternalApplications
{
	/// <summary>
	/// Дашборд для отчётов во внешнем приложении
	/// </summary>
	public class ExtApplicationDashboardInfo
	{
		/// <summary>
		/// Id дашборда
		/// </summary>
		public int DashboardId { get; set; }

		/// <summary>
		/// Uid дашборда
		/// </summary>
		public string TemplateUid { get; set; }

		/// <summary>
		/// Название дашборда
		/// </summary>
		public string DisplayName { get; set; }

		/// <summary>
		/// Цвет дашборда для отображения иконки
		/// </summary>
		public string Color { get; set; }

		/// <summary>
		/// Иконка дашборда
		/// </summary>
		public int? Icon { get; set; }

		/// <summary>
		/// Ссылка на дашборд в веб-интерфейсе
		/// </summary>
		public string Link { get; set; }
	}
}
