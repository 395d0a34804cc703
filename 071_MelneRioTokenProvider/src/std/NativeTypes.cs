using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace std
{
	// The C++ standard library types the bridge's signatures name, as C++/CLI lays them out (x64).

	/// <summary>
	/// std::unique_ptr of the provider's _Impl: one pointer.
	/// </summary>
	[NativeCppClass]
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct unique_ptr
	{
	}

	/// <summary>
	/// The unique_ptr's compressed pair (empty deleter and the pointer).
	/// </summary>
	[NativeCppClass]
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct _Compressed_pair
	{
	}

	/// <summary>
	/// std::default_delete of the _Impl: empty.
	/// </summary>
	[NativeCppClass]
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct default_delete
	{
	}

	/// <summary>
	/// std::wstring: a 16-byte union (an 8-character buffer or the pointer to the text), the size and the
	/// capacity.
	/// </summary>
	[NativeCppClass]
	[StructLayout(LayoutKind.Sequential, Size = 32)]
	internal struct wstring
	{
	}

	/// <summary>
	/// The wstring's value part, laid out as wstring.
	/// </summary>
	[NativeCppClass]
	[StructLayout(LayoutKind.Sequential, Size = 32)]
	internal struct _String_val
	{
	}

	/// <summary>
	/// The marshalling context tag passed by value to MarshalToString: empty.
	/// </summary>
	[NativeCppClass]
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct iz
	{
	}

	[NativeCppClass]
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct _Zero_then_variadic_args_t
	{
	}
}
