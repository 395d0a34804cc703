using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace cyleno.one.tokenprovider
{
	/// <summary>
	/// The native token provider class of the C++ half, as the bridge sees it: its one field is the pointer
	/// (std::unique_ptr) to its _Impl, and the _Impl's one field is the GCHandle (msclr::auto_gcroot) of the
	/// managed MelneRio.TokenProvider.AccessTokenProvider.
	/// </summary>
	[NativeCppClass]
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct AccessTokenProvider
	{
		[NativeCppClass]
		[StructLayout(LayoutKind.Sequential, Size = 8)]
		internal struct _Impl
		{
		}
	}
}
