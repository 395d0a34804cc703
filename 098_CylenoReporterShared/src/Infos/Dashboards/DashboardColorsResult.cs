namespace Cyleno.Reporter.Shared.Infos.Dashboards
{
	/// <summary>
	/// Available dashboard colors
	/// </summary>
	public class DashboardColorsResult
	{
		/// <summary>
		/// Stores the caller's array as given, so later changes to that array show through this
		/// result.
		/// </summary>
		public DashboardColorsResult(string[] colors)
		{
			// The property is get-only, so the constructor is the one place it is set.
			DashboardColors = colors;
		}

		/// <summary>
		/// Available dashboard hex colors
		/// </summary>
		public string[] DashboardColors { get; }
	}
}
