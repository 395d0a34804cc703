using Cyleno.Reporter.Shared.Enums;

namespace Cyleno.Reporter.Shared.Infos.ExtensionItems
{
	/// <summary>
	/// Информация о модуле
	/// </summary>
	public class ExtensionModuleInfo
	{
		/// <summary>
		/// ID модуля
		/// </summary>
		public int PackId { get; set; }

		/// <summary>
		/// Название модуля
		/// </summary>
		public string Name { get; set; }

		/// <summary>
		/// Номер версии
		/// </summary>
		public int Version { get; set; }

		/// <summary>
		/// Базовый
		/// </summary>
		public bool? Basic { get; set; }

		/// <summary>
		/// Доступен в Community manager
		/// </summary>
		public bool FreeVersion { get; set; }

		/// <summary>
		/// Описание модуля
		/// </summary>
		public string Description { get; set; }

		/// <summary>
		/// Тип модуля
		/// </summary>
		public ExtensionModuleType Type { get; set; }

		/// <summary>
		/// Визуальное отображение типа модуля
		/// </summary>
		public string DisplayType { get; set; }
	}
}
