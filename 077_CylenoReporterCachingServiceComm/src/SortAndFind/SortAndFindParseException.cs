/*
 * Parse failure for sort-and-find requests; a null uiText falls back to the generic DefaultText
 * message.
 */
using System;

namespace Cyleno.Reporter.CachingService.Common.Models.SortAndFind
{
	/// <summary>
	/// Sort and Find parse exception
	/// </summary>
	public class SortAndFindParseException : Exception
	{
		private const string DefaultText = "Invalid request parameters";

		/// <inheritdoc />
		public SortAndFindParseException(string uiText = null, Exception innerException = null)
			: base(uiText ?? DefaultText, innerException)
		{
		}
	}
}
