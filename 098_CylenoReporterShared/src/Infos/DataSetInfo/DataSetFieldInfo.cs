namespace Cyleno.Reporter.Shared.Infos.DataSetInfo
{
	/// <summary>
	/// Информация о поле набора данных
	/// </summary>
	public class DataSetFieldInfo
	{
		/// <summary>
		/// Имя поля
		/// </summary>
		public string Name { get; set; }
		/// <summary>
		/// Все возврощаемые типы данных
		/// нужно сравнивать, используя .GetTypeInfo().IsAssignableFrom(returnType.GetTypeInfo())
		/// </summary>
		public string TypeName { get; set; }
	}
}
