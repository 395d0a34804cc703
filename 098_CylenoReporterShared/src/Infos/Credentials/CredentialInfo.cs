using System;

namespace Cyleno.Reporter.Shared.Infos.Credentials
{
	/// <summary>
	/// Инфо по учетным данным
	/// </summary>
	public class CredentialInfo
	{
		/// <summary>
		/// Уникальный Id учетных данных
		/// </summary>
		public long CredentialsId { get; set; }

		/// <summary>
		/// Тип учетной записи
		/// </summary>
		public CredentialsType Type { get; set; }

		/// <summary>
		/// Имя пользователя
		/// </summary>
		public string UserName { get; set; }

		/// <summary>
		/// Описание
		/// </summary>
		public string Description { get; set; }
		/// <summary>
		/// Дата и время последнего изменения записи 
		/// </summary>
		public DateTime LastModified { get; set; }

		/// <summary>
		/// В настоящее время назначен для текущей учетной записи
		/// </summary>
		public bool CurrentlyAssigned { get; set; }

		/// <summary>
		/// Распространяется на дочерние объекты назначения
		/// </summary>
		public bool IsPropagated { get; set; }
	}
}
