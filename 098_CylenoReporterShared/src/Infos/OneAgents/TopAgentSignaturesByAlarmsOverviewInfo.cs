namespace Cyleno.Reporter.Shared.Infos.OneAgents
{
	/// <summary>
	/// Top signatures over period information
	/// </summary>
	public class TopAgentSignaturesByAlarmsOverviewInfo
	{
		/// <summary>
		/// Signature name
		/// </summary>
		/// <example>backup.list.tapes</example>
		public string SignatureName { get; set; }
		/// <summary>
		/// Number of representatives of a triggered signature
		/// </summary>
		/// <example>13</example>
		public int AlarmsCount { get; set; }
	}
}
