using System;

namespace Cyleno.Reporter.Shared.Infos.Licensing
{
	/// <summary>
	/// Adjust detailed information
	/// </summary>
	public class AdjustDetailedInfo
	{
		/// <summary>
		/// Old count of objects
		/// </summary>
		public int OldObjCount { get; set; }
		/// <summary>
		/// New count of objects
		/// </summary>
		public int NewObjCount { get; set; }
		/// <summary>
		/// Old count of points
		/// </summary>
		public double OldPoints { get; set; }
		/// <summary>
		/// New count of points
		/// </summary>
		public double NewPoints { get; set; }
		/// <summary>
		/// Note
		/// </summary>
		public string Note { get; set; }
		/// <summary>
		/// Platform id
		/// </summary>
		public Guid PlatformId { get; set; }
		/// <summary>
		/// Platform type
		/// </summary>
		public int PlatformType { get; set; }
	}
}
