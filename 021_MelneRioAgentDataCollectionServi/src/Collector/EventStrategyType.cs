namespace MelneRio.Agent.DataCollectionService.Collector;

/// <summary>
/// Values start at 1, so the default value 0 names no strategy.
/// </summary>
public enum EventStrategyType
{
    PushModel = 1, //Each record, collection changes and result directly passes to the notification service
    PullModel = 2 //Records, collection change and result saves in cache and passes to the notification service in batches
}
