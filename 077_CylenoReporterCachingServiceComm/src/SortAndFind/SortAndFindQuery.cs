namespace Cyleno.Reporter.CachingService.Common.Models.SortAndFind
{
	/// <summary>
	/// SortAndFind base query
	/// </summary>
	public class SortAndFindQuery
	{
		/// <summary>
		///	Constructor
		/// </summary>
		/// <param name="offset"></param>
		/// <param name="limit"></param>
		public SortAndFindQuery(int offset, int limit)
		{
			// Offset is how many items to skip and Limit how many to return; these values are
			// stored unchecked.
			Offset = offset;
			Limit = limit;
		}

		/// <summary>
		/// Whether to return distincted items only
		/// </summary>
		public bool Distinct { get; set; }

		/// <summary>
		/// Query offset
		/// </summary>
		public int Offset { get; set; }

		/// <summary>
		/// Query limit
		/// </summary>
		public int Limit { get; set; }

		/// <summary>
		/// Filter expression
		/// </summary>
		public FilterExpression Filter { get; set; }

		/// <summary>
		/// Sort expressions in apply order
		/// </summary>
		public SortExpression[] Sort { get; set; }

		/// <summary>
		/// Grouping expression
		/// </summary>
		public GroupingExpression Grouping { get; set; }

		/// <summary>
		/// Properties to include into collection (in the form of dynamic objects if necessary)
		/// </summary>
		public string[] SelectedProperties { get; set; }
	}
}
