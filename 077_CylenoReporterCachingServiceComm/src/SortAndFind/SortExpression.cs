namespace Cyleno.Reporter.CachingService.Common.Models.SortAndFind
{
	/// <summary>
	/// Sort expression
	/// </summary>
	public class SortExpression
	{
		/// <summary>
		/// Name of the property to sort by
		/// </summary>
		public string Property { get; set; }

		/// <summary>
		/// Direction to sort in
		/// </summary>
		public Direction Direction { get; set; }

		/// <summary>
		/// Collation type to sort with
		/// </summary>
		public Collation Collation { get; set; }
	}
}
