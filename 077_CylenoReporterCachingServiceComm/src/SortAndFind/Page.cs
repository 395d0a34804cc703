/*
 * Generic page of results holding the items and a total count; the explicit IPageInfo members
 * report an item type name and a count without needing to know TOut.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Cyleno.Reporter.CachingService.Common.Models.SortAndFind
{
	public class Page<TSource, TOut> : IPage<TSource, TOut>
	{
		/// <inheritdoc />
#pragma warning disable IDE1006
		public static Page<TSource, TOut> Empty =
#pragma warning restore IDE1006
			new Page<TSource, TOut> { Items = new List<TOut>(), TotalCount = 0 };
		
		/// <inheritdoc />
		public IEnumerable<TOut> Items { get; set; }

		/// <inheritdoc />
		public int TotalCount { get; set; }

		string IPageInfo.ItemsTypeName => GetItemName(Items);

		/// <summary>
		/// Returns -1 when Items is not a collection, while GetItemsCount returns 0 in that case.
		/// </summary>
		int IPageInfo.ItemsCount =>
			Items is ICollection<TOut> items ? items.Count :
			Items is ICollection collection ? collection.Count :
			-1;

		internal static string GetItemName(IEnumerable<TOut> items)
		{
			// The first element's runtime type is used only when TOut is object and Items is a
			// collection. For example, a List<object> starting with a string gives String, while
			// an empty list gives Object.
			return (typeof(TOut) == typeof(object) 
				       ? items as ICollection<TOut> 
				       : null)?.FirstOrDefault()?.GetType().Name ?? typeof(TOut).Name;
		}

		internal static int GetItemsCount(IEnumerable<TOut> items)
		{
			return items is ICollection<TOut> collection ? collection.Count : 0;
		}
	}
}
