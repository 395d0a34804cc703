using System;

namespace Cyleno.Reporter.Shared.Infos.DataSources
{
	/// <summary>
	/// Данные в результате загрузки источника данных
	/// </summary>
	public class DatasourceResultInfo
	{
		/// <summary>
		/// Id источника данных
		/// </summary>
		public int DatasourceId { get; set; }

		/// <summary>
		/// Id виджета
		/// </summary>
		public int WidgetId { get; set; }

		/// <summary>
		/// Данные
		/// </summary>
		public object Data { get; set; }

		/// <summary>
		/// Время последнего обновления
		/// </summary>
		public DateTime? LastUpdateTimeUtc { get; set; }

		/// <summary>
		/// Флаг обновления источника данных
		/// </summary>
		public bool UpdatingNow { get; set; }

		/// <summary>
		/// Флаг успешного завершения загрузки данных
		/// </summary>
		public bool Success { get; set; }

		/// <summary>
		/// Ошибка при работе источника данных
		/// </summary>
		public string ErrorMessage { get; set; }
	}
}
