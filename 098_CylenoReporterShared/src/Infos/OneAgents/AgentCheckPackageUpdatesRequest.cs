using System;

namespace Cyleno.Reporter.Shared.Infos.OneAgents
{
	/// <summary>
	/// Request to update the installation package for agent
	/// </summary>
	public class AgentCheckPackageUpdatesRequest
	{
		/// <summary>
		/// Installation package id
		/// </summary>
		public Guid PackageId { get; set; }
	}
}
