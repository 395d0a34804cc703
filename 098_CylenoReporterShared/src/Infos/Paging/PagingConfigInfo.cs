using System.ComponentModel;

namespace Cyleno.Reporter.Shared.Infos.Paging
{
	/// <summary>
	/// The defaults differ: DefaultValue says 100, but a new instance has Limit int.MaxValue, which
	/// means no limit.
	/// </summary>
	public class PagingConfigInfo
	{
		/// <summary>
		/// Offset
		/// </summary>
		///	<example>0</example>
		[DefaultValue(0)]
		public int Offset { get; set; } = 0;
		/// <summary>
		/// Limit
		/// </summary>
		///	<example>100</example>
		[DefaultValue(100)]
		public int Limit { get; set; } = int.MaxValue;
	}
}
