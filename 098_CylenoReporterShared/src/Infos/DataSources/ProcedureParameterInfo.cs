using System.ComponentModel.DataAnnotations.Schema;

namespace Cyleno.Reporter.Shared.Infos.DataSources
{
	/// <summary>
	/// Информация о параметрах хранимой процедуры
	/// </summary>
	public class ProcedureParameterInfo
	{
		/// <summary>
		/// Name параметра
		/// </summary>
		[Column("PARAMETER_NAME")]
		public string ParameterName { get; set; }

		/// <summary>
		/// Принцип передачи
		/// </summary>
		[Column("PARAMETER_MODE")]
		public string ParameterMode { get; set; }

		/// <summary>
		/// Тип данных
		/// </summary>
		[Column("DATA_TYPE")]
		public string DataType { get; set; }

		/// <summary>
		/// Индекс
		/// </summary>
		[Column("ORDINAL_POSITION")]
		public int OrdinalPosition { get; set; }

		/// <summary>
		/// Длина
		/// </summary>
		[Column("CHARACTER_MAXIMUM_LENGTH")]
		public int MaxLength { get; set; }

		/// <summary>
		/// Длина после запятой
		/// </summary>
		[Column("NUMERIC_SCALE")]
		public int NumericScale { get; set; }

		/// <summary>
		/// Максимальное количество цифр в целом числе
		/// </summary>
		[Column("NUMERIC_PRECISION")]
		public byte NumericPrecision { get; set; }
	}
}
