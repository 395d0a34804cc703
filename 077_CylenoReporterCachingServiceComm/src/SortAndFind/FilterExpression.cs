namespace Cyleno.Reporter.CachingService.Common.Models.SortAndFind
{
	/// <summary>
	/// Base filter expression
	/// </summary>
	public abstract class FilterExpression
	{
		/// <summary>
		/// The name of the Expression triplet's operation
		/// </summary>
		public string Operation { get; set; }
	}
}
