/*
 * Runs service startup in a fixed order: install the AES-backed encryption provider for
 * AgentEncryptedString, initialize the cache database, let the agent-type initializer prepare its
 * databases, initialize the throttling handler and notification queue, then let the agent-type
 * initializer start its services. Each step is awaited before the next begins, so a later step
 * runs only after every earlier one has finished without throwing. Any failure is logged once here
 * and rethrown to the caller.
 */
using Microsoft.Extensions.Logging;
using MelneRio.Agent.Security.Interfaces;
using MelneRio.Agent.DataCollectionService.Collector.Encryption;
using MelneRio.Agent.DataCollectionService.Collector.NotificationMessages;
using MelneRio.Agent.DataCollectionService.CacheDb;
using MelneRio.Agent.Security.Encryption;
using MelneRio.Collector.Cryptography;

namespace MelneRio.Agent.DataCollectionService.Initialization;

public class GeneralServiceInitialization
{
   private readonly IEncryptionKeyProvider _encryptionKeyProvider;

   private readonly IThrottlingHandler _throttlingHandler;

   private readonly IServiceInitialization _agentTypeServiceInitialization;
   private readonly ICacheDbInitialization _cacheDbInitialization;
   private readonly INotificationMessageQueue _notificationMessageQueue;

   private readonly ILogger<GeneralServiceInitialization> _logger;

   public GeneralServiceInitialization(
      IEncryptionKeyProvider encryptionKeyProvider,
      IThrottlingHandler throttlingHandler,
      IServiceInitialization agentTypeServiceInitialization,
      ICacheDbInitialization cacheDbInitialization,
      INotificationMessageQueue notificationMessageQueue,
      ILogger<GeneralServiceInitialization> logger)
   {
      _encryptionKeyProvider = encryptionKeyProvider;
      _throttlingHandler = throttlingHandler;
      _agentTypeServiceInitialization = agentTypeServiceInitialization;
      _cacheDbInitialization = cacheDbInitialization;
      _notificationMessageQueue = notificationMessageQueue;
      _logger = logger;
   }

   /// <summary>
   /// There is no retry or partial recovery here. A failure at any stage leaves every later stage
   /// unrun, and the caller receives the original exception.
   /// </summary>
   public async Task Initialize(CancellationToken cancellationToken)
   {
      try
      {
         await BeforeDatabaseInitAsync(cancellationToken);
         await _agentTypeServiceInitialization.InitializeDatabaseAsync();
         await AfterDatabaseInitAsync(cancellationToken);
         await _agentTypeServiceInitialization.InitializeServicesAsync();
      }
      catch (Exception e)
      {
         _logger.Error(e, "Failed to initialize");
         throw;
      }
   }

   /// <summary>
   /// The encryption provider is set through a static call before any database work, so it is
   /// already in place when the cache database and the later stages run.
   /// </summary>
   private async Task BeforeDatabaseInitAsync(CancellationToken cancellationToken)
   {
      // Initialize encryption for collector provider
      AgentEncryptedString.SetEncryptionProvider(
         new CollectorEncryptionProvider(
            new AesEncryptionProvider(_encryptionKeyProvider)));

      await _cacheDbInitialization.InitAsync(cancellationToken);
   }

   private async Task AfterDatabaseInitAsync(CancellationToken cancellationToken)
   {
      await _throttlingHandler.InitAsync();
      await _notificationMessageQueue.InitAsync(cancellationToken);
   }
}
