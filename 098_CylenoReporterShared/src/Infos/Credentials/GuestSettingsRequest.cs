using System.ComponentModel.DataAnnotations;

namespace Cyleno.Reporter.Shared.Infos.Credentials
{
	/// <summary>
	/// Настройка гостя
	/// </summary>
	public class GuestSettingsRequest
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

		/// <summary>
		/// Распространяется на дочерние объекты назначения
		/// </summary>
		public bool? Propagate { get; set; }
	}
}
