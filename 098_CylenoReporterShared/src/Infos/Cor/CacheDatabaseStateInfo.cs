namespace Cyleno.Reporter.Shared.Infos.Cor
{
	/// <summary>
	/// Информация о состоянии базы данных кеша
	/// </summary>
	public class CacheDatabaseStateInfo
	{
		/// <summary>
		/// Состояние подключения
		/// </summary>
		public DatabaseConnectionState ConnectionState { get; }

		/// <summary>
		/// Версия базы данных
		/// </summary>
		public string DatabaseVersion { get; }

		/// <summary>
		/// Общий размер
		/// </summary>
		/// <remarks>Доступно только размер <see cref="DatabaseModelType.Targeted"/> моделей.
		/// В иных случаях - null</remarks>
		public long? TotalSizeBytes { get; }

		/// <summary>
		/// All three values are fixed at construction, as the properties have no setters.
		/// </summary>
		public CacheDatabaseStateInfo(DatabaseConnectionState connectionState, string databaseVersion,
			long? totalSizeBytes)
		{
			// The constructor does not check its arguments, so the caller must pass null size for
			// non-targeted models.
			ConnectionState = connectionState;
			DatabaseVersion = databaseVersion;
			TotalSizeBytes = totalSizeBytes;
		}

	}
}
