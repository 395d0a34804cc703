using System;
using System.Collections.Generic;
using Cyleno.Reporter.Shared.Infos.PublicAPI.ProtectedData.Common;

namespace Cyleno.Reporter.Shared.Infos.PublicAPI.BackupAgent
{
	/// <summary>
	/// Standalone backup agent information
	/// </summary>
	public class BackupAgentInfo
	{
		/// <summary>
		/// Agent internal id
		/// </summary>
		/// <example>36</example>
		public long BackupAgentId { get; set; }

		/// <summary>
		/// Agent uid in VBR database 
		/// </summary>
		/// <example>7a64fcb5-9f20-42cc-bdfb-275cfb0b71ad</example>
		public Guid? BackupAgentUidInVbr { get; set; }

		/// <summary>
		/// VBR server internal id
		/// </summary>
		/// <example>27</example>
		public long BackupServerId { get; set; }

		/// <summary>
		/// Protection group containing the agent
		/// </summary>
		public IEnumerable<ProtectionGroup> ProtectionGroups { get; set; }

		/// <summary>
		/// Agent name
		/// </summary>
		/// <example>Cyleno.Agent%A0for%A0Microsoft%A0Windows</example>
		public string Name { get; set; }

		/// <summary>
		/// Agent platform
		/// Possible values [Unknown, Undefined, Windows, Linux, Mac]
		/// </summary>
		/// <example>Windows</example>
		public ComputerPlatform Platform { get; set; }

		/// <summary>
		/// Mode of agent operation
		/// Possible values [Managed, Unmanaged]
		/// </summary>
		/// <example>Managed</example>
		public ComputerOperationMode OperationMode { get; set; }

		/// <summary>
		/// Agent status
		/// Possible values: [Online, Offline, NotResponding, CertificateError]
		/// </summary>
		/// <example>Offline</example>
		public BackupAgentStatus Status { get; set; }

		/// <summary>
		/// Agent version
		/// </summary>
		/// <example>10.1.1.2260</example>
		public string Version { get; set; }

		/// <summary>
		/// IP addresses of the agent
		/// </summary>
		/// <example>[192.168.1.102]</example>
		public IEnumerable<string> IpAddresses { get; set; }

		/// <summary>
		/// Last protected date of the agent in UTC format
		/// </summary>
		/// <example>2021-10-28T16:33:12Z</example>
		public DateTime? LastProtectedDate { get; set; }

		/// <summary>
		/// Agent's business view groups. List of Group IDs.
		/// </summary>
		/// <example>[4, 38]</example>
		public IEnumerable<long> BusinessViewGroupIds { get; set; }
	}
}
