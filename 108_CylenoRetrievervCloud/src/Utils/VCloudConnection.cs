namespace Cyleno.Retriever.vCloud.Utils;

using Cyleno.Retriever.vCloud.Config;
using Cyleno.Retriever.vCloud.Exceptions;
using EvteTo.vCloud.Api.Schema.Version;
using MelneRio.EvteTo.vCloud.Api;
using Utilities;

/// <summary>
/// A logged-in provider session on a vCloud Director server and the services the retrievers query through it.
/// </summary>
public class VCloudConnection : IDisposable
{
    /// <summary>
    /// API versions this retriever speaks, newest first: the first one the server lists is used.
    /// </summary>
    private static readonly string[] SupportedApiVersions = { "39.0", "38.1", "38.0", "37.3", "37.2", "37.1", "37.0", "36.3", "36.2", "36.1", "36.0", "35.2", "35.0", "34.0", "33.0", "32.0" };

    private readonly VCloudConnectionConfig _config;

    public Client Client { get; }

    public string HostName => _config.Host;

    public string Username => _config.Username;

    public string Password => _config.Password;

    public QueryService QueryService => Client.QueryService;

    public AdminService AdminService => Client.AdminService;

    public ExtensionService ExtensionService => Client.AdminService.ExtensionService;

    public VCloudConnection(VCloudConnectionConfig config)
    {
        _config = config;
        Client = new Client(config.Url) { Timeout = config.Timeout, RetryCount = config.RetryCount };
        Client.LogInfo = BaseLog.WriteInfo;
        Client.LogError = BaseLog.WriteError;
    }

    /// <summary>
    /// Picks the newest API version both sides support and logs in as provider. A server without any of them gives
    /// VCloudApiNotSupportedVersionException; a refused login VCloudLoginException.
    /// </summary>
    public async Task Connect(CancellationToken cancellationToken)
    {
        Dictionary<string, VersionInfoType> versions = (await Client.GetSupportedVersionAsync(cancellationToken)).VersionInfo
            .ToDictionary(v => v.Version);

        VersionInfoType version = SupportedApiVersions.Where(versions.ContainsKey).Select(v => versions[v]).FirstOrDefault();
        if (version == null)
            throw new VCloudApiNotSupportedVersionException();

        try
        {
            await Client.LoginAsync(version, Username, Password, true, cancellationToken);
        }
        catch (Exception ex) when (ex is not OperationCanceledException)
        {
            throw new VCloudLoginException(ex);
        }
    }

    public void Dispose()
    {
        Client.Dispose();
    }
}
