/*
 * Exposes logging settings through the Log property.
 */
namespace MelneRio.Collector.Backup.Settings;

public interface ISettings
{
    Log.ISettings Log { get; }
}
