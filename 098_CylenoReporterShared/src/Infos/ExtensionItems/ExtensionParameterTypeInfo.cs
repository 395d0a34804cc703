using Cyleno.Reporter.Shared.Infos.DataSources;

namespace Cyleno.Reporter.Shared.Infos.ExtensionItems
{
	/// <summary>
	/// Информация о типе параметра для содержимого
	/// </summary>
	public class ExtensionParameterTypeInfo
	{
		/// <summary>
		/// ID тип параметра
		/// </summary>
		public byte ParameterTypeId { get; set; }

		/// <summary>
		/// Имя параметра
		/// </summary>
		public string Name { get; set; }

		/// <summary>
		/// Пользовательский
		/// </summary>
		public bool Custom { get; set; }

		/// <summary>
		/// ID css
		/// </summary>
		public int? CssId { get; set; }

		/// <summary>
		/// Является ли внешним хранилищем
		/// </summary>
		public bool HasExternalStore { get; set; }

		/// <summary>
		/// Имеет ли сохраняемую процедуру
		/// </summary>
		public bool HasSaveProcedure { get; set; }

		/// <summary>
		/// Поведение
		/// </summary>
		public string Behavior { get; set; }

		/// <summary>
		/// Тип UI нативного типа параметра
		/// </summary>
		public string UiType { get; set; }

		/// <summary>
		/// Список имен старых и новых типов, при обновлении
		/// </summary>
		public string TreeTypeName { get; set; }

		/// <summary>
		/// Источники данных
		/// </summary>
		public DataSourceInfo[] DataSources { get; set; }
	}
}
