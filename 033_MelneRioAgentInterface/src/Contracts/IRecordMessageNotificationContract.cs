/*
 * Declares a remote contract with a single asynchronous call that signals new messages for the
 * agent whose Guid is passed.
 */
using System;
using System.Threading.Tasks;
using Cyleno.SPP.Communication;

namespace MelneRio.Agent.Interface.Contracts;

[TypeContractDeclaration(Name = ContractName)]
public interface IRecordMessageNotificationContract : IRemoteContract
{
    public const string ContractName = "vcf://cyleno.com/OneAgent/IRecordMessageNotificationContract";

    [MethodDeclaration(Name = nameof(NewMessagesNotificationAsync))]
    Task NewMessagesNotificationAsync(Guid agentId);
}
