/*
 * Multiplies two unsigned 32-bit values and returns 0 with the product, or a negative error code
 * on overflow.
 */
using System.Runtime.CompilerServices;

namespace MelneRio.TokenProvider
{
	internal static class CSafeIntHelper
	{
		internal static unsafe int SafeMultiply(uint* piResult, uint iLeft, uint iRight)
		{
			ulong product = (ulong)iLeft * (ulong)iRight;
			// The 64-bit product cannot itself overflow. For example, 65536 * 65536 = 4294967296
			// exceeds uint.MaxValue, so the error is returned and *piResult is not written.
			if (product > uint.MaxValue)
			{
				return -2147024362;
			}
			*piResult = (uint)product;
			return 0;
		}
	}
}
