using System.IO;

namespace Cyleno.Reporter.Shared.Infos.OneAgents
{
	/// <summary>
	/// Agent setup package file information
	/// </summary>
	public class AgentSetupPackageInfo
	{
		/// <summary>
		/// Package file name
		/// </summary>
		public string FileName { get; set; }

		/// <summary>
		/// Package file data stream
		/// </summary>
		public MemoryStream Data { get; set; }
	}
}
