using Cyleno.Reporter.Shared.Enums;

namespace Cyleno.Reporter.Shared.Infos.ExtensionItems
{
	/// <summary>
	/// Информация о виджете в модуле
	/// </summary>
	public class ExtensionItemWidgetInfo
	{
		/// <summary>
		/// ID виджета
		/// </summary>
		public int WidgetPackId { get; set; }

		/// <summary>
		/// Название виджета
		/// </summary>
		public string Name { get; set; }

		/// <summary>
		/// Визуальное отображение описания 
		/// </summary>
		public string Description { get; set; }

		/// <summary>
		/// Тип ограничения 
		/// </summary>
		public RestrictionType RestrictionType { get; set; }

	}

}
