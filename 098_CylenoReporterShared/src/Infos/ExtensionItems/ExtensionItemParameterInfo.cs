namespace Cyleno.Reporter.Shared.Infos.ExtensionItems
{
	/// <summary>
	/// Параметры содержимого
	/// </summary>
	public class ExtensionItemParameterInfo
	{
		/// <summary>
		/// Id параметра
		/// </summary>
		public int ParameterId { get; set; }

		/// <summary>
		/// Название
		/// </summary>
		public string Name { get; set; }

		/// <summary>
		/// Визуальное отображение в веб-интерфейсе Cyleno ONE
		/// </summary>
		public string DisplayName { get; set; }

		/// <summary>
		/// Является ли обязательной
		/// </summary>
		public bool Required { get; set; }

		/// <summary>
		/// Минимальное значение
		/// </summary>
		public float? MinValue { get; set; }

		/// <summary>
		/// Максимальное значение
		/// </summary>
		public float? MaxValue { get; set; }

		/// <summary>
		/// Значение зависимого параметра
		/// </summary>
		public string Dependence { get; set; }

		/// <summary>
		/// Видимый
		/// </summary>
		public bool Visible { get; set; }

		/// <summary>
		/// Валидатор
		/// </summary>
		public string Validator { get; set; }

		/// <summary>
		/// Значение по умолчанию
		/// </summary>
		public object DefaultValue { get; set; }

		/// <summary>
		/// Тип данных значения параметра
		/// </summary>
		public string ValueType { get; set; }

		/// <summary>
		/// Тип элемента для группировки
		/// </summary>
		public string GroupType { get; set; }

		/// <summary>
		/// Имя группирующего параметра
		/// </summary>
		public string GroupName { get; set; }

		/// <summary>
		/// Значение для колонки группировки
		/// </summary>
		public string GroupValue { get; set; }

		/// <summary>
		/// Направление группировки
		/// </summary>
		public string GroupDirection { get; set; }

		/// <summary>
		/// Порядок сортировки элементов
		/// </summary>
		public int Order { get; set; }

		/// <summary>
		/// Тип параметра 
		/// </summary>
		public ExtensionParameterTypeInfo ExtensionParameterType { get; set; }
	}
}
