using System.ComponentModel.DataAnnotations;

using Cyleno.Reporter.Shared.Validators;

namespace Cyleno.Reporter.Shared.Infos.Dashboards
{
	/// <summary>
	/// Запрос на добавление учетных записей и Уровень прав
	/// </summary>
	public class AccountPermission
	{
		/// <summary>
		/// Идентификатор безопасности учетной записи для доступа
		/// </summary>
		[Required(AllowEmptyStrings = false, ErrorMessage = "Parameter \"SID\" is missing")]
		public string Sid { get; set; }

		/// <summary>
		/// Уровень разрешений учетной записи
		/// </summary>
		[EnumValidator]
		public PermissionLevel PermissionLevel { get; set; }
	}

	/// <summary>
	/// Запрос на добавление учетных записей и Уровень прав
	/// </summary>
	public class PermissionRequest
	{
		/// <summary>
		/// Домен учетной записи
		/// </summary>
		[Required(AllowEmptyStrings = false, ErrorMessage = "Parameter \"Domain\" is missing")]
		public string Domain { get; set; }
		
		/// <summary>
		/// Список учетных записей и их уровней разрешений
		/// </summary>
		public AccountPermission[] Permissions { get; set; }
	}
}
