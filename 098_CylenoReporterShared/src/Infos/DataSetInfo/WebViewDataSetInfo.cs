using System;

namespace Cyleno.Reporter.Shared.Infos.DataSetInfo
{
	/// <summary>
	/// Информация о наборе данных веб-представления
	/// </summary>
	public class WebViewDataSetInfo : DataSetInfo
	{
		/// <summary>
		/// Глобальный уникальный идентификатор отчета/дэшборда
		/// </summary>
		public Guid TemplateUid { get; set; }

		/// <summary>
		/// Ключи колонок
		/// </summary>
		public string[] ColumnKeys { get; set; }

		/// <summary>
		/// Названия колонок
		/// </summary>
		public string[] ColumnNames { get; set; }

		/// <summary>
		/// Дополнительные опции для работы набора данных
		/// </summary>
		public DataSetOptions Options { get; set; }
	}
}
