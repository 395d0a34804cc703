/*
 * Keeps a lazily built dictionary of hosts keyed by Guid. On first access it loads stored entries
 * through StorageManager, deploys each by name through ApusCollector.Catalog and converts each
 * entry with ToObject. Create stores and deploys a host under a fresh Guid, or returns the
 * Guid.Empty entry for a blank name. CreateDefault puts a stored, deployed host under Guid.Empty,
 * replacing an entry of a different name. If loading fails, the pool starts empty and the failure
 * is logged.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using TSmValue = System.Tuple<int, string>;
using static MelneRio.Collector.Common.Right;

namespace MelneRio.Collector.Flesh
{
	public class HostPool: Component<HostPool>, IHostPool, IComponentProvision
	{
		internal HostPool()
		{
			// Lazy defers _Init until the first member reads _Hosts.Value, so construction does no
			// storage or deploy work.
			_Hosts = new Lazy<Dictionary<Guid, IHost>>(() => _Init());
		}

		#region IHostPool

		/// <summary>
		/// Yields IHost values rather than key/value pairs, and calling it triggers the initial
		/// load.
		/// </summary>
		public IEnumerator GetEnumerator() => _Hosts.Value.Values.GetEnumerator();	

		/// <summary>
		/// An unknown id throws KeyNotFoundException from the dictionary indexer.
		/// </summary>
		public IHost this[Guid id] => _Hosts.Value[id];

		public IHost Create(string name)
		{
			// IsNullOrWhiteSpace already covers null and empty names, so null, "" and "  " all
			// resolve to the Guid.Empty entry.
			return string.IsNullOrEmpty(name) || string.IsNullOrWhiteSpace(name)
				? _Default(_Hosts.Value, name)
				: _Create(name);

			#region Locals

			IHost _Default(Dictionary<Guid, IHost> hosts, string hostName)
			{
				LogWarn("Creating", $"Hostname '{hostName ?? "<null>"}' will be considered as name of localhost.");
				// Throws KeyNotFoundException if no host sits under Guid.Empty, for example after
				// a failed load and before CreateDefault has run.
				return hosts[Guid.Empty];
			}

			IHost _Create(string hostName)
			{
				try
				{
					var id = default(Guid);
					// The Add command runs before deployment, so if deploying fails the exception
					// propagates and the dictionary is left without this host.
					var host = IdentityOf(hostName, out id);

					return _Instantiate(_Hosts.Value, _Deploy(host), id);
				}
				catch(Exception e)
				{					
					LogError("Creating", $"Failed to create host with name '{hostName}'.", "Exception:", e);
					throw;
				}
			}

			TSmValue _Deploy(TSmValue host)
			{
				// Wait blocks until the deploy finishes, and a failure surfaces as an exception
				// caught in _Create.
				ApusCollector.Catalog["Host"]["Name", host.Item2].Deploy().Wait();
				return host;
			}

			IHost _Instantiate(Dictionary<Guid, IHost> hosts, TSmValue host, Guid id)
			{
				return hosts[id] = host.ToObject(id);
			}

			#endregion
		}		  

		/// <summary>
		/// The default host is stored under Guid.Empty, and deployed; one of another name replaces it.
		/// </summary>
		public IHost CreateDefault(string name)
		{
			var hosts = _Hosts.Value;
			// The name match ignores case, so asking for "LOCALHOST" when "localhost" is the
			// default returns it without touching storage.
			if (hosts.TryGetValue(Guid.Empty, out var host) && string.Equals(host.Name, name, StringComparison.OrdinalIgnoreCase))
				return host;

			var stored = StorageManager["Main"]["Pool", "Host"]["Uid", Guid.Empty]["Name", name]["Add"].Create().Execute().Cast<TSmValue>().Result;
			ApusCollector.Catalog["Host"]["Name", name].Deploy().Wait();
			// Overwrites any earlier Guid.Empty entry with the newly stored one.
			return hosts[Guid.Empty] = stored.ToObject(Guid.Empty);
		}

		#endregion

		#region IComponentProvision

		string IComponentProvision.Name => _ComponentName;

		#endregion

		#region Implementation details

		private static readonly string _ComponentName = nameof(HostPool);
		private readonly Lazy<Dictionary<Guid, IHost>> _Hosts;

		private Dictionary<Guid, IHost> _Init()
		{
			var pool = default(Dictionary<Guid, IHost>);
			var w = Stopwatch.StartNew();

			try
			{
				var count = default(int);
				var deployed = default(int);

				// Order is load, deploy, convert; a host that fails to deploy is still pooled, so
				// "Loaded: 5, Deployed: 4" is possible.
				pool = _ToPool(_Deploy(_Load(out count), out deployed));
				w.Stop();

				LogInfo("Loading",
					$"Loaded: {count}",
					$"Deployed: {deployed}",
					$"Successfully completed. " +
					$"Duration: '{w.Elapsed}'");
			}
			catch(Exception error)
			{
				w.Stop();

				LogError("Loading", 
					$"Failed to complete. Duration: '{w.Elapsed}'",
					"Pool will be considered as empty.",
					"Exception:", error);

				// A failure in loading or conversion gives an empty pool, and Lazy caches it, so
				// this instance never retries the load.
				pool = new Dictionary<Guid, IHost>();
			}

			return pool;
		}

		#endregion

		#region Impl. (static)

		internal static Dictionary<Guid, TSmValue> _Load(out int count)
		{
			var pool = StorageManager["Main"]["Pool", "Host"]["Load"].Create().Execute().Cast<Dictionary<Guid, TSmValue>>().Result;
			count = pool.Count;
			return pool;
		}

		private Dictionary<Guid, TSmValue> _Deploy(Dictionary<Guid, TSmValue> pool, out int count)
		{
			count = 0;

			// Each host is deployed on its own, so one failure is logged and the loop continues.
			foreach(var host in pool.Values)
			{
				try
				{
					ApusCollector.Catalog["Host"]["Name", host.Item2].Deploy().Wait();
					count++;
				}
				catch(Exception error)
				{
					LogError("Host deploying",
						$"Faild to deploy '{host.Item2}' host.",
						$"Exception:", error);
				}
			}

			return pool;
		}

		internal static Dictionary<Guid, IHost> _ToPool(Dictionary<Guid, TSmValue> pool)
		{
			// Each storage key becomes the id passed to ToObject, keeping dictionary key and host
			// id equal.
			return pool.ToDictionary(user => user.Key, user => user.Value.ToObject(user.Key));
		}

		internal static TSmValue IdentityOf(string name, out Guid id)
		{
			// A fresh Guid per call means creating the same name twice stores two separate
			// entries.
			id = Guid.NewGuid();

			return StorageManager
				["Main"]["Pool", "Host"]["Uid", id]["Name", name]["Add"]
				.Create().Execute().Cast<TSmValue>().Result;
		}

		#endregion
	}
}
