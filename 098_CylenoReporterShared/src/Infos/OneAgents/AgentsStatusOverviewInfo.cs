namespace Cyleno.Reporter.Shared.Infos.OneAgents
{
	/// <summary>
	/// Overview information about 1 Monitor agent by summary state
	/// </summary>
	public class AgentsStatusOverviewInfo
	{
		/// <summary>
		/// 1 Monitor agent summary state
		/// Possible values [Good, Warning, Critical]
		/// </summary>
		/// <example>Good</example>
		public AgentSummaryState SummaryState { get; set; }

		/// <summary>
		/// Number of hosts with specified summary state
		/// </summary>
		/// <example>331</example>
		public int AgentsCount { get; set; }
	}
}
