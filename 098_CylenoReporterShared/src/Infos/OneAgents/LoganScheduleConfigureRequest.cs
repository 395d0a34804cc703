namespace Cyleno.Reporter.Shared.Infos.OneAgents
{
	/// <summary>
	/// Request to configure schedule for log analysis
	/// </summary>
	public class LoganScheduleConfigureRequest
	{
		/// <summary>
		/// VBR server id 
		/// </summary>
		public long HostId { get; set; }

		/// <summary>
		/// Offset of the schedule in minutes
		/// </summary>
		public int LoganScheduleOffset { get; set; }

		/// <summary>
		/// Time zone of the schedule
		/// </summary>
		public string LoganScheduleTimezone { get; set; }
		
		/// <summary>
		/// Flag of enabling schedule
		/// </summary>
		public bool LoganScheduleEnabled { get; set; }
	}
}
