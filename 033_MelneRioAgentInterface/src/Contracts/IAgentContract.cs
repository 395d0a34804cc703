/*
 * Declares the remote contract an agent exposes, with each method's wire name taken from nameof of
 * that method. Callers can query status and package versions, change the work mode, push a package
 * upgrade or a certificate, register a satellite connection, trigger a reconnect and pull logs.
 */
using System.Threading.Tasks;
using MelneRio.Agent.Interface.Models;
using MelneRio.Enums;
using Cyleno.SPP.Communication;

namespace MelneRio.Agent.Interface.Contracts;

[TypeContractDeclaration(Name = "vcf://cyleno.com/OneAgent/IAgentContract")]
public interface IAgentContract : IRemoteContract
{
    [MethodDeclarationAttribute(Name = nameof(GetAgentStatusInfo))]
    AgentStatusInfo GetAgentStatusInfo();

    [MethodDeclarationAttribute(Name = nameof(ChangeWorkMode))]
    void ChangeWorkMode(AgentWorkMode agentWorkMode);

    [MethodDeclaration(Name = nameof(GetPackageVersions))]
    AgentPackageVersionsResponse GetPackageVersions();

    /// <summary>
    /// The package data travels through the RpcUserStream argument, and allowDowngrade is passed as
    /// a flag alongside it.
    /// </summary>
    [MethodDeclaration(Name = nameof(UpgradePackageAsync))]
    Task<PackageInstallResponse> UpgradePackageAsync(RpcUserStream stream, bool allowDowngrade, CancellationToken cancel);

    [MethodDeclarationAttribute(Name = nameof(RegisterSatelliteConnection))]
    SatelliteRegistrationResult RegisterSatelliteConnection(SatelliteConnectionRegistrationInfo registrationInfo);

    [MethodDeclarationAttribute(Name = nameof(InstallCertificateAsync))]
    Task InstallCertificateAsync(ExportableCertificate certificate, CancellationToken cancellationToken);

    [MethodDeclarationAttribute(Name = nameof(StartReconnect))]
    void StartReconnect();

    /// <summary>
    /// TimeoutMilliseconds = 120000 gives this call two minutes, and it is the only method in this
    /// contract that sets a timeout.
    /// </summary>
    [MethodDeclaration(Name = nameof(GetLogs), TimeoutMilliseconds = 120000)]
    Task GetLogs(DateTime fromDate, bool attachDatabase, RpcUserStream stream);
}
