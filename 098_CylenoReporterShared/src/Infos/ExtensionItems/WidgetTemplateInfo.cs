namespace Cyleno.Reporter.Shared.Infos.ExtensionItems
{
	/// <summary>
	/// Информация о шаблоне виджета
	/// </summary>
	public class WidgetTemplateInfo
	{
		/// <summary>
		/// Id шаблона
		/// </summary>
		public int TemplateId { get; set; }

		/// <summary>
		/// Системное имя
		/// </summary>
		public string Name { get; set; }

		/// <summary>
		/// Визуальное отображение
		/// </summary>
		public string DisplayName { get; set; }

		/// <summary>
		/// Id превью
		/// </summary>
		public int? PreviewImageId { get; set; }

		/// <summary>
		/// Id внешней модели параметров
		/// </summary>
		public int? ParameterFormSourceId { get; set; }
	}
}
