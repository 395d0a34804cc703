/*
 * Turns one Linux performance snapshot from the collection service into metric records. The
 * snapshot's properties are matched to counter ids through their Category attribute. Each
 * configured counter found there is expanded into one record per data instance per configured
 * entity. Counters with no matching property, or whose property value is not a
 * PerfInstanceProperty, are logged and skipped.
 */
using System.ComponentModel;
using System.Reflection;
using Microsoft.Extensions.Logging;
using MelneRio.Agent.Interface.Models;
using MelneRio.Collector.Foundation.Connector;
using MelneRio.Collector.Foundation.Facade.Items;
using MelneRio.Collector.Metrics.Performance.Loader;

namespace MelneRio.Collector.Metrics.Performance;

public class LinuxPerf : PerfLoop
{
    public const string Source = "Linux";

    private readonly Agent.DataCollectionService.Interface.IDataCollectionService _svcCollector;

    public LinuxPerf(IDeploymentData data, IConnector connector, ILogger logger, CancellationToken termination)
        : base(data, logger, termination)
    {
        // The collection service is checked here, so a missing service fails construction rather
        // than the first collection.
        _svcCollector = connector.CollectionService ?? throw new InvalidOperationException("CollectionService should be provided");
    }

    protected override async Task<ICompositionSet> AsyncCollect(CancellationToken cancellationToken)
    {
        using var logOp = Logger.Operation();

        var set = new CompositionSetItem
        {
            Class = Class,
        };

        var client = await _svcCollector.GetWorkerDataCollectionContractAsync(cancellationToken);
        var perf = await client.RetrieveLinuxPerformanceData(cancellationToken);

        // A property without a Category attribute is dropped. Two properties that share one
        // category make ToDictionary throw, so every category must be unique.
        var counters = perf.GetType()
            .GetProperties()
            .Select(property =>
                (category: (Attribute.GetCustomAttribute(property, typeof(CategoryAttribute)) as CategoryAttribute)?.Category, property))
            .Where(x => x.category != null)
            .ToDictionary(x => x.category, x => x.property);

        // The cast truncates toward zero, so an interval of 20.9 seconds is stored as 20.
        var interval = (int)perf.Interval.TotalSeconds;

        var info = new PerfCategoryInfo();

        foreach (var counter in Counters)
        {
            var category = PerfCategoryInfo.GetCategory(counter);

            if (!counters.TryGetValue(counter, out var property))
            {
                Logger.Warning("Performance data don't have information for the counter '{counterId}'", counter);
                continue;
            }

            if (property.GetValue(perf) is not PerfInstanceProperty prop)
            {
                Logger.Warning("Received null performance instance data (counterId: '{counterId}')", counter);
                continue;
            }

            // The record count is counters × instances × entities: with 2 counters of 3 instances
            // each and 2 entities, 12 records are added.
            foreach (var (key, value) in prop.Data)
            {
                foreach (var entity in Entities)
                {
                    // The instance key comes from PerfCategoryInfo for this category, data key and
                    // entity; that key, not the raw data key, goes into the record.
                    var instance = info.GetInstance(category, key, entity);
                    var record = SampleToRecord(entity, counter, instance.Key, prop.Date.UtcDateTime, interval, value);
                    
                    set.Records.Add(new CompositionRecordItem
                    {
                        Kind = ECompositionRecordKind.Updated,
                        Value = record,
                    });
                }
            }
        }

        return set;
    }
}
