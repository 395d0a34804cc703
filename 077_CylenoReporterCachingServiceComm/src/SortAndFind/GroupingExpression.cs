using System.Collections.Generic;

namespace Cyleno.Reporter.CachingService.Common.Models.SortAndFind
{
	/// <summary>
	/// Grouping expression
	/// </summary>
	public class GroupingExpression
	{
		/// <summary>
		/// For what properties to group
		/// </summary>
		public IEnumerable<string> GroupBy { get; set; }
	}
}
