/*
 * Defines the shape of the agent's settings as bound from configuration: identity values, server
 * connection and reconnect timing, satellite process handling with per-satellite overrides,
 * folders, logging, optional security and product monitoring. Sections initialised with null! get
 * no default instance, so a missing section leaves them null; Security is declared nullable
 * instead, and ProductsMonitoring starts with an instance.
 */
using MelneRio.Agent.Configuration;
using MelneRio.Agent.Interface.Models;
using MelneRio.Agent.Interface.Models.Products;

#nullable enable

namespace MelneRio.Agent.Core;

public class OneAgentConfig
{
    public AgentId AgentId { get; set; }

    public AgentInstanceId InstanceId { get; set; }

    public AgentType AgentType { get; set; }

    [YamlCustom(DoNotSave = true)]
    public string? Config { get; set; }

    /// <summary>
    /// null! only silences the nullable warning; if the Connection section is absent the property
    /// stays null and dereferencing it throws NullReferenceException.
    /// </summary>
    public AgentConnectionConfig Connection { get; set; } = null!;

    public SatellitesConfig Satellites { get; set; } = null!;

    public CommonFoldersConfig Folders { get; set; } = null!;

    public LoggerGlobalConfig Logging { get; set; } = null!;

    /// <summary>
    /// Null when the configuration has no such section: no signature checks of installed satellites.
    /// </summary>
    public AgentSecurityConfig? Security { get; set; }

    public ProductsMonitoringConfig ProductsMonitoring { get; set; } = new();
}

public class AgentConnectionConfig
{
    public bool Enable { get; set; }

    public string? HostName { get; set; }

    public int Port { get; set; }

    public string? ServerCertThumbprint { get; set; }

    public string? ClientCertThumbprint { get; set; }

    public TimeSpan ReconnectShortRetryDelay { get; set; }

    public TimeSpan ReconnectLongRetryDelay { get; set; }

    public int ReconnectMaxShortRetries { get; set; }

    public int ReconnectCurrentRetry { get; set; }

    /// <summary>
    /// Nullable TimeSpans keep an absent setting (null) apart from an explicit zero, which a plain
    /// TimeSpan cannot do.
    /// </summary>
    public TimeSpan? ReconnectDelayScatter { get; set; }

    public DateTime? LastConnectionAttempt { get; set; }

    public TimeSpan RegistrationRetryDelay { get; set; }

    public TimeSpan MaxRegistrationRetryDelay { get; set; }

    public TimeSpan? HeartbeatPeriod { get; set; }

    public TimeSpan? HeartbeatCollectTimeout { get; set; }
}

public class SatellitesConfig
{
    public bool Enable { get; set; }

    [YamlCustom(SingleLine = true)]
    public List<string> PreinstalledSatellitesFolders { get; set; } = [];

    [YamlCustom(DoNotSave = true)]
    public int? Port { get; set; }

    public TimeSpan RestartDelay { get; set; }

    public TimeSpan MaxRestartDelay { get; set; }

    public TimeSpan OnStartConnectionTimeout { get; set; }

    public bool RedirectConsole { get; set; }

    public bool RedirectConsoleToLog { get; set; }

    [YamlCustom(HideIfDefault = true)]
    public bool DisableValidation { get; set; }

    /// <summary>
    /// A package whose MD5 hash is not the one its supplier gave is refused (otherwise only noted).
    /// </summary>
    [YamlCustom(HideIfDefault = true)]
    public bool DenyInvalidMd5 { get; set; }

    /// <summary>
    /// Starts as an empty dictionary, so lookups work when the configuration defines no
    /// per-satellite options.
    /// </summary>
    public Dictionary<string, SatelliteConfigOptions> Options { get; set; } = new();
}

public class AgentSecurityConfig
{
    /// <summary>
    /// The Cyleno Sentry signatures of each installed satellite are checked before it is started.
    /// </summary>
    public bool CheckSignatures { get; set; }
}

/// <summary>
/// Each nullable flag keeps unset (null) apart from an explicit false, so a per-satellite entry can
/// leave a setting unspecified.
/// </summary>
public class SatelliteConfigOptions
{
    public bool? Enable { get; set; }

    [YamlCustom(HideIfDefault = true)]
    public bool? RedirectConsole { get; set; }

    [YamlCustom(HideIfDefault = true)]
    public bool? RedirectConsoleToLog { get; set; }

    [YamlCustom(HideIfDefault = true)]
    public bool? RestartOnFailure { get; set; }

    [YamlCustom(HideIfDefault = true)]
    public bool? WaitConnectionOnStart { get; set; }
}

public class ProductsMonitoringConfig
{
    public bool CollectRuntimeInfo { get; set; }

    /// <summary>
    /// Defaults to three minutes when the configuration gives no PollingInterval.
    /// </summary>
    public TimeSpan PollingInterval { get; set; } = TimeSpan.FromMinutes(3);

    [YamlCustom(HideIfDefault = true)]
    public VbrHighAvailabilityRole? VbrRoleTest { get; set; }
}
