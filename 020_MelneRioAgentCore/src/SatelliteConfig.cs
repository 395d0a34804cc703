/*
 * Defines a satellite process's settings: identity values bound from keys that ConfigureSatellite
 * sets before binding, its connection to the agent, folders and logging.
 */
using MelneRio.Agent.Configuration;
using MelneRio.Agent.Interface.Models;
#nullable enable

namespace MelneRio.Agent.Core;

public class SatelliteConfig
{
    [YamlCustom(DoNotSave = true)]
    public AgentId AgentId { get; set; }

    [YamlCustom(DoNotSave = true)]
    public AgentType AgentType { get; set; }

    [YamlCustom(DoNotSave = true)]
    public string? Config { get; set; }

    [YamlCustom(DoNotSave = true)]
    public SatelliteType SatelliteType { get; set; }

    [YamlCustom(DoNotSave = true)]
    public SatelliteId SatelliteId { get; set; }

    /// <summary>
    /// null! gives no instance; a missing Connection section leaves it null, which makes
    /// BuildSatelliteSafe's Enable check throw so the build reports failure.
    /// </summary>
    public SatelliteConnectionConfig Connection { get; set; } = null!;

    public SatelliteFoldersConfig Folders { get; set; } = null!;

    public LoggerGlobalConfig Logging { get; set; } = null!;
}

public class SatelliteFoldersConfig
{
    [YamlCustom(SingleLine = true, HideIfDefault = true)]
    public CrossPlatformPath ConfigFolder { get; set; }

    [YamlCustom(SingleLine = true, HideIfDefault = true)]
    public CrossPlatformPath StorageFolder { get; set; }
}

public class SatelliteConnectionConfig
{
    public bool Enable { get; set; }

    /// <summary>
    /// Nullable so an unset port stays null rather than becoming zero.
    /// </summary>
    public int? AgentPort { get; set; }

    public TimeSpan ReconnectDelay { get; set; }

    public bool ForceReconnectOnStart { get; set; }

    [YamlCustom(SingleLine = true, HideIfDefault = true)]
    public Dictionary<string, string>? ClientTags { get; set; }

    public NetworkPierId? PeerId { get; set; }
}
