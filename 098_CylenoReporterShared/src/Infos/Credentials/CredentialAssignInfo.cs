using System.Collections.Generic;

namespace Cyleno.Reporter.Shared.Infos.Credentials
{
	/// <summary>
	/// Подробности учетных данных
	/// </summary>
	public class CredentialAssignInfo<TAssign>
		where TAssign : HostAssignInfo
	{
		/// <summary>
		/// Уникальный Id учетных данных
		/// </summary>
		public long CredentialId { get; set; }
		/// <summary>
		/// Имя пользователя
		/// </summary>
		public string UserName { get; set; }
		/// <summary>
		/// Назначенные учетные данные
		/// </summary>
		public IEnumerable<TAssign> AssignedObjects { get; set; }
    }
}
