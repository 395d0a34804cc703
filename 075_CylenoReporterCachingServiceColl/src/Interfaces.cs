/*
 * A processor creates workers, and each worker takes items and an end-of-items call.
 */
namespace Cyleno.Reporter.CachingService.Collector;

public interface IDataItemProcessor
{
    IDataItemProcessorWorker CreateWorker();
}

public interface IDataItemProcessorWorker
{
    void Process(object item);

    void EndOfItems();
}
