namespace Cyleno.Reporter.Shared.Infos.Credentials
{
	/// <summary>
	/// Проверка схемы для запроса адмнистратора Vbr
	/// </summary>
	public class CheckVbrAdminRequest
	{
		/// <summary>
		/// Хост
		/// </summary>
		public string Host { get; set; }

		/// <summary>
		/// Имя пользователя
		/// </summary>
		public string UserName { get; set; }

		/// <summary>
		/// Пароль
		/// </summary>
		public string Password { get; set; }
	}
}
