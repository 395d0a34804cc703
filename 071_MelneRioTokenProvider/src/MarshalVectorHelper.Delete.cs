using System.Runtime.InteropServices;

namespace MelneRio.TokenProvider
{
	/// <summary>
	/// The one native import of MarshalVectorHelper.cs (left out of the build: its imports name no library,
	/// DllImport("")) that the bridge calls: the sized operator delete, over the runtime's native memory, where
	/// a plain C# caller allocates the _Impl (NativeMemory.Alloc).
	/// </summary>
	internal static class MarshalVectorHelper
	{
		internal static unsafe void delete(void* pointer, ulong size)
		{
			NativeMemory.Free(pointer);
		}
	}
}
