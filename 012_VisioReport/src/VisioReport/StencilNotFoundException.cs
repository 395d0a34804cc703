/*
 * Raised when the stencil file cannot be opened; the message names its path.
 */
using System;

namespace VisioReport
{
	public class StencilNotFoundException : Exception
	{
		public StencilNotFoundException(string stencilFileName)
			: base("Not found stencil: \"" + stencilFileName + "\"")
		{
		}
	}
}
