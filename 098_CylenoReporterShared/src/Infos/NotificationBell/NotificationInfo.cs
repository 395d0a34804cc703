using System;
using Cyleno.Reporter.Shared.Enums;

namespace Cyleno.Reporter.Shared.Infos.NotificationBell
{
	/// <summary>
	/// Notification information
	/// </summary>
	public class NotificationInfo
	{
		/// <summary>
		/// Notification id
		/// </summary>
		/// <example>10</example>
		public long NotificationId { get; set; }

		/// <summary>
		/// Notification caption
		/// </summary>
		/// <example>Discovered new Cyleno Backup & Replication 12 servers</example>
		public string Caption { get; set; }

		/// <summary>
		/// Notification message
		/// </summary>
		/// <example>Cyleno Backup & Replication 12 servers detected in the environment: vbr (192.168.1.102). You can connect discovered Cyleno servers to Cyleno One on the Configuration tab. This notification will disappear when you complete configuration steps by following the instructions. Cyleno One will run the server discovery task every 8 hours.</example>
		public string Description { get; set; }

		/// <summary>
		/// Notification creation date
		/// </summary>
		/// <example>2021-10-28T16:33:12Z</example>
		public DateTime CreationDate { get; set; }

		/// <summary>
		/// Notification severity
		/// Possible values: [Error, Warning, Recommended]
		/// </summary>
		/// <example>Warning</example>
		public NotificationSeverity Severity { get; set; }

		/// <summary>
		/// Host to configure
		/// </summary>
		/// <example>vbr</example>
		public string HostName { get; set; }
	}
}
