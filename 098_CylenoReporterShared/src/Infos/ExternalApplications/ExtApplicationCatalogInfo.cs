namespace Cyleno.Reporter.Shared.Infos.ExternalApplications
{
	/// <summary>
	/// Инфо по отчёту для внешних приложений
	/// </summary>
	public class ExtApplicationCatalogInfo
	{
		/// <summary>
		/// Имя каталога
		/// </summary>
		public string CatalogName { get; set; }

		/// <summary>
		/// Внешняя ссылка на каталог
		/// </summary>
		public string CatalogLink { get; set; }
	}
}
