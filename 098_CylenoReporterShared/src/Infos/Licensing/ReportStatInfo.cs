using System;

namespace Cyleno.Reporter.Shared.Infos.Licensing
{
	/// <summary>
	/// Report stats information
	/// </summary>
	public class ReportStatInfo
	{
		/// <summary>
		/// Platform id
		/// </summary>
		/// <example>77d827fb-0bd0-4fb2-b4f8-db3ed9e3ddad</example>
		public Guid PlatformId { get; set; }
		/// <summary>
		/// Platform type id
		/// </summary>
		/// <example>1</example>
		public int PlatformType { get; set; }
		/// <summary>
		/// Platform
		/// </summary>
		/// <example>0</example>
		public int Platform { get; set; }
		/// <summary>
		/// Used objects
		/// </summary>
		/// <example>0</example>
		public int UsedObj { get; set; }
		/// <summary>
		/// New objects
		/// </summary>
		/// <example>0</example>
		public int NewObj { get; set; }
		/// <summary>
		/// Currently unused, previously was deleted objects count
		/// </summary>
		/// <example>0</example>
		public int RemovedObj { get; set; }
		/// <summary>
		/// Total units
		/// </summary>
		/// <example>2</example>
		public double UsedInst { get; set; }
		/// <summary>
		/// New units
		/// </summary>
		/// <example>0</example>
		public double NewInst { get; set; }
		/// <summary>
		/// Currently unused, previously was deleted units
		/// </summary>
		/// <example>2</example>
		public double RemovedInst { get; set; }
		/// <summary>
		/// Note
		/// </summary>
		public string Note { get; set; }
	}
}
