using System;

namespace Cyleno.Setup.Extensions.Types;

/// <summary>
/// The roles that the installer asks a plug-in class for, as flags: an install extension, a function,
/// or both.
/// </summary>
[Flags]
public enum ExtensionTypes : uint
{
    eET_Install = 1,
    eET_Function = 2,
}
