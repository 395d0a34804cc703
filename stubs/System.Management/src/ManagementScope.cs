// Stand-in for Windows WMI (System.Management) used on Linux, backed by a repository file: connections to a namespace.
using System;

namespace System.Management;

/// <summary>
/// \\host\namespace (no host: the local one; no namespace: root\cimv2). Connect fails as WMI does: a host the
/// repository lacks gives COMException 0x800706BA (RPC server unavailable), refused credentials
/// UnauthorizedAccessException, credentials on a local connection ManagementException LocalCredentials, a missing
/// namespace ManagementException InvalidNamespace. Operations connect on first use.
/// </summary>
public class ManagementScope
{
    private ManagementPath _path;
    private ConnectionOptions _options;
    private RepositoryNamespace _namespace;
    private Repository _repository;

    public ManagementScope() : this(new ManagementPath(), null)
    {
    }

    public ManagementScope(string path) : this(new ManagementPath(path), null)
    {
    }

    public ManagementScope(ManagementPath path) : this(path, null)
    {
    }

    public ManagementScope(string path, ConnectionOptions options) : this(new ManagementPath(path), options)
    {
    }

    public ManagementScope(ManagementPath path, ConnectionOptions options)
    {
        _path = path ?? new ManagementPath();
        _options = options ?? new ConnectionOptions();
    }

    /// <summary>Changing it drops the connection.</summary>
    public ConnectionOptions Options
    {
        get => _options;
        set
        {
            _options = value ?? new ConnectionOptions();
            _namespace = null;
        }
    }

    /// <summary>Changing it drops the connection.</summary>
    public ManagementPath Path
    {
        get => _path;
        set
        {
            _path = value ?? new ManagementPath();
            _namespace = null;
        }
    }

    public bool IsConnected => _namespace != null;

    public void Connect()
    {
        // A bare name ("root") reads as a class path; for a scope it is the namespace.
        var @namespace = _path.NamespacePath.Length > 0 ? _path.NamespacePath : _path.IsClass ? _path.ClassName : @"root\cimv2";
        _namespace = (_repository = Repository.Current).Connect(_path.Server, @namespace, _options);
    }

    internal RepositoryNamespace Initialize()
    {
        lock (this)
        {
            if (_namespace == null || _repository != Repository.Current)
                Connect();
            return _namespace;
        }
    }
}
