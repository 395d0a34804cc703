namespace Cyleno.Reporter.Shared.Infos.ExternalApplications
{
	/// <summary>
	/// Тема во внешнем приложении
	/// </summary>
	public class ExtAppThemeInfo
	{
		/// <summary>
		/// Выбранная тема в приложении по Uid.
		/// </summary>
		public string ThemeMode { get; set; }
	}
}
