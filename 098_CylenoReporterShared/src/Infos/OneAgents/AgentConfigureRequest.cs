namespace Cyleno.Reporter.Shared.Infos.OneAgents
{
	/// <summary>
	/// Request to configure agent
	/// </summary>
	public class AgentConfigureRequest
	{
		/// <summary>
		/// VBR server id 
		/// </summary>
		public long HostId { get; set; }

		/// <summary>
		/// Flag of enabling log analysis
		/// </summary>
		public bool LoganEnable { get; set; }

		/// <summary>
		/// Flag of enabling Cyleno Backup and Replication remedy actions
		/// </summary>
		public bool RemedyEnable { get; set; }
	}
}
