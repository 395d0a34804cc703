using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace MelneRio.Reporter.DocGen.UnmanagedResources;

/// <summary>
/// BreakIteratorSafeHandle imports the Windows name of ICU 72 ("icuuc72.dll"); elsewhere the same
/// library, with the same versioned entry points (ubrk_open_72, ...), is "libicuuc.so.72".
/// </summary>
internal static class IcuLibraryResolver
{
    private const string WindowsIcuLibrary = "icuuc72.dll";
    private const string UnixIcuLibrary = "libicuuc.so.72";

#pragma warning disable CA2255 // the resolver must be in place before the first ICU call of any caller
    [ModuleInitializer]
    internal static void Register()
    {
        NativeLibrary.SetDllImportResolver(typeof(IcuLibraryResolver).Assembly, Resolve);
    }
#pragma warning restore CA2255

    private static IntPtr Resolve(string libraryName, Assembly assembly, DllImportSearchPath? searchPath)
    {
        // Zero leaves every other name, and the Windows name on Windows, to the default probing.
        if (libraryName != WindowsIcuLibrary || OperatingSystem.IsWindows())
        {
            return IntPtr.Zero;
        }

        return NativeLibrary.Load(UnixIcuLibrary, assembly, searchPath);
    }
}
