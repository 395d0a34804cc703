using System.ComponentModel.DataAnnotations;

namespace Cyleno.Reporter.Shared.Infos.Credentials
{
	/// <summary>
	/// Схема запроса для назначения гостевых учетных данных.
	/// </summary>
	public class CredentialAssignGuestRequest
	{
		/// <summary>
		/// Уникальный Id объекта назначения, ВМ
		/// </summary>
		public long ObjectId { get; set; }

		/// <summary>
		/// Распространяется на дочерние объекты назначения
		/// </summary>
		public bool Propagate { get; set; }

		/// <summary>
		/// Характеристика типа гостя
		/// </summary>
		public GuestAssignType Guest { get; set; }

		/// <summary>
		/// Настройка гостя
		/// </summary>
		public GuestSettingsRequest GuestSettings { get; set; }
	}
}
