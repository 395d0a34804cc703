namespace Cyleno.Reporter.Shared.Infos.DataSources
{
	/// <summary>
	/// Информация о источнике данных
	/// </summary>
	public class DataSourceInfo
	{
		/// <summary>
		/// Id источника данных
		/// </summary>
		public int DatasourceId { get; set; }

		/// <summary>
		/// Используемый в коде псевдоним источника данных
		/// </summary>
		public string SourceAlias { get; set; }

		/// <summary>
		/// Тип источника данных
		/// </summary>
		public byte SourceType { get; set; }

		/// <summary>
		/// Нужны ли параметры для инициализации источника данных
		/// </summary>
		public bool RequireParameters { get; set; }
	}
}
