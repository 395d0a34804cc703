namespace Cyleno.Reporter.Shared.Infos.OneAgents
{
	/// <summary>
	/// Agent installation package updates information
	/// </summary>
	public class AgentPackageUpdatesInfo
	{
		/// <summary>
		/// True if updates exist
		/// </summary>
		public bool HasUpdates { get; set; }

		/// <summary>
		/// Download link for updates
		/// </summary>
		public string DownloadLink { get; set; }
	}
}
