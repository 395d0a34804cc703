/*
 * Declares a remote contract that sets a collector's database configuration from a target name and
 * reads back its configuration as a CollectorConfigurationDto.
 */
using MelneRio.Agent.Interface.Dto.CollectorConfiguration;
using Cyleno.SPP.Communication;

namespace MelneRio.Agent.Interface.Contracts;

[TypeContractDeclaration(Name = ContractName)]
public interface IServerCollectorContract : IRemoteContract
{
    public const string ContractName = "vcf://cyleno.com/OneAgent/IServerCollectorContract";

    [MethodDeclaration(Name = nameof(SetDatabaseConfiguration))]
    void SetDatabaseConfiguration(string targetName);

    [MethodDeclaration(Name = nameof(GetCollectorConfiguration))]
    CollectorConfigurationDto GetCollectorConfiguration();
}
