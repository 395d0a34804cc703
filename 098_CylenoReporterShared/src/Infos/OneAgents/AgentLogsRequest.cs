using System;
using System.Collections.Generic;

namespace Cyleno.Reporter.Shared.Infos.OneAgents
{
	/// <summary>
	/// Request to get server agents installation logs
	/// </summary>
	public class AgentLogsRequest
	{
		/// <summary>
		/// Target server ids
		/// </summary>
		public List<long> ServerIds { get; set; }

		/// <summary>
		/// Starting date for logs
		/// </summary>
		public DateTime? FromDate { get; set; }

		/// <summary>
		/// Whether to include monitoring database or not
		/// </summary>
		public bool? AttachDatabase { get; set; }
	}
}
