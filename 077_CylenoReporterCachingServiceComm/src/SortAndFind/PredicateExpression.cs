namespace Cyleno.Reporter.CachingService.Common.Models.SortAndFind
{
	/// <summary>
	/// Predicate filter expression
	/// </summary>
	public class PredicateExpression : FilterExpression
	{
		/// <summary>
		/// Predicate property name
		/// </summary>
		public string Property { get; set; }

		/// <summary>
		/// Predicate value
		/// </summary>
		public object Value { get; set; }

		/// <summary>
		/// Collation type
		/// </summary>
		public Collation Collation { get; set; }
	}
}
