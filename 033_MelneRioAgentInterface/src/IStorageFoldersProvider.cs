/*
 * Exposes the storage folder, which is nullable and may be unset.
 */
using MelneRio.Agent.Interface.Models;

namespace MelneRio.Agent.Interface;

public interface IStorageFoldersProvider
{
    CrossPlatformPath? StorageFolder { get; }
}
