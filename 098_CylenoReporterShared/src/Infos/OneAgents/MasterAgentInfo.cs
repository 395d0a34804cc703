using System;

namespace Cyleno.Reporter.Shared.Infos.OneAgents
{
	/// <summary>
	/// Cyleno Agent for Microsoft Windows information
	/// </summary>
	public class MasterAgentInfo
	{
		/// <summary>
		/// Agent version
		/// </summary>
		/// <example>11.0.0.727</example>
		public string AgentVersion { get; set; }
		/// <summary>
		/// Signatures version
		/// </summary>
		/// <example>1.0.0.11</example>
		public string SignaturesVersion { get; set; }
		/// <summary>
		/// Last update date and time in UTC format
		/// </summary>
		/// <example>2021-10-27T08:06:21Z</example>
		public DateTime? SignaturesLastUpdateTimeUtc { get; set; }
		/// <summary>
		/// Last update state
		/// Possible values [NotUpdate, Success, Failed]
		/// </summary>
		/// <example>Success</example>
		public AgentMasterSignaturesUpdateState SignaturesLastUpdateState { get; set; }
	}
}
