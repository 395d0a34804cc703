using System;

namespace Cyleno.Reporter.Shared.Infos.OneAgents
{
	/// <summary>
	/// Agent installation log file detailed information
	/// </summary>
	public class AgentTaskDetailInfo
	{
		/// <summary>
		/// Log date and time in UTC format
		/// </summary>
		public DateTime LogDateTime { get; set; }

		/// <summary>
		/// Detailed log line
		/// </summary>
		public string Details { get; set; }
	}
}
