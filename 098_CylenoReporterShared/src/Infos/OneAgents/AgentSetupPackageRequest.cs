namespace Cyleno.Reporter.Shared.Infos.OneAgents
{
	/// <summary>
	/// Request to get 1 Monitor agent setup packages
	/// </summary>
	public class AgentSetupPackageRequest
	{
		/// <summary>
		/// Setup package type
		/// </summary>
		public AgentSetupPackageType PackageType { get; set; }
	}
}
