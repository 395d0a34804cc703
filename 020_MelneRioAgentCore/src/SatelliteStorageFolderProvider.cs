/*
 * Exposes a per-agent storage folder derived from bound satellite options.
 */
using Microsoft.Extensions.Options;
using MelneRio.Agent.Interface;
using MelneRio.Agent.Interface.Models;

namespace MelneRio.Agent.Core;

#nullable enable

public class SatelliteStorageFolderProvider<TConfig> : IStorageFoldersProvider where TConfig : SatelliteConfig
{
    private readonly IOptions<TConfig> _options;

    public SatelliteStorageFolderProvider(
        IOptions<TConfig> options
    )
    {
        _options = options;
    }

    /// <summary>
    /// Recomputed on every read from IOptions.Value, combining the configured folder with the agent
    /// id text through CrossPlatformPath's + operator.
    /// </summary>
    public CrossPlatformPath? StorageFolder => _options.Value.Folders.StorageFolder + _options.Value.AgentId.ToString();
}
