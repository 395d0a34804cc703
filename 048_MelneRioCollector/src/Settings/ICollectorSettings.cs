using Microsoft.EntityFrameworkCore;
using System;
using System.Threading.Tasks;
using MelneRio.Collector.Backup.Settings;
using MelneRio.NetSec;

namespace MelneRio.Collector.Settings;

/// <summary>
/// Collector IP settings
/// </summary>
public interface ICollectorSettings
{
  /// <summary>
  /// DB connection string
  /// </summary>
  string ConnectionString { get; }

  /// <summary>
  /// Gets DB context by connection string
  /// </summary>
  /// <typeparam name="T">Database context type</typeparam>
  /// <param name="attempts">Number of attempts to try on transient errors</param>
  /// <param name="timeout">Timeout for each transient command</param>
  /// <param name="exception">External callback on exception</param>
  /// <param name="connection">Optional connection string</param>
  /// <returns>Database context</returns>
  T GetContext<T>(int? attempts = null, int? timeout = null, Func<Exception, int, bool> exception = null, string connection = null) where T : DbContext;

  /// <summary>
  /// Performs query agains database of requested context
  /// </summary>
  /// <typeparam name="T">Database context type</typeparam>
  /// <typeparam name="R">Returned value type</typeparam>
  /// <param name="query">User defined query callback</param>
  /// <param name="ctx">Optional database context from outer caller (when provided, no context-related parameters are considered)</param>
  /// <param name="ctx_attempts">Number of attempts to create context on transient error of context creation</param>
  /// <param name="ctx_timeout">Context command timeout in seconds (not defined to use default context timeout)</param>
  /// <param name="ctx_exception">External callback on exception when creating context</param>
  /// <param name="connection">Connection string</param>
  /// <param name="attempts">Number of attempts to execute the query on transient error</param>
  /// <param name="timeout">Timeout for each transient command</param>
  /// <param name="exception">External callback on query execution exception</param>
  /// <returns>Result returned by `query` callback</returns>
  R ExecuteQuery<T, R>(Func<T, R> query, T ctx = null, int? ctx_attempts = null, int? ctx_timeout = null, Func<Exception, int, bool> ctx_exception = null, string connection = null, int? attempts = null, int? timeout = null, Func<Exception, int, bool> exception = null) where T : DbContext;

  // Advanced settings
  /// <summary>
  /// Task scheduler to run cancelable queries on database. When empty - current scheduler is used
  /// </summary>
  TaskScheduler ALMScheduler { get; }

  #region General

  /// <summary>
  /// Threshold of requests queue to dump request and response buffers (in milliseconds)
  /// </summary>
  long DumpRequestsThresholdMs { get; }

  #endregion

  #region WMI

  /// <summary>
  /// Query timeout for all WMI commands
  /// </summary>
  int WMITimeout { get; }

  /// <summary>
  /// WMI reconnect while interacting with WMI objects
  /// </summary>
  EManagementReconnect WMIReconnect { get; }

  /// <summary>
  /// Count of attempts to reconnect while interacting with WMI objects
  /// </summary>
  int WMIReconnectAttempts { get; }

  /// <summary>
  /// Interval for WMI strobe refreshing (-1 means don't re-read object)
  /// </summary>
  int WmiStrobeInterval { get; }

  #endregion

  #region Collector

  /// <summary>
  /// Enables/Disables the collection control
  /// </summary>
  bool SingleCollectionControl { get; }

  /// <summary>
  /// Interval of services launch beats (in milliseconds)
  /// </summary>
  int RuntimeServicesBeat { get; }

  #endregion

  #region NetSec

  /// <summary>
  /// Network protocol security policy
  /// </summary>
  INetSecPolicy NetSecPolicy { get; }

  /// <summary>
  /// Outgoing requests quota per host (at most this number of request will be made in parallel)
  /// </summary>
  uint RequestsQuotaPerHost { get; }

  /// <summary>
  /// All incoming response quota per host (at most this number of request will be hold in memory and used in call-back threads)
  /// </summary>
  uint ResponsesQuotaPerHost { get; }

  #endregion

  #region Storage

  /// <summary>
  /// Time in milliseconds to wait for connection to database
  /// </summary>
  int StorageConnectionTimeout { get; }

  /// <summary>
  /// Count of attempts to execute query over database in case of transient errors
  /// </summary>
  int StorageConnectionRetryCount { get; }

  /// <summary>
  /// Enables read and write strobes for collector for VCSQA
  /// </summary>
  bool StorageLiveTuning { get; }

  /// <summary>
  /// How many threads can become load to SQL server in parallel;
  /// </summary>
  int StorageConcurrency { get; }

  /// <summary>
  /// Enables/Disables SQL query profiling on collector
  /// </summary>
  bool StorageLoggingExecutionProfiling { get; }

  /// <summary>
  /// Load-balance timeout (needed to keep one physical connection by pool and perform load-balance on pool timeout - '0' disables load balance) (ms)
  /// </summary>
  int StorageConnectionLoadBalanceTimeout { get; }

  /// <summary>
  /// Retry interval in transient errors (ms)
  /// </summary>
  int StorageConnectionRetryInterval { get; }

  /// <summary>
  /// The maximum number of pooled connections at the same time
  /// </summary>
  int StorageConnectionMaxPoolSize { get; }

  /// <summary>
  /// The minimum number of connections to hold in the pool
  /// </summary>
  int StorageConnectionMinPoolSize { get; }

  #endregion

  #region Backup

  /// <summary>
  /// Backup session statistics readers set
  /// </summary>
  ISettings Backup { get; }

  /// <summary>
  /// Time lag taken back from current time point to be confident that all sessions are completed by the moment of shipment processing
  /// </summary>
  int BackupSecondLag { get; }

  /// <summary>
  /// Time comb step required to shift STORAGE.MINVALUE behind it
  /// </summary>
  int BackupDelayLength { get; }

  #endregion
}
