namespace Cyleno.Reporter.CachingService.Common.Models.SortAndFind
{
	/// <summary>
	/// SortAndFind Expression for grouping
	/// </summary>
	public class SortAndFindGroupBy : IGrouping
	{
		/// <inheritdoc />
		public string Key { get; set; }
	}
}
