/*
 * Maps the current runtime platform to OsTypeEnum by checking Windows and then Linux. Any other
 * platform throws NotSupportedException.
 */
using System.Runtime.InteropServices;
using MelneRio.Agent.Interface.Models;

namespace MelneRio.Agent.Interface.Utils;

public static class OsTypeResolver
{
    public static OsTypeEnum GetOsType()
    {
        if (RuntimeInformation.IsOSPlatform(OSPlatform.Windows))
            return OsTypeEnum.Windows;

        if (RuntimeInformation.IsOSPlatform(OSPlatform.Linux))
            return OsTypeEnum.Linux;

        throw new NotSupportedException("Failed to perform the operation. Unknown operating system.");
    }
}
