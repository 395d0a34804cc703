using MelneRio.Agent.Configuration;
using MelneRio.Agent.Core;
using MelneRio.Agent.DataCollectionService.Interface;
using YamlCustomAttribute = MelneRio.Agent.Configuration.YamlCustomAttribute;

namespace MelneRio.Agent.DataCollectionService;

/// <summary>
/// DataCollectionService specific configuration.
/// </summary>
public class DataCollectionServiceConfig : SatelliteConfig
{
    /// <summary>
    /// Initializes a new instance of the <see cref="DataCollectionServiceConfig"/> class.
    /// </summary>
    public DataCollectionServiceConfig()
    {
        // Fixed to this package's satellite type so the type reported to the agent does not depend
        // on configuration input.
        SatelliteType = DataCollectionPackage.SatelliteType;
    }

    /// <summary>
    /// Gets or sets a value indicating whether creating a notification messages cache table and erasing older messages should be disabled.
    /// </summary>
    [YamlCustom(SingleLine = true)]
    public bool NotificationMessagesCacheDisabled { get; set; }

    /// <summary>
    /// Gets or sets maximum for events upload in parallel.
    /// </summary>
    [YamlCustom(SingleLine = true)]
    public int PushEventsParallelLimit { get; set; } = 20;

    /// <summary>
    /// Gets or sets a number of how many minutes in one hour we evaluate if throttling condition exists.
    /// </summary>
    [YamlCustom(SingleLine = true)]
    public int ThrottlingConditionIntervalMinutes { get; set; } = 5;

    /// <summary>
    /// Gets or sets a number of items (per number of seconds in InboundThrottlingConditionIntervalMinutes) after which inbound data rate throttling will be triggered.
    /// </summary>
    [YamlCustom(SingleLine = true)]
    public int ThrottlingConditionItemsCount { get; set; } = 100000;

    /// <summary>
    /// Gets or sets a messages queue maximum batch size.
    /// </summary>
    /// Value -1 means no limit.
    [YamlCustom(SingleLine = true)]
    public int NotificationMessagesQueueMaxBatchSize { get; set; } = 10000;

    /// <summary>
    /// Gets or sets a period to wait before reading full batch size as an eligible batch.
    /// </summary>
    [YamlCustom(SingleLine = true)]
    public int NotificationMessagesQueueEligibleBatchTimeoutSeconds { get; set; } = 1;

    /// <summary>
    /// Gets or sets a messages queue eligible batch size to read within MessagesQueueEligibleBatchTimeoutSeconds timeout.
    /// </summary>
    [YamlCustom(SingleLine = true)]
    public int NotificationMessagesQueueEligibleBatchSize { get; set; } = 50;

    /// <summary>
    /// Gets or sets a messages queue size.
    /// </summary>
    [YamlCustom(SingleLine = true)]
    public int NotificationMessagesQueueSize { get; set; } = 50000;

    /// <summary>
    /// Gets or sets a value indicating whether DB objects pooling (transferring between service as a file near to a DB) is enabled for a collector.
    /// </summary>
    [YamlCustom(SingleLine = true)]
    public bool DatabasePoolingEnabled { get; set; } = true;

    /// <summary>
    /// Gets or sets a collector DB file name.
    /// </summary>
    [YamlCustom(SingleLine = true)]
    public string CollectorDatabaseName { get; set; } = "collector.sqlite3";

    /// <summary>
    /// Gets or sets a cache DB file name.
    /// </summary>
    [YamlCustom(SingleLine = true)]
    public string CacheDatabaseName { get; set; } = "collector.cache.sqlite3";

    /// <summary>
    /// Gets or sets a notifications DB file name.
    /// </summary>
    [YamlCustom(SingleLine = true)]
    public string NotificationsDatabaseName { get; set; } = "collector.notifications.sqlite3";

    /// <summary>
    /// Gets or sets a value for DB cache cleanup job interval in seconds.
    /// </summary>
    [YamlCustom(SingleLine = true)]
    public int NotificationMessagesCacheCleanupInterval { get; set; } = 20000;

    /// <summary>
    /// Gets or sets a number of time to wait before VCF call retry.
    /// </summary>
    [YamlCustom(SingleLine = true)]
    public int VcfCallRetriesDelaySeconds { get; set; } = 15;

    /// <summary>
    /// Gets or sets a number of retries done for failed VCF calls.
    /// </summary>
    [YamlCustom(SingleLine = true)]
    public int VcfCallRetriesCount { get; set; } = 5;

    /// <summary>
    /// Gets or sets a threshold that would time to trigger dumping collection duration log. DEVELOPMENT ONLY!
    /// </summary>
    [YamlCustom(SingleLine = true)]
    public int CollectorLogDumpRequestsThresholdMs { get; set; } = 5_000;

    /// <summary>
    /// Gets or sets the maximum size of a records cache. 0 means unlimited.
    /// </summary>
    [YamlCustom(SingleLine = true)]
    public int RecordsHashCacheLimit { get; set; } = 50_000;

    /// <summary>
    /// Gets or sets how long a record hash cache entry live before it's discarded if cache is full or if hash duplicated (in seconds).
    /// </summary>
    [YamlCustom(SingleLine = true)]
    public int RecordsHashCacheExpirationSeconds { get; set; } = 300;

    /// <summary>
    /// Gets or sets a threshold in percents after which the Notifications DB should be vacuumed.
    /// </summary>
    [YamlCustom(SingleLine = true)]
    public int DbVacuumNotificationsThresholdPercents { get; set; } = 10;

    /// <summary>
    /// Gets or sets a value that defines how often is the Notifications DB vacuuming job in hours.
    /// </summary>
    [YamlCustom(SingleLine = true)]
    public int DbVacuumIntervalHours { get; set; } = 6;

    /// <summary>
    /// Gets or sets a value that defines how long Notifications DB vacuuming job should wait for the ongoing load before vacuuming in seconds.
    /// </summary>
    [YamlCustom(SingleLine = true)]
    public int DbVacuumUnderThresholdPeriodSeconds { get; set; } = 300;
}
