using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using MelneRio.Agent.DataCollectionService.Interface.Collector;
using MelneRio.Agent.DataCollectionService.Interface.Collector.Dto;
using MelneRio.Agent.DataCollectionService.Interface.Collector.Dto.Events;
using MelneRio.Collector.Logs;
using MelneRio.Collector.Vcf.Proxy;
using MelneRio.Collector.Vcf.Proxy.ChangeSets;
using MelneRio.Collector.Vcf.Proxy.Services;
using Microsoft.Extensions.Logging.Abstractions;
using Xunit;

namespace Agent.Tests;

/// <summary>
/// The collector proxy's (055) record pull from an agent and its queue of results to accept.
/// </summary>
public class MelneRioCollectorVcfProxyTests
{
    /// <summary>
    /// One enqueue lets TryDequeue succeed twice here. Releasing both handles must not throw.
    /// </summary>
    [Fact]
    public async Task AResultBatchReleasedTwiceAndAnAgentUnregisteredWithQueuedResultsThrowNothing()
    {
        var queue = new ResultNotificationQueue(NullLogger<ResultNotificationQueue>.Instance);
        var agent = Guid.NewGuid();
        queue.RegisterAgent(agent);
        await queue.EnqueueAsync(agent, 1);
        Assert.True(queue.TryDequeue(agent, out var first));
        Assert.True(queue.TryDequeue(agent, out var second));
        first.Release();
        second.Release();

        // Unregistering an agent while a result is still queued for it must not throw either.
        await queue.EnqueueAsync(agent, 2);
        queue.UnregisterAgent(agent);
    }

    /// <summary>
    /// The agent's messages: the first cannot be mapped (its data is not a record's), the second can.
    /// </summary>
    private sealed class Agent : IVcfProxyProvider, INotificationMessageContract
    {
        public List<long?> Asked { get; } = new();

        /// <summary>
        /// Answers every contract this class implements, whatever the agent id. Any other contract
        /// gets null.
        /// </summary>
        public TContract GetRemoteContract<TContract>(Guid agentId) where TContract : class => this as TContract;

        public Task<NotificationMessagesResultDto> GetAsync(long byteSize, long? lastMessageOrdinalId)
        {
            // Records the ordinal each fetch resumes after, so the test can see whether the
            // position moved.
            Asked.Add(lastMessageOrdinalId);
            return Task.FromResult(new NotificationMessagesResultDto
            {
                AnyMessageExists = true,
                Messages = new()
                {
                    new() { MessageOrdinalId = 1, MessageType = NotificationMessageType.RecordCreated, Data = new CollectionEventDto() },
                    new() { MessageOrdinalId = 2, MessageType = NotificationMessageType.CollectingStarted, Data = new CollectionEventDto() },
                },
            });
        }

        public Task AcceptAsync(IdentifiersIntervalDto[] notificationMessageIds) => Task.CompletedTask;
    }

    [Fact]
    public async Task AMessageThatFailsIsFetchedAgainThoughALaterOneOfItsBatchWasQueued()
    {
        var agent = new Agent();
        var agentId = Guid.NewGuid();
        var notifications = new RecordMessageNotificationRepository(NullLogger<RecordMessageNotificationRepository>.Instance);
        notifications.RegisterNotification(agentId);
        using var queue = new NotificationQueue();
        using var service = new RecordHandlerService(queue, notifications, agent,
            new RecordHandlerConcurrencyLimiter(NullLogger<RecordHandlerConcurrencyLimiter>.Instance), agentId,
            NullLogger<RecordHandlerService>.Instance, new NotificationsLogger(NullLogger<NotificationsLogger>.Instance), null, new AgentStateId());

        // Each iteration fails on message 1, whose data is not a record's. Message 2 is still
        // handled in the same batch.
        await Assert.ThrowsAnyAsync<Exception>(() => service.WorkflowIteration(CancellationToken.None));
        await Assert.ThrowsAnyAsync<Exception>(() => service.WorkflowIteration(CancellationToken.None));

        // Both fetches start from 0. Queuing message 2 must not advance the position past the
        // failed message 1.
        Assert.Equal(new long?[] { 0, 0 }, agent.Asked);
    }
}
