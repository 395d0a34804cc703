/*
 * Two parameterless calls that start and stop a notification requests workflow.
 */
namespace MelneRio.Collector.Vcf.Proxy;

public interface IVcfCollectorProxy
{
    void StartNotificationsRequestsWorkflow();

    void StopNotificationsRequestsWorkflow();
}
