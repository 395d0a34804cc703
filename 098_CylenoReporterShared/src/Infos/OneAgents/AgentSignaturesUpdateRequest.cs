namespace Cyleno.Reporter.Shared.Infos.OneAgents
{
	/// <summary>
	/// Update agent signatures request.
	/// </summary>
	public class AgentSignaturesUpdateRequest
	{
		/// <summary>
		/// Url to fetch signatures. Built-in url if empty.
		/// </summary>
		public string UpdateUrl { get; set; }
	}
}
