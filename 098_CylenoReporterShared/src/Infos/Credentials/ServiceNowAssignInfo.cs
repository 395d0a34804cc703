namespace Cyleno.Reporter.Shared.Infos.Credentials
{
	/// <summary>
	/// Подробности учетных данных
	/// </summary>
	public class ServiceNowAssignInfo
	{
		/// <summary>
		/// Уникальный Id учетных данных
		/// </summary>
		public long CredentialId { get; set; }
		/// <summary>
		/// Имя пользователя
		/// </summary>
		public string UserName { get; set; }
	}
}
