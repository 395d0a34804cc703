/*
 * Receives notifications carrying certificate validation data.
 */
namespace MelneRio.Agent.Security.Certificates.Validation;

public interface ICertificateObserver
{
    void Notify(INotifyData data);
}
