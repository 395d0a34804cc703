namespace Cyleno.Reporter.Shared.Infos.OneAgents
{
	/// <summary>
	/// Request to manage agent
	/// </summary>
	public class AgentHostRequest
	{
		/// <summary>
		/// VBR server id
		/// </summary>
		public long HostId { get; set; }
	}
}
