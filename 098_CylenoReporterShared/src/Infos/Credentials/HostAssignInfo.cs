namespace Cyleno.Reporter.Shared.Infos.Credentials
{
	/// <summary>
	/// Инфо по назначения объекта для учетных данных хоста
	/// </summary>
	public class HostAssignInfo
    {
		/// <summary>
		/// Уникальный Id назначенного объекта
		/// </summary>
		public long ObjectId { get; set; }

		/// <summary>
		/// Название назначенного объекта
		/// </summary>
		public string ObjectName { get; set; }

		/// <summary>
		/// Тип назначенного объекта
		/// </summary>
		public HostAssignType ObjectType { get; set; }
    }
}
