using System.ComponentModel.DataAnnotations;

namespace Cyleno.Reporter.Shared.Infos.Credentials
{
	/// <summary>
	/// Схема хранения credentials в внутренном хранилище
	/// </summary>
	public class LocalCredentialsInfo
	{
		/// <summary>
		/// Идентификатор безопастности учетной записи
		/// </summary>
		public string Sid { get; set; }

		/// <summary>
		/// Нужна ли синхронизация с azure ad
		/// </summary>
		public bool NeedSync { get; set; }
	}
}
