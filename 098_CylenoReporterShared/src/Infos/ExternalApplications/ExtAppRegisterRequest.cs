using System.ComponentModel.DataAnnotations;
using Cyleno.Reporter.Shared.Enums;

namespace Cyleno.Reporter.Shared.Infos.ExternalApplications
{
	/// <summary>
	/// Запрос регистрации экстеншена
	/// </summary>
	public class ExtAppRegisterRequest
	{
		/// <summary>
		/// Тип кросс-приложения
		/// </summary>
		[Required]
		public CrossAppTypeEnum AppType { get; set; }

		/// <summary>
		/// Публичный ключ Json Web Key
		/// </summary>
		[Required]
		public string RemoteJsonWebKeyPublic { get; set; }

		/// <summary>
		/// Адрес внешнего приложения
		/// </summary>
		[Required]
		public string RemoteHost { get; set; }

		/// <summary>
		/// Определяет порт для внешнего приложения
		/// </summary>
		[Required]
		public int RemotePort { get; set; }

		/// <summary>
		/// отпечаток сертифката в локальном хранилище сертификатов
		/// </summary>
		[Required]
		public string RemoteCertificateThumbprint { get; set; }
	}
}
