/*
 * Read-only logging switches, grouped into task settings (lifecycle, state, usage) and collection
 * settings (lifecycle, state).
 */
namespace MelneRio.Collector.Backup.Settings.Log;

public interface ICollectionSettings
{
    bool Lifecycle { get; }

    bool State { get; }
}

public interface ISettings
{
    ITaskSettings Task { get; }
    ICollectionSettings Collection { get; }
}

public interface ITaskSettings
{
    bool Lifecycle { get; }

    bool State { get; }

    bool Usage { get; }
}
