using System;
using System.Collections.Generic;
using Cyleno.Reporter.Shared.Infos.PublicAPI.ProtectedData.Common;

namespace Cyleno.Reporter.Shared.Infos.PublicAPI.Applications
{
	/// <summary>
	/// Cyleno Backup for Microsoft Office 365 application
	/// </summary>
	public class ApplicationInfo
	{
		/// <summary>
		/// Application internal id
		/// </summary>
		/// <example>230456</example>
		public long ApplicationId { get; set; }
		/// <summary>
		/// Application uid in VBR database
		/// </summary>
		/// <example>df4d8921-a6de-48d0-8938-f468b7f7a752</example>
		public Guid? ApplicationUidInVbr { get; set; }
		/// <summary>
		/// VBR server internal id
		/// </summary>
		/// <example>14</example>
		public long? BackupServerId { get; set; }
		/// <summary>
		/// Application name
		/// </summary>
		public string Name { get; set; }
		/// <summary>
		/// Application type
		/// Possible values [Unknown, Undefined, SqlServer, Oracle, View, Office365, Kubernetes,	AwsCloud, AzureCloud, AzureDevOps, GitHub,	GoogleCloud, Kasten, Nutanix, Office365Entra, OpenShift, Proxmox, Salesforce, VspcOffice365, Wasabi, WorkstationsBackup]
		/// </summary>
		/// <example>Office365</example>
		public ApplicationPlatform Platform { get; set; }
		/// <summary>
		/// Protection groups containing the application
		/// </summary>
		public IEnumerable<ProtectionGroup> ProtectionGroups { get; set; }
		/// <summary>
		/// Application IP address
		/// </summary>
		/// <example>[192.168.1.104]</example>
		public string IpAddress { get; set; }

		/// <summary>
		/// Application's business view groups. List of Group IDs.
		/// </summary>
		/// <example>[4, 38]</example>
		public IEnumerable<long> BusinessViewGroupIds { get; set; }
	}
}
