using System;
using Cyleno.Reporter.Shared.Infos.Hosts;
using MelneRio.Enums;

namespace Cyleno.Reporter.Shared.Infos.OneAgents
{
    /// <summary>
    /// Installation result information
    /// </summary>
	public class AgentInstallInfo
	{
        /// <summary>
        /// Untrusted certificates information
        /// </summary>
		public UntrustedCertificateDetailedInfo[] UntrustedCertificates { get; set; }
        /// <summary>
        /// Installation error code
        /// </summary>
        /// <example>Conflict</example>
		public ErrorCode ErrorCode { get; set; }
        /// <summary>
        /// Installation result description
        /// </summary>
        /// <example>Conflict</example>
		public string Description { get; set; }

		/// <summary>
		/// Each read builds a new instance, so callers can change the result without affecting
		/// other callers. The certificate list is empty rather than null.
		/// </summary>
		public static AgentInstallInfo Success => new AgentInstallInfo
		{
			UntrustedCertificates = Array.Empty<UntrustedCertificateDetailedInfo>(),
			Description = "Success",
			ErrorCode = ErrorCode.NoError
		};
	}
}
