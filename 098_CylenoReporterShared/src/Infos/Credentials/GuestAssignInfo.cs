namespace Cyleno.Reporter.Shared.Infos.Credentials
{
	/// <summary>
	/// Сведения о гостевом назначение объекта
	/// </summary>
	public class GuestAssignInfo : HostAssignInfo
	{
		/// <summary>
		/// Характеристика типа гостя
		/// </summary>
		public GuestAssignType GuestAssign { get; set; }
		/// <summary>
		/// Настройка гостя
		/// </summary>
		public GuestSettingsInfo SettingsInfo { get; set; }
	}
}
