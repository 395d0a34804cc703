namespace Cyleno.Reporter.Shared.Infos.DataSetInfo
{
	/// <summary>
	/// Информация о параметре набора данных
	/// </summary>
	public class DataSetParameterInfo
	{
		/// <summary>
		/// Имя параметра
		/// </summary>
		public string ParameterName { get; set; }
		/// <summary>
		/// Значение параметра
		/// </summary>
		public string ParameterValue { get; set; }
	}
}
