using System;

namespace Cyleno.Reporter.Shared.Infos.OneAgents
{
	/// <summary>
	/// Servers with installed 1 Monitor agents over period information
	/// </summary>
	public class TopAgentServersByAlarmsOverviewInfo
	{
		/// <summary>
		/// Server id
		/// </summary>
		/// <example>54</example>
		public long ServerId { get; set; }

		/// <summary>
		/// Server name
		/// </summary>
		/// <example>Cyleno.AppService.exe (Cyleno.Backup.Service.Microsoft.Execution)</example>
		public string ServerName { get; set; }

		/// <summary>
		/// Server type
		/// Possible values [Unknown, Vbr, Hpe, Nimble]
		/// </summary>
		/// <example>Vbr</example>
		public AgentServerType ServerType { get; set; }

		/// <summary>
		/// Number of triggered alarms over period
		/// </summary>
		/// <example>89</example>
		public int AlarmsCount { get; set; }

		/// <summary>
		/// Last log analysis date and time in UTC format
		/// </summary>
		/// <example>2021-10-28T16:33:12Z</example>
		public DateTime? LastLoganTimeUtc { get; set; }
	}
}
