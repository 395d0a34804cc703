/*
 * Placement new returning the supplied address as is, and a matching no-op delete.
 */
namespace MelneRio.TokenProvider
{
	internal static class TypeInfoHelper
	{
		internal static unsafe void* @new(ulong size, void* _Where, l.__clr_placement_new_t tag)
		{
			return _Where;
		}

		internal static unsafe void delete(void* pointer, void* place, l.__clr_placement_new_t tag)
		{
		}
	}
}
