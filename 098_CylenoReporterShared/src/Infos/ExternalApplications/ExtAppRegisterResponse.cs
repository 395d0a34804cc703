using System;
using System.ComponentModel.DataAnnotations;

namespace Cyleno.Reporter.Shared.Infos.ExternalApplications
{
	/// <summary>
	/// Ответ на регистрацию экстеншена
	/// </summary>
	public class ExtAppRegisterResponse
	{
		/// <summary>
		/// Уникальный Id кросс-приложения
		/// </summary>
		[Required]
		public Guid CrossAppUid { get; set; }

		/// <summary>
		/// Публичный ключ Json Web Key
		/// </summary>
		[Required]
		public string JsonWebKeyPublic { get; set; }
	}
}
