namespace Cyleno.Reporter.Shared.Infos.OneAgents
{
	/// <summary>
	/// Agent summary information
	/// </summary>
	public class AgentSummaryInfo
	{
		/// <summary>
		/// Id of server with a service agent
		/// </summary>
		/// <example>11</example>
		public long ServerId { get; set; }

		/// <summary>
		/// Name of server with a service agent
		/// </summary>
		public string ServerName { get; set; }

		/// <summary>
		/// Version of server with a service agent
		/// </summary>
		/// <example>11.0.0.759</example>
		public string ServerVersion { get; set; }

		/// <summary>
		/// Connection state of a server with a service agent
		/// </summary>
		/// <example>Connected</example>
		public AgentServerState ServerState { get; set; }

		/// <summary>
		/// Status of the agent and its subsystems
		/// Possible values [Good, Warning, Critical]
		/// </summary>
		/// <example>Warning</example>
		public AgentSummaryState ServerAgentSummaryState { get; set; }

		/// <summary>
		/// Status of the server monitoring subsystem
		/// Possible values [Good, Warning, Critical]
		/// </summary>
		/// <example>Warning</example>
		public AgentSummaryState AgentSummaryState { get; set; }

		/// <summary>
		/// Server monitoring subsystem state description
		/// </summary>
		/// <example></example>
		public string AgentStateDescription { get; set; }

		/// <summary>
		/// Server monitoring subsystem short state description
		/// </summary>
		/// <example>Paused due to evaluation of automatic affinity control rule "AllDatastoresConnected". The following restrictions were violated: 1. Datastore(s) aren't accessible: Storage1-LUN2 (22), Storage1-LUN3 (12), Storage1-LUN4 (11), Storage1-LUN5 (13), ...</example>
		public string AgentStateDetailedDescription { get; set; }

		/// <summary>
		/// Flag shows status of Auto-Remediation subsystem
		/// Possible values [true, false]
		/// </summary>
		/// <example>false</example>
		public bool? RemedyEnabled { get; set; }

		/// <summary>
		/// Flag shows status of Log analysis subsystem
		/// Possible values [true, false]
		/// </summary>
		/// <example>false</example>
		public bool? LoganEnabled { get; set; }

		/// <summary>
		/// Time zone of Log analysis schedule
		/// </summary>
		/// <example>UTC</example>
		public string LoganScheduleTimezone { get; set; }

		/// <summary>
		/// Offset of the Log analysis schedule in minutes
		/// </summary>
		/// <example>0</example>
		public int? LoganScheduleOffset { get; set; }

		/// <summary>
		/// Log analysis subsystem state description
		/// </summary>
		/// <example>Log Analysis feature is disabled</example>
		public string LoganStateDescription { get; set; }

		/// <summary>
		/// Flag shows status of Log analysis subsystem run history
		/// Possible values [true, false]
		/// </summary>
		/// <example>true</example>
		public bool LoganStateHistoryAvailable { get; set; }

		/// <summary>
		/// Possibility of install agent action
		/// </summary>
		/// <example>true</example>
		public bool InstallActionAvailable { get; set; }

		/// <summary>
		/// Possibility of remove agent action
		/// </summary>
		/// <example>false</example>
		public bool RemoveActionAvailable { get; set; }

		/// <summary>
		/// Possibility of repair agent action
		/// </summary>
		/// <example>false</example>
		public bool RepairActionAvailable { get; set; }
		/// <summary>
		/// Possibility of open modification agent wizard
		/// </summary>
		/// <example>false</example>
		public bool SettingsActionAvailable { get; set; }
		/// <summary>
		/// Possibility of starting log analysis
		/// </summary>
		/// <example>false</example>
		public bool StartLoganActionAvailable { get; set; }
		/// <summary>
		/// Possibility of stopping log analysis
		/// </summary>
		/// <example>false</example>
		public bool StopLoganActionAvailable { get; set; }
		/// <summary>
		/// Possibility of configuring schedule for log analysis
		/// </summary>
		/// <example>false</example>
		public bool ScheduleLoganActionAvailable { get; set; }
	}
}
