/*
 * Placement new that returns the given address without allocating, paired with a delete that does
 * nothing.
 */
using System.Runtime.CompilerServices;

namespace MelneRio.TokenProvider
{
	internal static class TMethod
	{
		internal static unsafe void* @new(ulong size, void* _Where, g.__clr_placement_new_t tag)
		{
			return _Where;
		}

		internal static unsafe void delete(void* pointer, void* place, g.__clr_placement_new_t tag)
		{
		}
	}
}
