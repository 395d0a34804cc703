/*
 * Declares a factory that builds an ICollector from a connection string.
 */
namespace MelneRio.Agent.DataCollectionService.Collector;

using MelneRio.Collector;
using MelneRio.Agent.DataCollectionService.Collector.NotificationMessages;

public interface ICollectorFactory
{
    ICollector CreateCollector(string connectionString);
}
