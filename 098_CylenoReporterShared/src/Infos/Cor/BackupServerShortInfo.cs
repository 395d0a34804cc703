namespace Cyleno.Reporter.Shared.Infos.Cor
{
	/// <summary>
	/// Информация о Backup сервере
	/// </summary>
	public class BackupServerShortInfo
	{
		/// <summary>
		/// Id сервера
		/// </summary>
		public long Id { get; set; }

		/// <summary>
		/// Название сервера
		/// </summary>
		public string Name { get; set; }

		/// <summary>
		/// Статус сбора данных
		/// </summary>
		public BackupCollectingStatus Status { get; set; }
	}
}
