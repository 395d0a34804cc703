using System.IO;

namespace MelneRio.ServiceNow.Client;

internal static class Constants
{
    /// <summary>
    /// The monitor's log folder, where LoggerConfigurator writes the client's logs unless given another.
    /// </summary>
    public static string LogsDirectory => Path.Combine(
        Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Cyleno", "Cyleno ONE", "Logs", "Monitor");
}
