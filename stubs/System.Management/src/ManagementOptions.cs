// Stand-in for Windows WMI (System.Management) used on Linux, backed by a repository file: connection and call options.
using System;
using System.Collections.Generic;

namespace System.Management;

public enum AuthenticationLevel
{
    Default = 0,
    None = 1,
    Connect = 2,
    Call = 3,
    Packet = 4,
    PacketIntegrity = 5,
    PacketPrivacy = 6,
    Unchanged = -1
}

public enum ImpersonationLevel
{
    Default = 0,
    Anonymous = 1,
    Identify = 2,
    Impersonate = 3,
    Delegate = 4
}

/// <summary>Named values passed to the provider with a call; the repository does not read them.</summary>
public class ManagementNamedValueCollection
{
    private readonly Dictionary<string, object> _values = new(StringComparer.OrdinalIgnoreCase);

    public void Add(string name, object value) => _values[name] = value;

    public ManagementNamedValueCollection Clone()
    {
        var copy = new ManagementNamedValueCollection();
        foreach (var pair in _values)
            copy._values[pair.Key] = pair.Value is ICloneable cloneable ? cloneable.Clone() : pair.Value;
        return copy;
    }
}

public abstract class ManagementOptions
{
    public ManagementNamedValueCollection Context { get; set; }

    /// <summary>The repository answers at once, so no call runs into it.</summary>
    public TimeSpan Timeout { get; set; } = TimeSpan.MaxValue;
}

/// <summary>Rewindable false gives a collection that can be walked once, through one shared cursor.</summary>
public class EnumerationOptions : ManagementOptions
{
    public EnumerationOptions()
    {
    }

    public EnumerationOptions(ManagementNamedValueCollection context, TimeSpan timeout, int blockSize, bool rewindable,
        bool returnImmediatley, bool useAmendedQualifiers, bool ensureLocatable, bool prototypeOnly, bool directRead,
        bool enumerateDeep)
    {
        Context = context;
        Timeout = timeout;
        BlockSize = blockSize;
        Rewindable = rewindable;
        ReturnImmediately = returnImmediatley;
        UseAmendedQualifiers = useAmendedQualifiers;
        EnsureLocatable = ensureLocatable;
        PrototypeOnly = prototypeOnly;
        DirectRead = directRead;
        EnumerateDeep = enumerateDeep;
    }

    public int BlockSize { get; set; } = 1;
    public bool DirectRead { get; set; }
    public bool EnsureLocatable { get; set; }
    public bool EnumerateDeep { get; set; }
    public bool PrototypeOnly { get; set; }
    public bool ReturnImmediately { get; set; } = true;
    public bool Rewindable { get; set; } = true;
    public bool UseAmendedQualifiers { get; set; }
}

public class ObjectGetOptions : ManagementOptions
{
    public ObjectGetOptions()
    {
    }

    /// <summary>The repository holds no qualifiers, so there are no amended ones to ask for.</summary>
    public ObjectGetOptions(ManagementNamedValueCollection context, TimeSpan timeout, bool useAmendedQualifiers)
    {
        Context = context;
        Timeout = timeout;
    }
}

public class InvokeMethodOptions : ManagementOptions
{
}

/// <summary>
/// Username and Password are checked against the host's "credentials" entry of the repository, where it has one;
/// a local connection refuses them (ManagementStatus.LocalCredentials), as WMI does.
/// </summary>
public class ConnectionOptions : ManagementOptions
{
    private string _password;

    public AuthenticationLevel Authentication { get; set; } = AuthenticationLevel.Unchanged;
    public string Authority { get; set; }
    public bool EnablePrivileges { get; set; }
    public ImpersonationLevel Impersonation { get; set; } = ImpersonationLevel.Impersonate;
    public string Locale { get; set; }
    public string Username { get; set; }

    public string Password
    {
        set => _password = value;
    }

    internal string GetPassword() => _password;

    public object Clone()
    {
        var copy = (ConnectionOptions)MemberwiseClone();
        copy.Context = Context?.Clone();
        return copy;
    }
}
