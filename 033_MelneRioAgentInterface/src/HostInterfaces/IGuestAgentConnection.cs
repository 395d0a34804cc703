/*
 * Declares a guest agent connection that exposes its connected state, a reconnect trigger and
 * asynchronous certificate installation. The last two members share their signatures with
 * IAgentContract.
 */
using System.Threading;
using System.Threading.Tasks;
using MelneRio.Agent.Interface.Models;

namespace MelneRio.Agent.Interface.HostInterfaces;

public interface IGuestAgentConnection
{
    bool IsConnected { get; }

    void StartReconnect();

    Task InstallCertificateAsync(ExportableCertificate certificate, CancellationToken cancellationToken);
}
