using System.IO;
using Microsoft.Extensions.Logging;

namespace MelneRio.Agent.Security.CylenoSentry;

/// <summary>
/// Loads the shared Cyleno Sentry signature library from the folder named by Folders.SharedCylenoSentry. That
/// library (namespace CylenoSentry.Sdk) is not part of this tree, so nothing can be loaded: the attempt is
/// logged and reported as failed, and signatures cannot be checked while it is not loaded.
/// </summary>
public static class CylenoSentryInitializer
{
    internal static ILogger? Logger { get; private set; }

    /// <summary>
    /// True once the shared library is loaded.
    /// </summary>
    public static bool IsLoaded { get; private set; }

    public static bool TryLoadSharedCylenoSentry(string? folder, ILogger logger)
    {
        if (string.IsNullOrEmpty(folder))
        {
            logger.LogInformation("No shared CylenoSentry folder is configured");
        }
        else if (!Directory.Exists(folder))
        {
            logger.LogWarning("The shared CylenoSentry folder {Folder} does not exist", folder);
        }
        else
        {
            logger.LogError("The shared CylenoSentry library in {Folder} cannot be loaded: the CylenoSentry SDK is not part of this build", folder);
        }

        return IsLoaded;
    }

    public static void SetSentryLogger(ILogger logger)
    {
        Logger = logger;
    }

    public static void TryUnloadSharedCylenoSentry(ILogger logger)
    {
        if (IsLoaded)
        {
            IsLoaded = false;
            logger.LogInformation("The shared CylenoSentry library has been unloaded");
        }
    }
}
