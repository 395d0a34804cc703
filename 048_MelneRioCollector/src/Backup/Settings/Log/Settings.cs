/*
 * Hard-wired log settings where every task and collection flag returns true, so none can be
 * switched off.
 */
namespace MelneRio.Collector.Backup.Settings.Log
{
    internal class Settings : ISettings
    {
        public ITaskSettings Task { get; } = new TaskSettings();

        public ICollectionSettings Collection { get; } = new CollectionSettings();

        class TaskSettings : ITaskSettings
        {
            public bool Lifecycle => true;

            public bool State => true;

            public bool Usage => true;
        }

        /// <summary>
        /// Unlike the task settings, this has no Usage flag.
        /// </summary>
        class CollectionSettings : ICollectionSettings
        {
            public bool Lifecycle => true;

            public bool State => true;
        }
    }
}
