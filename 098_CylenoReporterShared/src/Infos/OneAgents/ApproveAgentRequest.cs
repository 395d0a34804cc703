using System;

namespace Cyleno.Reporter.Shared.Infos.OneAgents
{
	/// <summary>
	/// Request to approve the installed unmanaged agent
	/// </summary>
	public class ApproveAgentRequest
	{
		/// <summary>
		/// Unmanaged agent Uid
		/// </summary>
		public Guid AgentId { get; set; }
	}
}
