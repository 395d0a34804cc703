using System.IO;

namespace MelneRio.Collector.Vbm;

internal static class Constants
{
    /// <summary>
    /// The monitor's log folder, where SetupLog writes the collector's rolling logs.
    /// </summary>
    public static string LogsDirectory => Path.Combine(
        Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Cyleno", "Cyleno ONE", "Logs", "Monitor");
}
