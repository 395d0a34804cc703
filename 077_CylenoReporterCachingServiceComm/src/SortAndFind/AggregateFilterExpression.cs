using System.Collections.Generic;
using Newtonsoft.Json;

namespace Cyleno.Reporter.CachingService.Common.Models.SortAndFind
{
	/// <summary>
	/// Aggregate filter expression
	/// </summary>
	[JsonConverter(typeof(AggregateFilterExpressionConverter))]
	public class AggregateFilterExpression : FilterExpression
	{
		/// <summary>
		/// Gets or sets inner expressions
		/// </summary>
		public IEnumerable<FilterExpression> Items { get; set; }
	}
}
