namespace Cyleno.Reporter.Shared.Infos.Credentials
{
	/// <summary>
	/// Сведения об настройке гостя
	/// </summary>
	public class GuestSettingsInfo
	{
		/// <summary>
		/// Порт используемый при инициализации слепка кэш-хранилища для назначения пользовательских данных
		/// <see cref="AssignCredentialsVm"/>
		/// </summary>
		public int SshPort { get; set; }

		/// <summary>
		/// Отключить верификацию ключей SSH
		/// </summary>
		public bool SshSkipVerification { get; set; }
	}
}
