using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

/// <summary>
/// gcroot of the managed provider: one GCHandle.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct gcroot
{
}

/// <summary>
/// The suite's native string type (std::wstring).
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 32)]
internal struct tstring
{
}
