/*
 * Root settings that expose only the fixed log settings.
 */
namespace MelneRio.Collector.Backup.Settings
{
    public class Settings : ISettings
    {
        public Log.ISettings Log { get; } = new Log.Settings();
    }
}
