namespace Cyleno.Reporter.Shared.Infos.DeploymentProjects
{
	/// <summary>
	/// Хост
	/// </summary>
	public class HostInfo
    {
		/// <summary>
		/// Id хоста
		/// </summary>
		public int HostId { get; set; }
		
		/// <summary>
		/// Название
		/// </summary>
		public string Name { get; set; }
    }
}
