/*
 * Exposes one parameterless call that starts a workflow and returns nothing.
 */
namespace MelneRio.Collector.Vcf.Proxy.ChangeSets;

public interface IRecordHandlerService
{
    void StartWorkflow();
}
