using System.ComponentModel.DataAnnotations;

namespace Cyleno.Reporter.Shared.Infos.OneAgents
{
	/// <summary>
	/// Agent install request
	/// </summary>
	public class AgentInstallRequest
	{
		/// <summary>
		/// VBR server ID
		/// </summary>
		public long HostId { get; set; }

		/// <summary>
		/// Agent install credentials
		/// </summary>
		public long AgentDeploymentCredentialId { get; set; }

		/// <summary>
		/// Agent service credentials
		/// </summary>
		public long? AgentServiceCredentialId { get; set; }
	}
}
