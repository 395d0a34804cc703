namespace Cyleno.Reporter.Shared.Infos.ExternalApplications
{
	/// <summary>
	/// Обобщённая информация о шаблоне отчёта
	/// </summary>
	public class ExtApplicationReportTemplateInfo
	{
		/// <summary>
		/// Id шаблона отчёта
		/// </summary>
		public int TemplateId { get; set; }

		/// <summary>
		/// Uid шаблона отчёта
		/// </summary>
		public string TemplateUid { get; set; }

		/// <summary>
		/// Название отчета, отображаемой в Бета 2.0
		/// </summary>
		public string DisplayName { get; set; }

		/// <summary>
		/// Имя пака отчёта
		/// </summary>
		public string ModuleName { get; set; }

		/// <summary>
		/// Ссылка на отчёт
		/// </summary>
		public string Link { get; set; }
	}
}
