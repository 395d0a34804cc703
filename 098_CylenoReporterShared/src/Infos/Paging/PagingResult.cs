using System.Collections.Generic;

namespace Cyleno.Reporter.Shared.Infos.Paging
{
	/// <summary>
	/// Count is taken from the collection passed in, at construction time. Total is supplied by the
	/// caller and is not checked against Count.
	/// </summary>
	public class PagingResult<T>
	{
		/// <summary>
		/// Requested items
		/// </summary>
		public IEnumerable<T> Items { get; }
		/// <summary>
		/// Number of returned items on current page
		/// </summary>
		///	<example>2</example>
		public int Count { get; set; }
		/// <summary>
		/// Total number of items across all pages
		/// </summary>
		///	<example>2</example>
		public int Total { get; set; }

		public PagingResult(ICollection<T> items, int total)
		{
			Items = items;
			Count = items.Count;
			Total = total;
		}
	}
}
