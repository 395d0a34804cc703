/*
 * Holds one path for Windows and one for Linux, and resolves only the one matching the running OS
 * into _result, which ToString returns. Each constructor argument and each init accessor goes
 * through Setter. Setter keeps the raw string and, only for the current OS, runs FormatPath to
 * expand environment variables and make the path absolute. Any OS other than Linux is treated as
 * Windows.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using ProtoBuf;

namespace MelneRio.Agent.Interface.Models;


[ProtoContract]
public readonly struct CrossPlatformPath
{
    private static readonly Lazy<OSPlatform> OsType = new(() => RuntimeInformation.IsOSPlatform(OSPlatform.Linux) ? OSPlatform.Linux : OSPlatform.Windows, LazyThreadSafetyMode.None);
    private readonly string _result;
    private readonly string _windows;
    private readonly string _linux;

    public CrossPlatformPath(string windows, string linux)
    {
        // _result needs a value before it can be passed by ref to Setter.
        _result = null;
        _windows = Setter(windows, OsType.Value == OSPlatform.Windows, () => FormatPath(OSPlatform.Windows, windows), ref _result);
        _linux = Setter(linux, OsType.Value == OSPlatform.Linux, () => FormatPath(OSPlatform.Linux, linux), ref _result);
    }

    [ProtoMember(1)]
    public string Windows
    {
        get => _windows;
        init => _windows = Setter(value, OsType.Value == OSPlatform.Windows, () => FormatPath(OSPlatform.Windows, value), ref _result);
    }
        

    [ProtoMember(2)]
    public string Linux
    {
        get => _linux;
        init => _linux = Setter(value, OsType.Value == OSPlatform.Linux, () => FormatPath(OSPlatform.Linux, value), ref _result);
    }

    private static string Setter(string value, bool execAction, Func<string> action, ref string actionResult)
    {
        if (execAction)
            actionResult = action();

        return value;
    }

    /// <summary>
    /// A null value becomes an empty string before expansion; both branches do the same work.
    /// </summary>
    private static string FormatPath(OSPlatform osType, string value)
    {
        return osType switch
        {
            OSPlatform when osType == OSPlatform.Windows => Path.GetFullPath(Environment.ExpandEnvironmentVariables(value ?? string.Empty)),
            OSPlatform when osType == OSPlatform.Linux => Path.GetFullPath(Environment.ExpandEnvironmentVariables(value ?? string.Empty)),
            _ => throw new NotSupportedException($"OsType {osType} is not supported")
        };
    }

    /// <summary>
    /// A default instance, never constructed or initialised, returns an empty string.
    /// </summary>
    public override string ToString() => _result ?? "";

    public static explicit operator string(CrossPlatformPath value) => value.ToString();

    /// <summary>
    /// Appends value2 to both raw paths and builds a new instance, so _result is resolved again.
    /// </summary>
    public static CrossPlatformPath operator +(CrossPlatformPath value1, string value2) =>
        new(Path.Combine(value1.Windows, value2), Path.Combine(value1.Linux, value2));
}
