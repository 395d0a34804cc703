// EventCollectionBase.cs and EventCollectionNonIncremental.cs import this namespace and take no type from it; the
// object converter and the performance collection that the task and the topology collections use are in
// Collector.EvteTo.Impl, where those callers find them.
namespace Collector.EvteTo.Impl.Entities.Inventory.Impl { }
