namespace Cyleno.Reporter.Shared.Infos.NotificationBell
{
	/// <summary>
	/// Request to execute Cyleno One action by name
	/// </summary>
	public class ExecuteActionRequest
	{
		/// <summary>
		/// Name of the action to execute
		/// </summary>
		public string Name { get; set; }

		/// <summary>
		/// Array of parameters
		/// </summary>
		public ParameterValueInfo[] Parameters { get; set; }
	}
}
