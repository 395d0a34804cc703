/*
 * Declares the remote contract for remedy actions on jobs, SureBackup jobs and VMs. Each method is
 * tagged with a declared name, and the contract name is built from RemedyPackage.ContractBase.
 */
using MelneRio.Enums;
using Cyleno.SPP.Communication;

namespace MelneRio.Agent.RemedyService.Interface;

[TypeContractDeclaration(Name = RemedyPackage.ContractBase + nameof(IRemedyService))]
public interface IRemedyService
{
    /// <summary>
    /// Declared names come from nameof, so renaming a method also changes its declared name. Every
    /// method returns void, so callers get no result value back.
    /// </summary>
    [MethodDeclaration(Name = nameof(AddVmToJob))]
    void AddVmToJob(string vmName, string vmUid, EntityType vmType, string jobName, bool checkGeolocation);

    [MethodDeclaration(Name = nameof(StartJob))]
    void StartJob(string jobName, bool startChainedJobs);

    [MethodDeclaration(Name = nameof(StartSureBackupJob))]
    void StartSureBackupJob(string jobName);

    [MethodDeclaration(Name = nameof(EnableJob))]
    void EnableJob(string jobName, bool isSureBackup, BpJobType jobType);

    [MethodDeclaration(Name = nameof(StartQuickBackup))]
    void StartQuickBackup(string vmName, string vmUid, EntityType vmType);

    [MethodDeclaration(Name = nameof(ModifySureBackupJob))]
    void ModifySureBackupJob(string sbJobName, BpSbJobType sbJobType, string linkedJobName, bool updateSchedule, bool checkGeolocation);

    [MethodDeclaration(Name = nameof(StartZip))]
    void StartZip(string vmName, string vmUid, EntityType vmType, string repoName, bool checkGeolocation);
}
