using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace msclr
{
	/// <summary>
	/// msclr::auto_gcroot of the managed provider: one GCHandle.
	/// </summary>
	[NativeCppClass]
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct auto_gcroot
	{
	}
}
