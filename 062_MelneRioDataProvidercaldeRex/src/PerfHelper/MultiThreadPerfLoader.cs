/*
 * Loads performance metrics by splitting the requested entities into per-host batches and running
 * each batch on a worker thread from a fixed-size pool. Realtime requests are grouped by host,
 * with each VM following the host it runs on, then cut into batches of at most the configured host
 * count, queued and awaited. Workers append into one shared, locked result list and record any
 * exception on their own batch. Per-host status is then built from each batch's outcome, and the
 * call throws only when every batch failed. Historical requests go straight to the base
 * implementation.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using NLog;
using MelneRio.DataProvider.Api;

namespace MelneRio.DataProvider.caldeRex.PerfHelper
{
	/// <summary>
	/// This class provides procs to load (performance) metrics!
	/// One perf loader can load metrics for one or many hosts and their vms, several perf loaders run from multiple threads.
	/// </summary>
	internal class MultiThreadPerfLoader : PerfLoaderBase, IDisposable
	{
		/// <summary>
		/// Sets the number of hosts per batch. It is int.MaxValue when the setting is zero or
		/// negative, which puts every host into a single batch.
		/// </summary>
		private readonly int _maxHostInQuery;
		private readonly CylenoThreadPool _threadPool;

		public MultiThreadPerfLoader(
			ServiceImpl service,
			Connection connection,
			Dictionary<int, CounterInfo> vim2MonitorFullCounterMap,
			int maxEntitiesInPerfQuery, int maxCountersInPerfQuery, int mtMaxThreads, int mtMaxHostsInQuery)
			: base(service, connection, vim2MonitorFullCounterMap, maxEntitiesInPerfQuery, maxCountersInPerfQuery)
		{
			// At least one worker thread is always kept.
			if (mtMaxThreads <= 0)
			{
				mtMaxThreads = 1;
			}

			if (mtMaxHostsInQuery <= 0)
			{
				mtMaxHostsInQuery = int.MaxValue;
			}

			_maxHostInQuery = mtMaxHostsInQuery;
			_threadPool = new CylenoThreadPool(mtMaxThreads);
		}

		~MultiThreadPerfLoader()
		{
			Dispose(false);
		}

		public void Dispose()
		{
			Dispose(true);
		}

		/// <summary>
		/// Releases the worker pool. Any exception raised during disposal is swallowed.
		/// </summary>
		protected void Dispose(bool disposing)
		{
			try
			{
				(_threadPool)?.Dispose();
				GC.SuppressFinalize(this);
			}
			catch
			{
			}
		}

		public override List<PerfEntityMetric> LoadRealtimeMetrics(
			IPerfQuerySpecByTime[] objects,
			IPerfCounterQuerySpec[] counters,
			int desiredInterval,
			object cancelEventHandle,
			int timeoutSec,
			out IHostErrorInfo[] hostErrorInfos)
		{
			// Stays null if the method throws or returns early with no batches.
			hostErrorInfos = null;

			// Entities other than hosts and VMs are dropped here, and so are VMs whose host cannot
			// be found.
			var hostsWithVMs = new HostsWithVms(objects, _maxHostInQuery, Service.EntityManager);

			var loadParamsList = new List<LoadParams>();
			var result = new QueryResult();

			var queryTaskObjects = new List<IPerfQuerySpecByTime>();
			var waitHandles = new List<WaitHandle>();

			var currentHostCount = 0;

			var hostList = new List<IMoRef>(hostsWithVMs.Container.Count);

			// Example: with a limit of 2 and hosts A, B and C, the loop emits a batch for A and B
			// and leaves C for the tail batch below, giving two work items.
			foreach (var item in hostsWithVMs.Container)
			{
				queryTaskObjects.Capacity += item.Value.Count;
				queryTaskObjects.AddRange(item.Value);
				hostList.Add(item.Key);

				currentHostCount++;

				if (currentHostCount >= _maxHostInQuery)
				{
					var completeEvent = new ManualResetEvent(false);
					waitHandles.Add(completeEvent);

					// ToArray copies the objects so that the Clear below does not affect the
					// queued batch. hostList is replaced rather than cleared because the batch
					// keeps a reference to that list.
					loadParamsList.Add(new LoadParams(queryTaskObjects.ToArray(), counters, result, TimeSpan.FromSeconds(timeoutSec), completeEvent, hostList));

					queryTaskObjects.Clear();
					hostList = new List<IMoRef>();
					currentHostCount = 0;
				}
			}

			// Flushes the last partial batch. Every host key carries at least one object, so a
			// non-empty host list always reaches this point.
			if (queryTaskObjects.Count > 0)
			{
				var completeEvent = new ManualResetEvent(false);
				waitHandles.Add(completeEvent);

				loadParamsList.Add(new LoadParams(queryTaskObjects.ToArray(), counters, result, TimeSpan.FromSeconds(timeoutSec), completeEvent, hostList));
			}

			// No host or VM was among the objects, so nothing is queued.
			if (loadParamsList.Count == 0)
			{
				return new List<PerfEntityMetric>();
			}

			foreach (var loadParam in loadParamsList)
			{
				_threadPool.QueueUserWorkItem(DoLoadRealtime, loadParam);
			}

			// Returns only after every batch has signalled, whether it succeeded or failed.
			WaitAll(waitHandles.ToArray());

			var isSomeHostSuccess = false;
			var resultErrors = new List<IHostErrorInfo>(loadParamsList.Count);

			// Every host of a successful batch gets code 0. The hosts of a failed batch get code 1
			// with that batch's exception message.
			foreach (var item in loadParamsList)
			{
				if (item.Error == null)
				{
					foreach (var host in item.CurrentHosts)
					{
						resultErrors.Add(new HostErrorInfo(host, 0, null));
					}
					isSomeHostSuccess = true;
				}
				else
				{
					foreach (var host in item.CurrentHosts)
					{
						resultErrors.Add(new HostErrorInfo(host, 1, item.Error.Message));
					}
				}
			}

			// When all batches failed, the first batch's exception is thrown. If at least one
			// batch succeeded, failures are reported only through hostErrorInfos.
			if (!isSomeHostSuccess)
			{
				throw loadParamsList[0].Error;
			}
			hostErrorInfos = resultErrors.ToArray();

			return result.Result;
		}

		public override List<PerfEntityMetric> LoadHistoricalMetrics(
			IPerfQuerySpecByTime[] objects,
			IPerfCounterQuerySpec[] counters,
			int interval,
			object cancelEventHandle,
			int timeoutSec)
		{
			// No threading is used here: the request goes straight to the base implementation,
			// with the timeout converted to a TimeSpan.
			return LoadHistoricalMetricsImpl(objects, counters, interval, TimeSpan.FromSeconds(timeoutSec));
		}

		/// <summary>
		/// Polls every handle with a zero timeout and sleeps 100 ms between rounds until one round
		/// finds all of them set. An empty array returns at once.
		/// </summary>
		protected static void WaitAll(WaitHandle[] handles)
		{
			if (handles.Length == 0)
			{
				return;
			}

			var completed = false;
			while (!completed)
			{
				completed = true;
				foreach (WaitHandle handle in handles)
				{
					if (!handle.WaitOne(0, false))
					{
						completed = false;
						break;
					}
				}

				Thread.Sleep(100);
			}
		}

		protected void DoLoadRealtime(object rawParam)
		{
			var loadParams = (LoadParams)rawParam;

			try
			{
				// Interval is always 0, because LoadParams sets it that way.
				var entityMetrics = LoadRealtimeMetricsImpl(loadParams.Objects, loadParams.Counters, loadParams.Interval, loadParams.Timeout);

				loadParams.Result.Add(entityMetrics);
			}
			catch (Exception ex)
			{
				loadParams.Error = ex;
			}
			finally
			{
				// Setting the event in finally releases the waiting caller even when the load
				// throws.
				loadParams.CompleteEvent.Set();
			}
		}

		/// <summary>
		/// Maps each host reference to the query objects for that host and its VMs.
		/// MoRefEqualityComparer makes equal references coming from different objects share one
		/// entry.
		/// </summary>
		protected class HostsWithVms
		{
			public readonly Dictionary<IMoRef, List<IPerfQuerySpecByTime>> Container;

			public HostsWithVms(IList<IPerfQuerySpecByTime> objects, int maxHostCountInGroup, EntityManager entityManager)
			{
				Container = new Dictionary<IMoRef, List<IPerfQuerySpecByTime>>(MoRefEqualityComparer.Instance);

				foreach (IPerfQuerySpecByTime qo in objects)
				{
					IMoRef hostRef;
					switch (qo.Entity.Type)
					{
						case VirtualMachine.type_name:
							// A VM entity that is not a full VirtualMachine object is looked up in
							// the read-only entity cache. If the cache is missing or holds no
							// VirtualMachine for it, the object is skipped.
							if (!(qo.Entity is VirtualMachine vm))
							{
								if (entityManager.RoEntityCache == null ||
								    !entityManager.RoEntityCache.TryGetValue(qo.Entity, out var entity) ||
								    !(entity is VirtualMachine vm2))
									continue;

								vm = vm2;
							}

							if (vm.HostSystem == null)
								continue;

							hostRef = vm.HostSystem;
							break;
						case HostSystem.type_name:
							hostRef = qo.Entity;
							break;
						default:
							continue;
					}

					if (!Container.TryGetValue(hostRef, out var list))
					{
						list = new List<IPerfQuerySpecByTime>();
						Container[hostRef] = list;
					}

					list.Add(qo);
				}
			}
		}

		/// <summary>
		/// Packs hosts into groups of up to MaxGroupSize, keeping each cluster's hosts together,
		/// and then attaches each VM to the group of its host.
		/// </summary>
		protected class HostGroups
		{
			public IReadOnlyList<Group> Groups => _groups;

			private readonly List<Group> _groups = new List<Group>();
			private readonly Dictionary<IMoRef, Group> _hostsLookup;
			private const int MaxGroupSize = 15;

			public HostGroups(IList<IPerfQuerySpecByTime> objects)
			{
				// Take from objects all clusters, all hosts that not in cluster and vms. Organize them into groups that can fit max hosts count per group
				var clusters = GetObjects(objects, ClusterComputeResource.type_name);
				var hosts = GetObjects(objects, HostSystem.type_name);
				var vms = GetObjects(objects, VirtualMachine.type_name);

				_hostsLookup = new Dictionary<IMoRef, Group>(hosts.Count, MoRefEqualityComparer.Instance);

				// Group clusters
				foreach (var cluster in clusters)
				{
					var clusterHosts = GetClusterHosts(objects, cluster);
					if (clusterHosts.Count == 0)
					{
						continue;
					}

					// Uses first fit: the first existing group with room for the whole cluster is
					// chosen. A cluster larger than MaxGroupSize finds no room and gets a new
					// group beyond the limit, so 20 hosts form one group of 20.
					var group = FindGroup(clusterHosts.Count);
					foreach (var host in clusterHosts)
					{
						AddHostToGroup(group, host);
					}
				}

				// Group hosts
				foreach (var host in hosts)
				{
					// Hosts already placed with their cluster are skipped. The remaining hosts are
					// added one at a time.
					if (!_hostsLookup.ContainsKey(host.Entity))
					{
						AddHostToGroup(FindGroup(1), host);
					}
				}

				// Group vms: add vm to their host group
				foreach (var vm in vms)
				{
					var hostRef = ((VirtualMachine)vm.Entity).HostSystem;
					// VMs whose host is not among the requested hosts are not placed in any group.
					if (hostRef != null &&
						_hostsLookup.TryGetValue(hostRef, out var vmHost))
					{
						vmHost.VMs.Add(vm);
					}
				}
			}

			private Group FindGroup(int count)
			{
				foreach (var group in _groups)
				{
					if (group.Hosts.Count + count <= MaxGroupSize)
					{
						return group;
					}
				}

				var newGroup = new Group();
				_groups.Add(newGroup);

				return newGroup;
			}

			private static List<IPerfQuerySpecByTime> GetObjects(IList<IPerfQuerySpecByTime> objects, string type)
			{
				var list = new List<IPerfQuerySpecByTime>();
				foreach (var qo in objects)
				{
					if (qo.Entity.Type == type)
					{
						list.Add(qo);
					}
				}

				return list;
			}

			/// <summary>
			/// A host belongs to the cluster when its Parent equals the cluster's reference.
			/// </summary>
			private static List<IPerfQuerySpecByTime> GetClusterHosts(IList<IPerfQuerySpecByTime> objects, IPerfQuerySpecByTime cluster)
			{
				var list = new List<IPerfQuerySpecByTime>();
				foreach (var qo in objects)
				{
					if (qo.Entity.Type == HostSystem.type_name && 
						MoRefEqualityComparer.Instance.Equals(((HostSystem)qo.Entity).Parent, cluster.Entity))
					{
						list.Add(qo);
					}
				}

				return list;
			}

			private void AddHostToGroup(Group group, IPerfQuerySpecByTime host)
			{
				group.Hosts.Add(host);
				_hostsLookup[host.Entity] = group;
			}

			public class Group
			{
				public readonly List<IPerfQuerySpecByTime> Hosts = new List<IPerfQuerySpecByTime>();
				public readonly List<IPerfQuerySpecByTime> VMs = new List<IPerfQuerySpecByTime>();
			}
		}

		/// <summary>
		/// One instance is shared by all batches of a call, and worker threads append to it
		/// concurrently.
		/// </summary>
		protected class QueryResult
		{
			public List<PerfEntityMetric> Result { get; } = new List<PerfEntityMetric>();

			public void Add(IList<PerfEntityMetric> results)
			{
				// Locking the list itself serialises appends from the worker threads.
				lock (Result)
				{
					Result.Capacity = Result.Count + results.Count;

					foreach (var item in results)
					{
						Result.Add(item);
					}
				}
			}
		}

		/// <summary>
		/// Describes one batch. Its inputs are read-only, while Error is written by the worker and
		/// read by the caller only after CompleteEvent is set.
		/// </summary>
		protected class LoadParams
		{
			public readonly QueryResult Result;
			public readonly IPerfQuerySpecByTime[] Objects;
			public readonly IPerfCounterQuerySpec[] Counters;
			public readonly int Interval;
			public readonly TimeSpan Timeout;

			public readonly ManualResetEvent CompleteEvent;
			/// <summary>
			/// Lists the hosts in this batch, which are used for the per-host status report.
			/// </summary>
			public readonly List<IMoRef> CurrentHosts;

			public Exception Error;

			public LoadParams(
				IPerfQuerySpecByTime[] objects,
				IPerfCounterQuerySpec[] counters,
				QueryResult result,
				TimeSpan timeout,
				ManualResetEvent completeEvent, List<IMoRef> currentHosts)
			{
				Result = result;
				Objects = objects;
				Counters = counters;
				Interval = 0;
				Timeout = timeout;

				CompleteEvent = completeEvent;
				CurrentHosts = currentHosts;
			}
		}
	}
}
