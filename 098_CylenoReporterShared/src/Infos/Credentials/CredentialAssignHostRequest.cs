using System.ComponentModel.DataAnnotations;

namespace Cyleno.Reporter.Shared.Infos.Credentials
{
	/// <summary>
	/// Схема запроса для назначения учетных данных для хоста
	/// </summary>
	public class CredentialAssignHostRequest
	{
		/// <summary>
		/// Уникальный Id объекта назначения, хост, сервер кластера или инфраструктуры VBR
		/// </summary>
		public long ObjectId { get; set; }

		/// <summary>
		/// Распространяется на дочерние объекты назначения
		/// </summary>
		public bool Propagate { get; set; }

		/// <summary>
		/// Порт хоста
		/// </summary>
		/// <remarks>Параметр предназначен только для HTTP и HTTPS сертификатов.
		/// Так же этот параметр используется командой PowerShell
		/// <see cref="AssignCredentialsHost"/>
		/// инициализации слепка кэш-хранилища для назначения пользовательских данных</remarks>
		public int? Port { get; set; }

		/// <summary>
		/// Используется только в Reporter - предоставить доступ учетной записи Windows для создания дашбордов на хосте.
		/// </summary>
		public bool? ProvideAccessToDashboards { get; set; }
	}
}
