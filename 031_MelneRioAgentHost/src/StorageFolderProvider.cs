/*
 * Exposes the configured storage folder; IOptions caches its value, so later config reloads are
 * not seen here, unlike the monitor the host service reads.
 */
using Microsoft.Extensions.Options;
using MelneRio.Agent.Interface;
using MelneRio.Agent.Interface.Models;

namespace MelneRio.Agent.Host
{
    internal class StorageFolderProvider : IStorageFoldersProvider
    {
        private readonly IOptions<OneAgentHostConfig> _options;

        public StorageFolderProvider(IOptions<OneAgentHostConfig> options)
        {
            _options = options;
        }

        public CrossPlatformPath? StorageFolder => _options.Value.Folders.StorageFolder;
    }
}
