/*
 * Applies back-pressure on notification storage. It counts unprocessed messages and, when too many
 * accumulate, resets a ManualResetEventSlim so that BeforeMessageAddedAsync blocks writers until
 * acknowledgements bring the count down. InitAsync must run first: it loads the stored count, sets
 * the threshold and announces any existing messages. AfterMessagesAddedAsync raises the count and
 * may close the gate, and AfterMessagesRemovedAsync lowers the count and may reopen it.
 * ForcedDisableThrottling opens the gate and stops it from closing again until the next removal.
 */
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using MelneRio.Agent.DataCollectionService.EF.Repositories;

namespace MelneRio.Agent.DataCollectionService.Collector.NotificationMessages;

public class ThrottlingHandler : IThrottlingHandler
{
    private readonly INotificationMessageRepository _notificationMessageRepository;
    private readonly IMessageNotifier _messageNotifier;
    private readonly ILogger<ThrottlingHandler> _logger;
    /// <summary>
    /// Starts set, meaning open, so saving is allowed until a throttling condition is met.
    /// </summary>
    private readonly ManualResetEventSlim _throttlingLock;

    private int _throttlingConditionItemsCount;
    private IOptions<DataCollectionServiceConfig> _options;
    private int _messagesCount;
    private DateTime _lastRemoveTime;
    private bool _throttlingForcedDisabled;
    
    public ThrottlingHandler(INotificationMessageRepository notificationMessageRepository, IMessageNotifier messageNotifier,
        IOptions<DataCollectionServiceConfig> options, ILogger<ThrottlingHandler> logger)
    {
        _notificationMessageRepository = notificationMessageRepository;
        _messageNotifier = messageNotifier;
        _options = options;
        _logger = logger;
        _throttlingLock = new ManualResetEventSlim(true);
        _lastRemoveTime = DateTime.UtcNow;
    }

    public async Task InitAsync()
    {
        _messagesCount = await _notificationMessageRepository.CountAsync();
        // The threshold is relative to the startup backlog. For example, 300 stored messages and a
        // configured 1000 give a threshold of 1300, so an existing backlog does not throttle
        // immediately.
        _throttlingConditionItemsCount = _messagesCount + _options.Value.ThrottlingConditionItemsCount;
        if (_messagesCount > 0)
        {
            await _messageNotifier.SendNewMessagesNotificationAsync();
        }
    }

    public void ForcedDisableThrottling()
    {
        _throttlingForcedDisabled = true;
        _throttlingLock.Set();
        
        _logger.LogInformation("Throttling forced disabled");
    }
    
    public async Task BeforeMessageAddedAsync(CancellationToken cancellationToken)
    {
        if (!_throttlingLock.IsSet)
        {
            _logger.LogWarning($"Throttling is enabled (current messages amount: {_messagesCount}), awaiting lock to save message...");
        }
        
        // Blocks the calling thread until the gate is set. A cancelled token throws
        // OperationCanceledException instead.
        _throttlingLock.Wait(cancellationToken);
    }

    public async Task AfterMessagesAddedAsync(int count, CancellationToken cancellationToken)
    {
        var currentValue = Interlocked.Add(ref _messagesCount, count);
        // currentValue equals count only when the counter was 0 before this add. For example,
        // adding 5 to 0 gives 5, and a new-messages notification is sent.
        if (currentValue == count)
        {
            await _messageNotifier.SendNewMessagesNotificationAsync();
        }
        
        if (IsEnableThrottlingConditionMet(currentValue))
        {
            _logger.LogWarning($"Throttling conditions met with current messages amount: {currentValue}");
            _throttlingLock.Reset();
        }
    }

    public async Task AfterMessagesRemovedAsync(int count)
    {
        // Any removal clears the forced disable, so throttling can take effect again.
        _throttlingForcedDisabled = false;

        for (var i = 0; i < count; i++)
        {
            // Decrements one message at a time, so the gate reopens as soon as the count crosses
            // back to the threshold or below.
            var currentValue = Interlocked.Decrement(ref _messagesCount);
            _lastRemoveTime = DateTime.UtcNow;
            if (IsDisableThrottlingConditionMet(currentValue))
            {
                _throttlingLock.Set();
                _logger.LogInformation("Unprocessed messages amount decreased and new messages can be saved");
            }
        }
    }

    private bool IsEnableThrottlingConditionMet(int currentMessagesCount)
    {
        // Closes the gate when no removal has happened within the configured interval and the
        // count exceeds half the threshold, or when the count reaches the full threshold. It does
        // so only while the gate is open and not forced off. With a threshold of 1300, a count of
        // 651 closes it once removals have stalled, and 1300 closes it regardless.
        return (DateTime.UtcNow - _lastRemoveTime > TimeSpan.FromMinutes(_options.Value.ThrottlingConditionIntervalMinutes) 
                   && currentMessagesCount > _throttlingConditionItemsCount / 2
               || currentMessagesCount >= _throttlingConditionItemsCount)
               && _throttlingLock.IsSet
               && !_throttlingForcedDisabled;
    }

    private bool IsDisableThrottlingConditionMet(int currentMessagesCount)
    {
        // Reopens at or below the full threshold. A gate closed at 700 by the stalled-removal rule
        // therefore reopens on the next removal, because 699 is at most 1300.
        return currentMessagesCount <= _throttlingConditionItemsCount && !_throttlingLock.IsSet;
    }
}
