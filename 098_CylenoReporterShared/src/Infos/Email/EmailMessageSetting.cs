namespace Cyleno.Reporter.Shared.Infos.Email
{
	/// <summary>
	/// Настройка схемы message template
	/// </summary>
	public class EmailMessageSetting
    {
		/// <summary>
		/// Email
		/// </summary>
		public string To { get; set; }

		/// <summary>
		/// Тема письма
		/// </summary>
		public string Subject { get; set; }

		/// <summary>
		/// Копия письма
		/// </summary>
		public string Cc { get; set; }

		/// <summary>
		/// "Скрытая" копия письма
		/// </summary>
		public string Bcc { get; set; }
    }
}
