using System;

namespace Cyleno.Reporter.Shared.Infos.OneAgents
{
	/// <summary>
	/// Agent alarms by date overview information
	/// </summary>
	public class AgentAlarmsByDateOverviewInfo
	{
		/// <summary>
		/// Start time of in UTC format
		/// </summary>
		/// <example>2021-10-28T16:33:12Z</example>
		public DateTime SubperiodStartTimeUtc { get; set; }

		/// <summary>
		/// Number of triggered alarms on the subperiod
		/// </summary>
		/// <example>123</example>
		public int AlarmsCount { get; set; }
	}
}
