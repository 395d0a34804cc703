namespace Cyleno.Reporter.Shared.Infos.DataSources
{
	/// <summary>
	/// Информация о параметре источника данных
	/// </summary>
	public class DataSourceParameterInfo
	{
		/// <summary>
		/// Название параметра
		/// </summary>
		public string ParameterName { get; set; }

		/// <summary>
		/// Тип параметра
		/// </summary>
		public string ParameterType { get; set; }

		/// <summary>
		/// Значение параметра по умолчанию
		/// </summary>
		public string DefaultValue { get; set; }
	}
}
