/*
 * Exposes the storage folder from the options-bound agent config.
 */
using Microsoft.Extensions.Options;
using MelneRio.Agent.Core;
using MelneRio.Agent.Interface;
using MelneRio.Agent.Interface.Models;

namespace MelneRio.Agent.Service.Configuration;

internal class StorageFolderProvider : IStorageFoldersProvider
{
    private readonly IOptions<OneAgentConfig> _options;

    public StorageFolderProvider(IOptions<OneAgentConfig> options)
    {
        _options = options;
    }

    /// <summary>
    /// Read again from the options on each access, and can be null.
    /// </summary>
    public CrossPlatformPath? StorageFolder => _options.Value.Folders.StorageFolder;
}
