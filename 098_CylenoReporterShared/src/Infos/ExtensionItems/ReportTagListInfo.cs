namespace Cyleno.Reporter.Shared.Infos.ExtensionItems
{
	/// <summary>
	/// Список тэгов
	/// </summary>
	public class ReportTagListInfo
	{
		/// <summary>
		/// Id Тэга
		/// </summary>
		public int TagId { get; set; }

		/// <summary>
		/// Название тега
		/// </summary>
		public string Tag { get; set; }
	}
}
