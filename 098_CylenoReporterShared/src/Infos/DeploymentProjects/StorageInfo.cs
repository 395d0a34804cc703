namespace Cyleno.Reporter.Shared.Infos.DeploymentProjects
{
	/// <summary>
	/// Хранилище
	/// </summary>
	public class StorageInfo
    {
		/// <summary>
		/// Id хранилища
		/// </summary>
		public int StorageId { get; set; }
		
		/// <summary>
		/// Название хранилища
		/// </summary>
		public string Name { get; set; }
		
		/// <summary>
		/// Размещение
		/// </summary>
		public string Location { get; set; }
		
		/// <summary>
		/// Файлова система
		/// </summary>
		public string FileSystem { get; set; }
    }
}
