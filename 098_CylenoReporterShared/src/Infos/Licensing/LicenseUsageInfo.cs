namespace Cyleno.Reporter.Shared.Infos.Licensing
{
	/// <summary>
	/// License usage information
	/// </summary>
	public class LicenseUsageInfo
	{
		/// <summary>
		/// Total number of licensed units
		/// </summary>
		/// <example>100</example>
		public double TotalInst { get; set; }
		/// <summary>
		/// Number of used units
		/// </summary>
		/// <example>100</example>
		public double UsedInst { get; set; }
		/// <summary>
		/// Number of new units
		/// </summary>
		/// <example>0</example>
		public double NewInst { get; set; }
		/// <summary>
		/// Stats information
		/// </summary>
		public StatInfo[] Usage { get; set; }
	}
}
