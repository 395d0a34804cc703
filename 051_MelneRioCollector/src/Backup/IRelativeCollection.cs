/*
 * Lets a collection report each added relative object, either through the RelativeAdded event or
 * through a handler interface with the same signature.
 */
namespace MelneRio.Collector.Backup
{
    public delegate void RelativeAddedDelegate(object mo);

    public interface IRelativeCollection
    {
        event RelativeAddedDelegate RelativeAdded;
    }

    public interface IRelativeCollectionEventsHandler
    {
        void RelativeAdded(object mo);
    }
}
