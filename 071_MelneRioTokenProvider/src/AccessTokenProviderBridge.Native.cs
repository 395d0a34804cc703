using System;

namespace MelneRio.TokenProvider
{
	/// <summary>
	/// The two compiled C++ helpers the bridge calls: the auto_gcroot destructor and wstring::c_str.
	/// </summary>
	internal static partial class AccessTokenProviderBridge
	{
		/// <summary>
		/// ~auto_gcroot: releases the provider's GCHandle, if it holds one, and clears it.
		/// </summary>
		internal static unsafe void DestroyAutoProvider(msclr.auto_gcroot* a)
		{
			if (*(long*)a != 0L)
			{
				FreeProvider((gcroot*)a);
			}
		}

		/// <summary>
		/// wstring::c_str: the text is in the 8-character buffer while the capacity (at offset 24) is below 8,
		/// else at the pointer stored in its place.
		/// </summary>
		internal static unsafe char* StringValueCStr(std._String_val* a)
		{
			ulong capacity = *(ulong*)((byte*)a + 24);
			return capacity > 7UL ? *(char**)a : (char*)a;
		}
	}
}
