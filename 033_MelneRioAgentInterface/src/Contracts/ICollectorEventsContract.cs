/*
 * Declares the remote contract through which collector events are reported: task state changes and
 * a collection's lifecycle, covering start, record additions, updates and removals, state changes,
 * completion and migration. Every method takes the agent id first and returns void. Every method
 * except TaskStateChanged also names the collection by id and name, together with the owning
 * task's id and name.
 */
using System;
using MelneRio.Agent.Interface.Dto;
using Cyleno.SPP.Communication;

namespace MelneRio.Agent.Interface.Contracts;

[TypeContractDeclaration(Name = ContractName)]
public interface ICollectorEventsContract : IRemoteContract
{
    public const string ContractName = "vcf://cyleno.com/OneAgent/ICollectorEventsContract";

    /// <summary>
    /// This is the only event scoped to a task alone. Its state uses EDtoTaskState, and its details
    /// arrive in a DescriptionDto.
    /// </summary>
    [MethodDeclaration(Name = nameof(TaskStateChanged))]
    void TaskStateChanged(
        Guid agentId,
        Guid taskId,
        string taskName,
        EDtoTaskState state,
        DescriptionDto description);

    [MethodDeclaration(Name = nameof(CollectionRecordAdded))]
    void CollectionRecordAdded(
        Guid agentId,
        Guid collectionId,
        string collectionName,
        Guid taskId,
        string taskName,
        RecordDto record);

    [MethodDeclaration(Name = nameof(CollectionRecordUpdated))]
    void CollectionRecordUpdated(
        Guid agentId,
        Guid collectionId,
        string collectionName,
        Guid taskId,
        string taskName,
        RecordDto record);

    /// <summary>
    /// A removal carries only a KeyDto, not the full RecordDto sent on add and update.
    /// </summary>
    [MethodDeclaration(Name = nameof(CollectionRecordRemoved))]
    void CollectionRecordRemoved(
        Guid agentId,
        Guid collectionId,
        string collectionName,
        Guid taskId,
        string taskName,
        KeyDto key);

    /// <summary>
    /// This event uses EDtoCollectionState, whose numbering departs from EDtoTaskState from value 2
    /// onward: 2 is Starting here but Running for tasks. The two enums can't be swapped by value.
    /// </summary>
    [MethodDeclaration(Name = nameof(CollectionStateChanged))]
    void CollectionStateChanged(
        Guid agentId,
        Guid collectionId,
        string collectionName,
        Guid taskId,
        string taskName,
        EDtoCollectionState state,
        DescriptionDto description);

    [MethodDeclaration(Name = nameof(CollectionStarted))]
    void CollectionStarted(
        Guid agentId,
        Guid collectionId,
        string collectionName,
        Guid taskId,
        string taskName);

    [MethodDeclaration(Name = nameof(CollectionCompleted))]
    void CollectionCompleted(
        Guid agentId,
        Guid collectionId,
        string collectionName,
        Guid taskId,
        string taskName);

    /// <summary>
    /// This event adds one Guid parameter, to, beyond the parameters shared by the other collection
    /// events.
    /// </summary>
    [MethodDeclaration(Name = nameof(CollectionMigrated))]
    void CollectionMigrated(
        Guid agentId,
        Guid collectionId,
        string collectionName,
        Guid taskId,
        string taskName,
        Guid to);
}
