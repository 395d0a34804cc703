namespace Cyleno.Reporter.Shared.Infos.OneAgents
{
	/// <summary>
	/// Info about available actions with agent signatures.
	/// </summary>
	public class AgentSignaturesActionsInfo
	{
		/// <summary>
		/// True if update action is available.
		/// </summary>
		public bool UpdateSignaturesActionAvailable { get; set; }

		/// <summary>
		/// True if import action is available.
		/// </summary>
		public bool ImportSignaturesActionAvailable { get; set; }
	}
}
