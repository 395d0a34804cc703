using System.ComponentModel;
using System.Runtime.InteropServices;
using MelneRio.Agent.Interface.Models;
using Microsoft.Extensions.Logging;

namespace MelneRio.Agent.Deployment.Scenarios.Activities.Services;

/// <summary>
/// A subfolder of a share on a machine (\\machine\share\subfolder), reached with the given account: files copied
/// there are returned as the path the target machine itself sees (the share's local folder), which is what its
/// deployment service is given. Shares are a Windows network feature: elsewhere Initialize throws
/// PlatformNotSupportedException.
/// </summary>
internal sealed class SharedFolder : IDisposable
{
    private readonly ILogger _log;
    private readonly string _machine;
    private readonly string _share;
    private readonly string _subfolder;
    private readonly Credential? _credentials;
    private bool _connected;
    private string _localSharePath = string.Empty;

    public SharedFolder(ILogger log, string machine, string share, string subfolder, Credential? credentials)
    {
        _log = log;
        _machine = machine;
        _share = share;
        // A null subfolder means the share's root.
        _subfolder = subfolder ?? string.Empty;
        _credentials = credentials;
    }

    private string ShareRoot => $@"\\{_machine}\{_share}";

    public void Initialize()
    {
        if (!OperatingSystem.IsWindows())
            throw new PlatformNotSupportedException($"The share {ShareRoot} cannot be reached: shared folders need Windows networking.");

        // dwType 1 is RESOURCETYPE_DISK, a disk share.
        var resource = new NetResource { dwType = 1, lpRemoteName = ShareRoot };
        var user = _credentials == null ? null
            : string.IsNullOrEmpty(_credentials.NetworkCredential.Domain) ? _credentials.NetworkCredential.UserName
            : _credentials.NetworkCredential.Domain + "\\" + _credentials.NetworkCredential.UserName;
        var result = WNetAddConnection2(resource, _credentials?.NetworkCredential.Password, user, 0);
        if (result != 0)
            throw new Win32Exception(result, $"Failed to connect to {ShareRoot}");
        // Set before the share lookup, so Dispose cancels the connection even when the lookup or
        // the folder creation throws.
        _connected = true;

        var shareInfo = IntPtr.Zero;
        // Level 2 returns SHARE_INFO_2, which holds the share's local path. The API allocates the
        // buffer, and it is freed whether or not the call succeeded.
        var status = NetShareGetInfo(_machine, _share, 2, out shareInfo);
        try
        {
            if (status != 0)
                throw new Win32Exception(status, $"Failed to read the local path of {ShareRoot}");
            _localSharePath = Marshal.PtrToStructure<ShareInfo2>(shareInfo).shi2_path;
        }
        finally
        {
            if (shareInfo != IntPtr.Zero)
                NetApiBufferFree(shareInfo);
        }

        Directory.CreateDirectory(Path.Combine(ShareRoot, _subfolder));
        _log.LogInformation("Connected to {Share} ({LocalPath})", ShareRoot, _localSharePath);
    }

    /// <summary>
    /// Copies the file into the subfolder (replacing one of the same name) and returns its path on the target.
    /// </summary>
    public string CopyFile(FileInfo file)
    {
        if (!_connected)
            throw new InvalidOperationException("Initialize the shared folder first.");
        file.CopyTo(Path.Combine(ShareRoot, _subfolder, file.Name), true);
        // The path the target machine sees, e.g. share path C:\Deploy, subfolder agent and file
        // a.msi give C:\Deploy\agent\a.msi.
        var localPath = Path.Combine(_localSharePath, _subfolder, file.Name);
        _log.LogInformation("{File} copied to {Target}", file.FullName, localPath);
        return localPath;
    }

    public void Dispose()
    {
        if (_connected)
        {
            // force true drops the connection even while files on it are still open.
            WNetCancelConnection2(ShareRoot, 0, true);
            _connected = false;
        }
    }

    /// <summary>
    /// A class, so it is passed by reference as the pointer the API expects. The field order must
    /// match NETRESOURCE.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    private class NetResource
    {
        public int dwScope;
        public int dwType;
        public int dwDisplayType;
        public int dwUsage;
        public string? lpLocalName;
        public string? lpRemoteName;
        public string? lpComment;
        public string? lpProvider;
    }

    /// <summary>
    /// The field order and types must match SHARE_INFO_2 for PtrToStructure to read shi2_path.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    private struct ShareInfo2
    {
        public string shi2_netname;
        public uint shi2_type;
        public string shi2_remark;
        public uint shi2_permissions;
        public uint shi2_max_uses;
        public uint shi2_current_uses;
        public string shi2_path;
        public string shi2_passwd;
    }

    [DllImport("mpr.dll", CharSet = CharSet.Unicode)]
    private static extern int WNetAddConnection2(NetResource netResource, string? password, string? username, int flags);

    [DllImport("mpr.dll", CharSet = CharSet.Unicode)]
    private static extern int WNetCancelConnection2(string name, int flags, bool force);

    [DllImport("netapi32.dll", CharSet = CharSet.Unicode)]
    private static extern int NetShareGetInfo(string serverName, string netName, int level, out IntPtr bufPtr);

    [DllImport("netapi32.dll")]
    private static extern int NetApiBufferFree(IntPtr buffer);
}
