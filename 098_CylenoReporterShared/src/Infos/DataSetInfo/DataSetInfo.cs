using System.Data;

namespace Cyleno.Reporter.Shared.Infos.DataSetInfo
{
	/// <summary>
	/// Информация о наборе данных
	/// </summary>
	public class DataSetInfo
	{
		/// <summary>
		/// Название набора данных
		/// </summary>
		public string DataSetName { get; set; }
		/// <summary>
		/// Отправитель, то есть произошли изменения в наборе данных
		/// </summary>
		public string UserSid { get; set; }
		/// <summary>
		/// Используется для определения SQL-команды или имени сохранённой процедуры, 
		/// которые будут выполнены в источнике данных.
		/// </summary>
		public string CommandText { get; set; }
		/// <summary>
		/// Используется для определения метода в автоматической генерации
		/// запроса LINQ to SQL -S
		/// </summary>
		public CommandType CommandType { get; set; }
		/// <summary>
		/// Поле схемы запроса
		/// </summary>
		public DataSetFieldInfo[] Fields { get; set; }
		/// <summary>
		/// Параметры набора данных
		/// </summary>
		public DataSetParameterInfo[] Parameters { get; set; }
	}
}
