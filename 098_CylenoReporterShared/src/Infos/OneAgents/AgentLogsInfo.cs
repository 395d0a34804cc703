using System.IO;

namespace Cyleno.Reporter.Shared.Infos.OneAgents
{
	/// <summary>
	/// Agent installation log file information
	/// </summary>
	public class AgentLogsInfo
	{
		/// <summary>
		/// File name
		/// </summary>
		public string FileName { get; set; }

		/// <summary>
		/// Log file stream
		/// </summary>
		public Stream Data { get; set; }
	}
}
