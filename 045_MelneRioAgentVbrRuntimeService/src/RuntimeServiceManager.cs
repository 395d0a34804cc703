/*
 * Polls server components over WMI and caches a numeric state for each, keyed by component type
 * and uid, which GetServiceState reads. Start arms a timer that runs one pass at once and another
 * on each tick. Each pass first rebuilds the component list from WMI instance queries. It then
 * starts a status request for every entry whose last update is at least one interval old. The
 * cache, each entry's State and LastUpdate, the token source and the hold flag are changed under
 * _lock. SetOnHold and Stop cancel the current pass's token, and Stop also waits for outstanding
 * work and clears the cache.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using System.Timers;
using Microsoft.Extensions.Logging;
using MelneRio.Agent.VbrRuntimeService.Interface;

namespace MelneRio.Agent.VbrRuntimeService;

public sealed class RuntimeServiceManager : IDisposable, IRuntimeServiceManager
{
	/// <summary>
	/// State returned for unknown uids, given to newly discovered components and set after a failed
	/// status request.
	/// </summary>
	private const int    RuntimeServiceStateUnknown = 0;
	private const string VbrWmiNamespace            = "CylenoBS";

	private readonly ILogger<RuntimeServiceManager> _log;

	private readonly object _lock = new();
	
	/// <summary>
	/// The constructor creates one inner map per RuntimeServiceType value, so indexing by any enum
	/// value never misses. Each inner map holds the last known state per component uid.
	/// </summary>
	private readonly Dictionary<RuntimeServiceType, Dictionary<Guid, ServiceInfo>> _servicesByType = new();

	/// <summary>
	/// Enabled doubles as the started flag that Start, Stop and OnTimer check.
	/// </summary>
	private readonly System.Timers.Timer _timer = new();

	private TimeSpan _updateInterval = TimeSpan.FromMinutes(1);
	/// <summary>
	/// Sent to GetStatus as whole seconds, so fractions are dropped: 90.7 s becomes 90.
	/// </summary>
	private TimeSpan _stateRequestTimeout = TimeSpan.FromHours(1);

	private NetworkCredential    _credential;
	/// <summary>
	/// The default "." addresses the local machine, and GetWmiScope then connects without explicit
	/// credentials.
	/// </summary>
	private string               _host = ".";

	/// <summary>
	/// After each cancel the source is replaced, not reset, so later passes get an uncancelled
	/// token.
	/// </summary>
	private CancellationTokenSource _cancellationTokenSource;
	/// <summary>
	/// Task of the most recently started pass, which Stop waits on.
	/// </summary>
	private Task                    _task;
	/// <summary>
	/// When true, OnTimer skips passes but the timer keeps ticking, so polling resumes on the first
	/// tick after the flag clears.
	/// </summary>
	private bool                    _onHold;
	
	public RuntimeServiceManager(ILogger<RuntimeServiceManager> logger)
	{
		_log = logger;
			
		foreach (RuntimeServiceType serviceType in Enum.GetValues(typeof(RuntimeServiceType)))
		{
			_servicesByType[serviceType] = new Dictionary<Guid, ServiceInfo>();
		}
			
		_timer.Interval = _updateInterval.TotalMilliseconds;
		_cancellationTokenSource = new CancellationTokenSource();
	}
	
	/// <summary>
	/// Changes the target for later passes. RunOnce reads these fields without the lock.
	/// </summary>
	internal void SetCustomTarget(string host, NetworkCredential credential)
	{
		_host = host;
		_credential = credential;
	}

	/// <summary>
	/// The new interval applies to the timer at once. SyncServiceStatus copies both values under
	/// the lock at the start of each pass. A zero or negative interval makes the timer's Interval
	/// setter throw ArgumentException.
	/// </summary>
	public void SetSettings(TimeSpan updateInterval, TimeSpan stateRequestTimeout)
	{
		using var logOp = _log.Operation($"updateInterval: {updateInterval}, stateRequestTimeout: {stateRequestTimeout}");

		_updateInterval = updateInterval;
		_timer.Interval = _updateInterval.TotalMilliseconds;
		_stateRequestTimeout = stateRequestTimeout;
	}

	public void Start()
	{
		using var logOp = _log.Operation();

		lock (_lock)
		{
			// A running timer means Start already ran, so repeated calls, such as from
			// EnsureRunning, do nothing.
			if (_timer.Enabled)
				return;

			_cancellationTokenSource = new CancellationTokenSource();
				
			// The handler is attached here and removed in Stop, so each started period has one
			// subscription.
			_timer.Elapsed += OnTimer;
			_timer.Start();
				
			// Runs the first pass now instead of after one interval. Enabled is already true, and
			// _lock is re-entrant, so OnTimer passes its checks.
			OnTimer(null, null);
		}
	}

	/// <summary>
	/// Always applies the new interval and timeout, then starts only if not already running.
	/// </summary>
	public void EnsureRunning(TimeSpan updateInterval, TimeSpan stateRequestTimeout)
	{
		SetSettings(updateInterval, stateRequestTimeout);
		Start();
	}

	public void Stop()
	{
		using var logOp = _log.Operation();
			
		lock (_lock)
		{
			if (!_timer.Enabled)
				return;
				
			// Stopping the timer first makes any tick already waiting for _lock return at the
			// Enabled check.
			_timer.Stop();
			_timer.Elapsed -= OnTimer;
			_cancellationTokenSource.Cancel();
			_cancellationTokenSource.Dispose();
			_cancellationTokenSource = new CancellationTokenSource();
		}

		// Waited outside the lock because the pass takes _lock itself; waiting while holding it
		// could block both.
		_task?.Wait();
		_task = null;

		Task[] statusTasks;
		lock (_lock)
		{
			// Status tasks are snapshotted under the lock and waited on outside it, because each
			// task takes _lock to write its result.
			statusTasks = _servicesByType.Values.SelectMany(s => s.Values).Select(i => i.Task).ToArray();
		}

		Task.WaitAll(statusTasks);
			
		// Clearing forces the next Start to rediscover everything, so every component reads as
		// unknown until new results arrive.
		lock (_lock)
		{
			foreach (var serviceInfo in _servicesByType.Values)
			{
				serviceInfo.Clear();
			}
		}
	}

	/// <summary>
	/// Reads the cache only and never queries WMI. A uid not yet discovered, or already removed,
	/// yields 0.
	/// </summary>
	public int GetServiceState(RuntimeServiceType serviceType, Guid serviceUid)
	{
		using var logOp = _log.Operation();
			
		lock (_lock)
		{
			return _servicesByType[serviceType].TryGetValue(serviceUid, out var info) ? info.State : RuntimeServiceStateUnknown;
		}
	}
		
	/// <summary>
	/// Only true cancels the token. False just clears the flag, and polling resumes on the next
	/// tick.
	/// </summary>
	public void SetOnHold(bool onHold)
	{
		using var logOp = _log.Operation($"OnHold: {onHold}");
		
		lock (_lock)
		{
			_onHold = onHold;
			if (_onHold)
			{
				_cancellationTokenSource.Cancel();
				_cancellationTokenSource.Dispose();
				_cancellationTokenSource = new CancellationTokenSource();
			}
		}
	}
		
	private void OnTimer(object sender, ElapsedEventArgs args)
	{
		// Runs both on timer threads and directly from Start. Each call that passes the checks
		// starts a long-running pass task and returns at once.
		lock (_lock)
		{
			/*
			 * On hold mode indicates Agent work mode and means that it is stopped
			 * as backups on the host are running and we should not perform
			 * any activity on the host.
			 */
			if (!_timer.Enabled || _onHold)
				return;

			// The token is taken under the lock, so a later cancel by Stop or SetOnHold reaches
			// this pass even after the source is replaced.
			var token = _cancellationTokenSource.Token;

			_task = Task.Factory.StartNew(() =>
							{
								try
								{
									RunOnce(token);
								}
								catch (Exception e)
								{
									// A cancellation ends the pass quietly. Other errors are
									// logged, and the cache keeps whatever the pass applied before
									// failing.
									if (e is OperationCanceledException)
										return;

									_log.LogError(e, "{message}", e.Message);
								}
							}, 
							TaskCreationOptions.LongRunning
			                 );
		}
	}

	internal void RunOnce(CancellationToken cancellationToken)
	{
		var path = $"\\\\{_host}\\ROOT\\CylenoBS";

		using var logOp = _log.Operation("path: " + path);

		// The list sync runs first, so status requests cover new components and skip removed ones.
		SyncServiceList(path, _credential, cancellationToken);
		SyncServiceStatus(path, _credential, cancellationToken);
	}

	private void SyncServiceList(string                  path,
	                             NetworkCredential       credential, 
	                             CancellationToken       cancellationToken)
	{
		using var logOp = _log.Operation();

		// One connected scope serves all four class queries in this sync.
		var scope = GetWmiScope(path, credential);

		// Types that the backup server's namespace has no class for (jobs, VMs) keep an empty set.
		var actualServicesByType = _servicesByType.Keys.ToDictionary(type => type, _ => new SortedSet<Guid>());
		
		cancellationToken.ThrowIfCancellationRequested();
		// Each discovery block gives its type a fresh set and fills it from the matching WMI
		// class.
		var repositories = actualServicesByType[RuntimeServiceType.Repository] = new();
		ForEachWmiInstance(
			scope, 
			path, 
			"Repository", 
			@object =>
			{
				// Instances with Type 4 are skipped, so they never enter the cache.
				var type = (int)@object["Type"];
				if (type == 4) //TypeUid = Host
					return;
				
				// A uid that fails to parse throws; ForEachWmiInstance logs it and skips only that
				// instance.
				var uid = Guid.Parse((string)@object["InstanceUid"]);
				repositories.Add(uid);
			}
		);

		cancellationToken.ThrowIfCancellationRequested();
		var proxies = actualServicesByType[RuntimeServiceType.Proxy] = new();
		var tapeProxies = actualServicesByType[RuntimeServiceType.TapeProxy] = new();
		ForEachWmiInstance(
			scope,
			path,
			"Proxy", 
			@object =>
			{
				var uid = Guid.Parse((string)@object["HostUid"]);
				var type = (int)@object["Type"];
				// Proxy instances are split by Type: 3 goes to TapeProxy and any other value to
				// Proxy, both keyed by HostUid.
				if (type == 3)
				{
					tapeProxies.Add(uid);						
				}
				else
				{
					proxies.Add(uid);
				}
			}
		);
		
		cancellationToken.ThrowIfCancellationRequested();
		var cloudGateways = actualServicesByType[RuntimeServiceType.CloudGateway] = new();
		ForEachWmiInstance(
			scope,
			path,
			"CloudGateway",
			@object =>
			{
				var uid = Guid.Parse((string)@object["HostUid"]);
				cloudGateways.Add(uid);
			}
		);
		
		cancellationToken.ThrowIfCancellationRequested();
		var wanAccelerators = actualServicesByType[RuntimeServiceType.WanAccelerator] = new();
		ForEachWmiInstance(
			scope,
			path,
			"WanAccelerators",
			@object =>
			{
				var uid = Guid.Parse((string)@object["HostUid"]);
				wanAccelerators.Add(uid);
			}
		);
		
		// A cancel up to here leaves the cache untouched, because changes are applied only in the
		// locked block below.
		cancellationToken.ThrowIfCancellationRequested();
			
		lock (_lock)
		{
			//Add new services
			foreach (var pair1 in actualServicesByType)
			{
				var servicesByUid = _servicesByType[pair1.Key];
				var serviceUids   = pair1.Value;

				foreach (var uid in serviceUids)
				{
					// Existing entries keep their state and LastUpdate. New ones start unknown
					// with LastUpdate at MinValue, so they are due for a status request in this
					// same pass.
					if (!servicesByUid.ContainsKey(uid))
					{
						servicesByUid[uid] = new ServiceInfo
						                     {
							                     Type = pair1.Key,
							                     Uid = uid,
							                     State = RuntimeServiceStateUnknown,
							                     LastUpdate = DateTimeOffset.MinValue
						                     };
					}
				}
			}
				
			//Remove unregistered services
			foreach (var pair1 in _servicesByType)
			{
				// Every enum value has an entry above; one with no discovery block keeps no components.
				var serviceUids   = actualServicesByType[pair1.Key];
				var servicesByUid = pair1.Value;

				// ReSharper disable once GenericEnumeratorNotDisposed
				var infoEnumerator = servicesByUid.GetEnumerator();
				// Entries missing from the fresh discovery are dropped together with their cached
				// state.
				while (infoEnumerator.MoveNext())
				{
					if (!serviceUids.Contains(infoEnumerator.Current.Key))
						servicesByUid.Remove(infoEnumerator.Current.Key);
				}
			}
		}
		return;
	}
	
	private void SyncServiceStatus(string                  path,
	                               NetworkCredential       credential,
	                               CancellationToken       cancellationToken)
	{
		using var logOp = _log.Operation("path: " + path);
		
		lock (_lock)
		{
			// The time and settings are copied once under the lock, so every due check in this
			// pass uses the same values.
			var now                 = DateTimeOffset.Now;
			var updateInterval      = _updateInterval;
			var requestTimeout      = _stateRequestTimeout;
			
			foreach (var pair1 in _servicesByType)
			{
				using var infoCollection = pair1.Value.Values.GetEnumerator();
				while (infoCollection.MoveNext())
				{
					var info = infoCollection.Current;

					var task = info?.Task;


					/*
					 * if task is completed we can synchronize state
					 * here because task.IsCompleted means that
					 * info.Task won't be changed anymore 
					 */
					if (task is { IsCompleted: false })
						continue;

					// A running task is skipped above, so each component has at most one request
					// in flight. With a 60 s interval, an entry updated at t = 30 s becomes due in
					// a pass at t ≥ 90 s.
					if (info!.LastUpdate + updateInterval <= now)
					{
						// A cancel stops further requests from being scheduled. Tasks already
						// started run on, because they do not observe the token.
						cancellationToken.ThrowIfCancellationRequested();

						info.Task = Task.Factory.StartNew(() =>
						                                  {
							                                  ManagementBaseObject output = null;

							                                  try
							                                  {
								                                  // Repository queries RepositoryBase with
								                                  // repositoryIdGuid. Every host-based type queries
								                                  // its own class with hostIdGuid.
								                                  var wmiClassName = info.Type switch
								                                                     {
									                                                     RuntimeServiceType.Repository     => "RepositoryBase",
									                                                     RuntimeServiceType.Proxy          => "HostSystem",
									                                                     RuntimeServiceType.TapeProxy      => "TapeProxy",
									                                                     RuntimeServiceType.CloudGateway   => "CloudGateway",
									                                                     RuntimeServiceType.WanAccelerator => "WanAccelerators",
									                                                     _ => throw
										                                                     new ArgumentOutOfRangeException(
											                                                     $"Invalid service type ({info.Type})")
								                                                     };

								                                  var wmiClassArgsUidName = info.Type switch
								                                                            {
									                                                            RuntimeServiceType.Repository     => "repositoryIdGuid",
									                                                            RuntimeServiceType.Proxy          => "hostIdGuid",
									                                                            RuntimeServiceType.TapeProxy      => "hostIdGuid",
									                                                            RuntimeServiceType.CloudGateway   => "hostIdGuid",
									                                                            RuntimeServiceType.WanAccelerator => "hostIdGuid",
									                                                            _ => throw
										                                                            new ArgumentOutOfRangeException(
											                                                            $"Invalid service type ({info.Type})")
								                                                            };

								                                  var wmiClassArgs = new Dictionary<string, object>
								                                                     {
									                                                     {
										                                                     wmiClassArgsUidName,
										                                                     info.Uid.ToString()
									                                                     },
									                                                     {
										                                                     "timeOutSec",
										                                                     (int)requestTimeout
											                                                     .TotalSeconds
									                                                     }
								                                                     };

								                                  output = InvokeWmiMethod(
									                                  path,
									                                  credential,
									                                  wmiClassName,
									                                  "GetStatus",
									                                  wmiClassArgs
								                                  );

								                                  // GetStatus's ReturnValue becomes the component's
								                                  // cached state.
								                                  var state = (int)output["ReturnValue"];

								                                  _log.LogInformation(
									                                  "Service state received (type: {serviceType}, uid: {serviceUid}, value: {serviceState}",
									                                  info.Type, info.Uid, state);

								                                  // Written under _lock because GetServiceState and
								                                  // the due check read these fields from other
								                                  // threads.
								                                  lock (_lock)
								                                  {
									                                  info.State = state;
									                                  info.LastUpdate = DateTimeOffset.Now;
								                                  }
							                                  }
							                                  catch (Exception e)
							                                  {
								                                  // On failure the state falls back to unknown and
								                                  // LastUpdate still advances, so the component is
								                                  // retried only after a full interval.
								                                  output?.SafeDispose();
								                                  _log.LogError(e, "{message}", e.Message);
								                                  lock (_lock)
								                                  {
									                                  info.State = RuntimeServiceStateUnknown;
									                                  info.LastUpdate = DateTimeOffset.Now;
								                                  }
							                                  }
						                                  }, TaskCreationOptions.LongRunning);
					}
				}
			}
		}
	}

	/// <summary>
	/// Each call opens and connects a new scope, and connection failures are thrown to the caller.
	/// </summary>
	private ManagementScope GetWmiScope(string path, NetworkCredential credential)
	{
		using var logOp = _log.Operation();

		// PacketPrivacy encrypts the WMI traffic. Impersonate lets the server act with the
		// caller's identity.
		var conn = new ConnectionOptions
		           {
			           Impersonation  = ImpersonationLevel.Impersonate,
			           Authentication = AuthenticationLevel.PacketPrivacy,
			           EnablePrivileges = false
		           };

		/*
		 * if path identical to root connection level should be used
		 * instead of specifying credentials
		 */
		if (!path.StartsWith(@"\\.", StringComparison.Ordinal) && credential != null)
		{
			// Explicit credentials are applied only for a remote path, and only when credentials
			// were given.
			conn.Username = credential.UserName;
			conn.Password = credential.Password;
		}

		var scope   = new ManagementScope(new ManagementPath(path), conn);
		
		scope.Connect();
		return scope;
	}
		
	
	private void ForEachWmiInstance(ManagementScope scope, string path, string className, Action<ManagementBaseObject> itemCallback)
	{
		using var logOp = _log.Operation("class: " + className);
		
		// The class is addressed by namespace path plus class name and bound to the given scope,
		// so no second connection is made.
		using var mc    = new ManagementClass(path + ":" + className);
		mc.Scope        = scope;

		// A non-rewindable result streams each instance once, which suits this single forward
		// loop.
		var enumerationOptions = new EnumerationOptions { Rewindable = false };

		using var result = mc.GetInstances(enumerationOptions);
		foreach (var item in result)
		{
			try
			{
				// A failing callback is logged and the loop continues, so one bad instance does
				// not abort the query. Each instance is disposed either way.
				itemCallback(item);
			}
			catch (Exception e)
			{
				_log.LogError(e, "{message}", e.Message);
			}
			finally
			{
				item.SafeDispose();
			}
		}
	}

	private ManagementBaseObject InvokeWmiMethod(string path, NetworkCredential credential, string className, string methodName, Dictionary<string, object> arguments)
	{
		using var logOp                   = _log.Operation($"class: {className}, method: {methodName}, args: {string.Join(" ", arguments)}");
		// Each call connects its own scope, so concurrent status tasks do not share a connection.
		var scope               = GetWmiScope(path, credential);
		using var mgmtClass     = new ManagementClass(path + ":" + className);
		mgmtClass.Scope         = scope;
		
		var inParameters        = CreateWmiMethodInvokeArguments(mgmtClass, methodName, arguments);
		try
		{
			var outParams = mgmtClass.InvokeMethod(methodName, inParameters, null);
			return outParams;
		}
		finally
		{
			// The input parameters are disposed whether the call succeeds or throws. The output
			// object goes back to the caller.
			inParameters.SafeDispose();
		}
	}
	
	private static ManagementBaseObject CreateWmiMethodInvokeArguments(ManagementObject @object, string methodName, Dictionary<string, object> arguments)
	{
		// Starts from the method's parameter template and sets each argument by name.
		var inParams = @object.SafeGetMethodParameters(methodName);
		foreach (var arg in arguments)
		{
			inParams[arg.Key] = arg.Value;
		}
		return inParams;
	}

	public void Dispose()
	{
		_timer.Dispose();
		_cancellationTokenSource.Dispose();
		// Only the current pass task is disposed, and only once it has finished; Dispose does not
		// stop the timer's pass or wait for status tasks.
		if (_task is { IsCompleted: true })
			_task.Dispose();
	}
	
	/// <summary>
	/// Per-component cache entry. Task starts as completed, so a new entry is never skipped as in
	/// flight. The discovery initializer overrides LastUpdate with MinValue.
	/// </summary>
	private class ServiceInfo
	{
		public RuntimeServiceType Type { get; init; }
			
		public Guid    Uid { get; init; }
			
		public int           State      { get; set; }
			
		public DateTimeOffset LastUpdate { get; set; } = DateTimeOffset.Now;
			
		public Task           Task       { get; set; } = Task.CompletedTask;
	}
	
}
