namespace Cyleno.Reporter.Shared.Infos.ExternalApplications
{
	/// <summary>
	/// Календарь заданий во внешнем приложении
	/// </summary>
	public class ExtApplicationJobCalendarInfo
	{
		/// <summary>
		/// Внешняя ссылка на задания VBR
		/// </summary>
		public string JobCalendarLink { get; set; }
	}
}
