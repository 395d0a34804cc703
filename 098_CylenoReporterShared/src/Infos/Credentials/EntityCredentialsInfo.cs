namespace Cyleno.Reporter.Shared.Infos.Credentials
{
	/// <summary>
	/// Данные доступа к определённой виртуальной машине или ресурсу.
	/// </summary>
	public class EntityCredentialsInfo : CredentialInfo
	{
		/// <summary>
		/// Тип присвоения Cyleno
		/// </summary>
		public AssignType AssignType { get; set; }

	}
}
