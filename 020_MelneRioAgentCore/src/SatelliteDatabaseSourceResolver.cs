/*
 * Builds a database file path inside the satellite storage folder after expanding environment
 * variables in the folder part only.
 */
using MelneRio.Agent.Interface;

namespace MelneRio.Agent.Core;

#nullable enable

public class SatelliteDatabaseSourceResolver : IDatabaseSourceResolver
{
    private readonly IStorageFoldersProvider _storageFolderProvider;

    public SatelliteDatabaseSourceResolver(IStorageFoldersProvider storageFolderProvider)
    {
        _storageFolderProvider = storageFolderProvider;
    }

    public string Resolve(string databaseFileName)
    {
        // With no storage folder, Path.Combine returns the bare file name, relative to the working
        // directory.
        var databaseFolderPath = _storageFolderProvider.StorageFolder?.ToString() ?? string.Empty;

        string databasePath = Path.Combine(databaseFolderPath.ReplacePathVariables(), databaseFileName);

        return databasePath;
    }
}
