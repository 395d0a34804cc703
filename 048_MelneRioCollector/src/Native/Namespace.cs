// Flesh/ConcurrencyGroupPool.cs imports this namespace and takes no type from it; no file declares it.
namespace MelneRio.Collector.Native { }
