/*
 * Placement new and delete that neither allocate nor free, plus the size of a wide buffer for
 * converting a multibyte string.
 */
using System;
using System.Runtime.CompilerServices;

namespace MelneRio.TokenProvider
{
	internal static class WordBitsHelper
	{
		internal static unsafe void* @new(ulong size, void* _Where, o.__clr_placement_new_t tag)
		{
			return _Where;
		}

		internal static unsafe void delete(void* pointer, void* place, o.__clr_placement_new_t tag)
		{
		}

		internal static unsafe ulong GetWideCharBufferSize(sbyte* _str, ulong _count)
		{
			// The count must fit the int length parameter of MultiByteToWideChar, so anything
			// above int.MaxValue is rejected.
			if (_count > 2147483647UL)
			{
				throw new ArgumentOutOfRangeException("Size of string exceeds INT_MAX.");
			}
			ulong length = (ulong)MarshalVectorHelper.MultiByteToWideChar(3U, 0U, _str, (int)_count, null, 0);
			if (length == 0UL && _count != 0UL)
			{
				throw new ArgumentException("Conversion from MultiByte to WideChar failed.  Please check the content of the string and/or locale settings.");
			}
			// One extra slot is added for the terminator: if the conversion reports 5 characters,
			// 6 is returned.
			return length + 1UL;
		}

		internal static unsafe std._Nontrivial_dummy_type* ConstructDummy(std._Nontrivial_dummy_type* a)
		{
			return a;
		}
	}
}
