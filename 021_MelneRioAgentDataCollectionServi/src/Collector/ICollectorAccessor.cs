using MelneRio.Collector;

namespace MelneRio.Agent.DataCollectionService.Collector;

/// <summary>
/// Provides access to MelneRio.Collector.ICollector instance
/// </summary>
public interface ICollectorAccessor
{
    /// <summary>
    /// Shall be called once during initialization to create and configure a collector
    /// </summary>
    void Initialize(ICollectorFactory collectorFactory, string connectionString);

    /// <summary>
    /// Gets a previously created instance of MelneRio.Collector.ICollector
    /// </summary>
    /// <remarks>If called without Initialize method call before that, throws <see cref="UninitializedCollectorException"/></remarks>
    /// <returns>An instance of the collector</returns>
    ICollector Get();
}
