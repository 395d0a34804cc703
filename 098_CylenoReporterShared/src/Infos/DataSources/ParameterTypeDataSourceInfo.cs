namespace Cyleno.Reporter.Shared.Infos.DataSources
{
	/// <summary>
	/// Информация об источнике данных для параметра
	/// </summary>
	public class ParameterTypeDataSourceInfo
	{
		/// <summary>
		/// Id источника данных
		/// </summary>
		public int Id { get; set; }

		/// <summary>
		/// Название источника данных
		/// </summary>
		public string SourceName { get; set; }

		/// <summary>
		/// Псевдоним источника данных
		/// </summary>
		public string SourceAlias { get; set; }

		/// <summary>
		/// Статические данные
		/// </summary>
		public string StaticData { get; set; }

		/// <summary>
		/// <para>Специальное значение, представляющее весь набор данных, отображается в интерфейсе.
		/// Поле предназначено для динамического сопоставления значения специального значения. 
		/// При фильтрации данных на стороне клиента, исключается фильтрация данных при наличии 
		/// данного специального значения в наборе данных.</para>
		/// <para>Например: Поле используется в параметрах отчетов, позволяет исключить фильтрацию при выборе
		/// VM-точек расположения вместо фактической VM.</para>
		/// <para>Сейчас используется в следующих типах параметров:
		/// (Virtual Machines, ObjectTag).</para>
		/// </summary>
		public string AllItemsValue { get; set; }

		/// <summary>
		/// Id пользователя
		/// </summary>
		public int UserId { get; set; }

		/// <summary>
		/// SID пользователя
		/// </summary>
		public string UserSid { get; set; }

		/// <summary>
		/// Behavior параметры
		/// </summary>
		public DataSourceParameterInfo[] BehaviorParameters { get; set; }
		
		/// <summary>
		/// Default parameters of the data source, kept apart from the behavior parameters above and
		/// the input values below. Each entry carries its own name, type and default value as
		/// strings, so a consumer must parse them by the declared type. Nothing in this shape fills
		/// it, so it may arrive null rather than empty.
		/// </summary>
		public DataSourceParameterInfo[] DefaultParameters { get; set; }

		/// <summary>
		/// Input параметры
		/// </summary>
		public ParameterValueInfo[] InputParameters { get; set; }
	}
}
