/*
 * Registers a data source for a target and returns that source's checker. Sources are unregistered
 * by target, and Stop halts the controller.
 */
using MelneRio.Collector.Foundation.Apus;
using MelneRio.Collector.Foundation.Connector;

namespace MelneRio.Collector;

public interface IDataSourceController
{
    void Stop();

    IDataSourceChecker RegisterSource(IDataSource source, ITarget target);
    void UnregisterSource(Foundation.Connector.ITarget source);
}
