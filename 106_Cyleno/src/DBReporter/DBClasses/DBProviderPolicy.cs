/*
 * Loads virtual-infrastructure objects from SQL Server and builds them into a sorted parent/child
 * tree or a flat list. GetPartitionVIObjectArray first queries server root IDs, then the objects
 * under each root, and then appends partitioning objects. On that single list it computes totals
 * per host, per cluster and per storage. list2tree then removes placeholder nodes, links children
 * by ParentID while addChild and addPath fill ancestor paths, and sorts each level with
 * objectListComparer. Initialize must set the connection string before any query method runs,
 * because every call opens its own connection from that string.
 */
using System;
using System.Collections.Generic;
using Microsoft.Data.SqlClient;
using DBReporter.DataAdapters;
using DBReporter.DataAdapters.BV_Monitor;
using DBReporter.DataObjects;
using DataSets;
using System.Data;
using Cyleno.StructuredLogging;
using Serilog;

namespace DBReporter.DBClasses
{
	public class DBProviderPolicy
	{
		private static readonly ILogger _logger = LogProvider.GetLogger();
		private DBPrivate.DBProvider dbProvider;
		private string _connectionString;

		// ReSharper disable once ConvertToAutoProperty
		public int CommandTimeout => (int)DBPrivate.DBProvider.CommandTimeout.TotalSeconds;

		public DBProviderPolicy()
		{
			dbProvider = DBPrivate.DBProvider.Common;
		}

		/// <summary>
		/// Only stores the string, and every later query opens a new SqlConnection from it, so this
		/// must run before GetPartitionVIObjectArray.
		/// </summary>
		public void Initialize(string connectionString)
		{
			_connectionString = connectionString;
		}

		/// <summary>
		/// Gives the tree form, with includeVM on and isCommitted off.
		/// </summary>
		public List<PartitionVIObject> GetPartitionVIObjectTree()
		{
			return GetPartitionVIObjectArray(true, true, false);
		}

		/// <summary>
		/// Builds one flat list, fills in derived counts and totals, then links the list into a
		/// tree. When isTree is false, that tree is flattened again by PartitionViObjectHelper, so
		/// paths and totals are filled in for both forms.
		/// </summary>
		public List<PartitionVIObject> GetPartitionVIObjectArray(bool includeVM, bool isTree, bool isCommitted)
		{
			List<PartitionVIObject> res;
			var result = new List<PartitionVIObject>();
			using (var conn = new SqlConnection(_connectionString))
			{
				conn.Open();
				var partitioningTaskRootIds = new List<int>();
				using (var query = new GetBVServers(conn))
				{
					query.CommandTimeout = CommandTimeout;

					// Collects the ID of each server row as a root for the per-root object query
					// below.
					var reader = query.ExecuteReader();
					if (reader.HasRows)
					{
						while (reader.Read())
							partitioningTaskRootIds.Add(reader.GetInt32(reader.GetOrdinal("ID")));
					}

					reader.Close();
				}
				_logger.Info("GetPartitionVIObjectArray GetPartitioningTaskRootObjectIDs done");
				// Root 0 is queried after all server roots, so its objects come last in the list.
				partitioningTaskRootIds.Add(0);

				foreach (int taskRootId in partitioningTaskRootIds)
				{
					using (var query = new GetBVObjectList(conn))
					{
						query.CommandTimeout = CommandTimeout;

						query.RootID = taskRootId;
						var reader = query.ExecuteReader();
						if (reader.HasRows)
						{
							while (QueryRepeater.Read(reader))
							{
								PartitionVIObject pvio = FillPartitonVIObjectFromReader(reader);
								// With includeVM false every row is kept. With includeVM true,
								// rows whose AdvancedTypeID is HostSystem or Folder are dropped.
								if (!includeVM || ((pvio.AdvancedTypeID != VIObjectType.HostSystem) &&
												   (pvio.AdvancedTypeID != VIObjectType.Folder)))
									result.Add(pvio);
							}
						}

						reader.Close();
					}
				}
				// Logs the number of root IDs queried, including the added 0, not the number of
				// objects.
				_logger.Info("GetPartitionVIObjectArray GetObjectsFromRootWithParentLink done. Count: {0}", partitioningTaskRootIds.Count);

				var partCommon = new DBProviderPartitioningCommon();
				partCommon.Initialize(_connectionString);
				// Partitioning objects receive the list loaded so far and are appended to it, so
				// the totals below include them.
				result.AddRange(partCommon.GetPartitionObjects(isCommitted, result));
				_logger.Info("GetPartitionVIObjectArray GetPartitionObjects done. Count: {0}", result.Count);

				List<PartitionVIObject> folders = result.FindAll(item => item.AdvancedTypeID == VIObjectType.Folder);
				// Host VM counts must be set before the cluster loop, because that loop sums
				// HostVMCount over the hosts of each cluster. Only VMs whose ParentID equals the
				// host's ObjectID are counted.
				foreach (PartitionVIObject host in result.FindAll(item => item.AdvancedTypeID == VIObjectType.HostSystem))
				{
					List<PartitionVIObject> vms = result.FindAll(item =>
						(item.AdvancedTypeID == VIObjectType.VirtualMachine) &&
						item.ParentID.HasValue && (item.ParentID.Value == host.ObjectID));
					//getting VMCount
					host.SetPropertyValue(VIPropType.HostVMCount, vms.Count);
				}
				_logger.Info("GetPartitionVIObjectArray Calc  hosts done.");

				// Each Folder object is treated as a cluster, and its totals come from the hosts
				// whose ParentID is its ObjectID. All five values are written even when the folder
				// has no hosts, in which case they are all zero.
				foreach (PartitionVIObject cluster in folders)
				{
					List<PartitionVIObject> hosts = result.FindAll(item =>
						(item.AdvancedTypeID == VIObjectType.HostSystem) &&
						item.ParentID.HasValue && (item.ParentID.Value == cluster.ObjectID));
					//getting assigned memory
					long assignedMemorySize = 0;
					long vmCpuCount = 0;
					long assignedStorageSize = 0;
					int numHosts = 0;
					int numVms = 0;
					if (hosts.Count > 0)
					{
						foreach (PartitionVIObject host in hosts)
						{
							// A missing property is skipped. For example, a host without
							// MemorySize adds nothing to the memory total but still counts in
							// numHosts.
							if (host.GetPropertyValue(VIPropType.MemorySize) != null)
								assignedMemorySize += (long)host.GetPropertyValue(VIPropType.MemorySize);
							// CPU count is weighted by memory size. Hosts with 2 and 4 CPUs and
							// memory 8 and 16 give 2*8 + 4*16 = 80, and a host missing either
							// value adds nothing.
							if (host.GetPropertyValue(VIPropType.VmCpuCount) != null && host.GetPropertyValue(VIPropType.MemorySize) != null)
								vmCpuCount += ((long)host.GetPropertyValue(VIPropType.VmCpuCount)) * (long)host.GetPropertyValue(VIPropType.MemorySize);
							if (host.GetPropertyValue(VIPropType.StorageSize) != null)
								assignedStorageSize += (long)host.GetPropertyValue(VIPropType.StorageSize);
							numHosts++;
							if (host.GetPropertyValue(VIPropType.HostVMCount) != null)
								numVms += (int)host.GetPropertyValue(VIPropType.HostVMCount);
						}
					}
					cluster.SetPropertyValue(VIPropType.MemorySize, assignedMemorySize);
					cluster.SetPropertyValue(VIPropType.VmCpuCount, vmCpuCount);
					cluster.SetPropertyValue(VIPropType.StorageSize, assignedStorageSize);
					cluster.SetPropertyValue(VIPropType.ClHostsCount, numHosts);
					//getting vm count
					cluster.SetPropertyValue(VIPropType.HostVMCount, numVms);
				}
				_logger.Info("GetPartitionVIObjectArray Calc clusters done.");

				// The cast to PartitionVM works because FillPartitonVIObjectFromReader builds
				// VirtualMachine rows as PartitionVM. A VM that lists two storage IDs counts
				// toward both storages.
				foreach (PartitionVIObject storage in result.FindAll(item => item.AdvancedTypeID == VIObjectType.Storage))
				{
					//patching
					if (storage.ObjectType == VIObjectType.UnknownDataStore || storage.ObjectType == VIObjectType.NotAccessibleStorage)
						storage.SetPropertyValue(VIPropType.StorageFS, "NTFS");

					//getting vm counts
					List<PartitionVIObject> vms = result.FindAll(item =>
						(item.AdvancedTypeID == VIObjectType.VirtualMachine) && ((PartitionVM)item).StorageIDs.Contains(storage.ObjectID));
					storage.SetPropertyValue(VIPropType.HostVMCount, vms.Count);
				}
				_logger.Info("GetPartitionVIObjectArray Calc storage done.");

				// list2tree changes result itself, reparenting and removing nodes before it builds
				// the tree.
				res = list2tree(result);
				// This early return skips the final log line.
				if (!isTree)
				{
					var retList = new List<PartitionVIObject>();
					PartitionViObjectHelper.FillPartitionVIObjectList(res, retList);
					return retList;
				}

				_logger.Info("GetPartitionVIObjectArray done.");
			}
			return res;
		}

		/// <summary>
		/// Appends the parent's path and then the parent itself. A child whose parent C has path
		/// [A, B] gets [A, B, C], so a path holds ancestors only and never the object itself.
		/// </summary>
		private void addPath<T>(List<T> to, List<T> from, T parent)
		{
			to.AddRange(from);
			to.Add(parent);
		}

		/// <summary>
		/// Runs for every list item each time a parent is popped. A direct child is pushed and its
		/// paths are built before it is popped, so its VIPath and VIIdPath are complete by the time
		/// it acts as a parent.
		/// </summary>
		private void addChild(Stack<PartitionVIObject> stack, PartitionVIObject parent, PartitionVIObject child)
		{
			if (child.ParentID.HasValue)
			{
				if (child.ParentID.Value == parent.ObjectID)
				{
					stack.Push(child);
					parent.ChildObjects.Add(child);

					addPath(child.VIIdPath, parent.VIIdPath, parent.ObjectID);
					addPath(child.VIPath, parent.VIPath, parent.ObjectName);
				}
			}
			// Resource paths go to objects whose VMResourcePool or AppResourcePool property names
			// this pool, whatever their ParentID. They are built from the pool's ordinary VIPath
			// and VIIdPath.
			if ((parent.ObjectType == VIObjectType.ResourcePool && child.HasPropertyValue(VIPropType.VMResourcePool) && (Convert.ToInt32(child.GetPropertyValue(VIPropType.VMResourcePool)) == parent.ObjectID)) ||
				(parent.ObjectType == VIObjectType.VirtualAppResourcePool && child.HasPropertyValue(VIPropType.AppResourcePool) && (Convert.ToInt32(child.GetPropertyValue(VIPropType.AppResourcePool)) == parent.ObjectID)))
			{
				addPath(child.VIResourcePath, parent.VIPath, parent.ObjectName);
				addPath(child.VIResourceIdPath, parent.VIIdPath, parent.ObjectID);
			}
			if (parent.ObjectType == VIObjectType.VMFolder)
			{
				if (child.HasPropertyValue(VIPropType.VMFolder) && (Convert.ToInt32(child.GetPropertyValue(VIPropType.VMFolder)) == parent.ObjectID))
				{
					addPath(child.VIVMFolderPath, parent.VIPath, parent.ObjectName);
					addPath(child.VIVMFolderIdPath, parent.VIIdPath, parent.ObjectID);
				}
			}
		}

		/// <summary>
		/// Changes the given list. A node whose ParentID points at an object not in the list is
		/// never pushed, so it stays out of the tree.
		/// </summary>
		private List<PartitionVIObject> list2tree(List<PartitionVIObject> list)
		{
			//removing resource pool 'Resources', getting rid of lammers...
			foreach (
				PartitionVIObject o in
					list.FindAll(o => (o.ObjectName == "Resources") && (o.ObjectType == VIObjectType.ResourcePool)))
			{
				// Children move up one level: a VM under pool 7, where pool 7's parent is host 3,
				// gets ParentID 3. If the pool has no parent, its children become roots. FindAll
				// returns a copy, so removing items from list inside this loop is allowed.
				list.ForEach(delegate(PartitionVIObject c)
				{
					if (c.ParentID == o.ObjectID) c.ParentID = o.ParentID;
				});
				list.Remove(o);
			}
			//removing data center 'ha-datacenter', getting rid of lammers...
			foreach (
				PartitionVIObject o in
					list.FindAll(
						o => (o.ObjectName == "ha-datacenter") && (o.ObjectType == VIObjectType.Datacenter)))
			{
				// This runs after the pool lifting, so a child of a lifted pool whose new parent
				// is this datacenter moves up again.
				list.ForEach(delegate(PartitionVIObject c)
				{
					if (c.ParentID == o.ObjectID) c.ParentID = o.ParentID;
				});
				list.Remove(o);
			}

			var stack = new Stack<PartitionVIObject>();
			//pushing parents from level 0
			list.ForEach(c =>
			{
				if (!c.ParentID.HasValue)
					stack.Push(c);
			});

			// Each pop scans the whole list, so n objects cost about n² addChild calls.
			while (stack.Count > 0)
			{
				PartitionVIObject parent = stack.Pop();
				list.ForEach(c => addChild(stack, parent, c));
			}

			//get root-list again
			List<PartitionVIObject> tree = list.FindAll(c => (!c.ParentID.HasValue));

			//sort the largely browsed stuff
			var sortStack = new Stack<List<PartitionVIObject>>();
			// The explicit stack visits each ChildObjects list once and sorts every level on its
			// own.
			sortStack.Push(tree);
			while (sortStack.Count > 0)
			{
				List<PartitionVIObject> items = sortStack.Pop();
				items.Sort(objectListComparer);
				items.ForEach(c =>
				{
					if (c.ChildObjects.Count > 0)
						sortStack.Push(c.ChildObjects);
				});
			}

			//placing virtual apps at the end
			tree.AddRange(list.FindAll(c => (c.AdvancedTypeID == VIObjectType.VirtualApp)));

			// Virtual apps were appended after sorting, in list order, whether or not they also
			// sit under a parent.
			return tree;
		}

		/// <summary>
		/// Objects of the same type with children come before those without, and ties are broken by
		/// ordinal name. Between different types the first matching check decides, giving this
		/// order from first to last: other types by name, VirtualAppResourcePool, ResourcePool,
		/// Folder and DatastoreFolder, Datacenter, then HostSystem, VTemplate and Storage.
		/// </summary>
		private int objectListComparer(PartitionVIObject o1, PartitionVIObject o2)
		{
			if (o1.ObjectType == o2.ObjectType)
			{
				if (((o1.ChildObjects.Count > 0) && (o2.ChildObjects.Count > 0)) || ((o1.ChildObjects.Count == 0) && (o2.ChildObjects.Count == 0)))
				{
					return string.Compare(o1.ObjectName, o2.ObjectName, StringComparison.Ordinal);
				}
				if (o1.ChildObjects.Count > 0)
					return -1;
				return 1;
			}
			if ((o1.ObjectType == VIObjectType.HostSystem) || (o1.ObjectType == VIObjectType.VTemplate) || (o1.ObjectType == VIObjectType.Storage))
			{
				return 1;
			}
			if ((o2.ObjectType == VIObjectType.HostSystem) || (o2.ObjectType == VIObjectType.VTemplate) || (o2.ObjectType == VIObjectType.Storage))
			{
				return -1;
			}
			if (o1.ObjectType == VIObjectType.Datacenter)
			{
				return 1;
			}
			if (o2.ObjectType == VIObjectType.Datacenter)
			{
				return -1;
			}
			if ((o1.ObjectType == VIObjectType.Folder) || (o1.ObjectType == VIObjectType.DatastoreFolder))
			{
				return 1;
			}
			if ((o2.ObjectType == VIObjectType.Folder) || (o2.ObjectType == VIObjectType.DatastoreFolder))
			{
				return -1;
			}
			if (o1.ObjectType == VIObjectType.ResourcePool)
			{
				return 1;
			}
			if (o2.ObjectType == VIObjectType.ResourcePool)
			{
				return -1;
			}
			if (o1.ObjectType == VIObjectType.VirtualAppResourcePool)
			{
				return 1;
			}
			if (o2.ObjectType == VIObjectType.VirtualAppResourcePool)
			{
				return -1;
			}
			return string.Compare(o1.ObjectName, o2.ObjectName, StringComparison.Ordinal);
		}

		/// <summary>
		/// Maps one row of the object query to a PartitionVM when AdvancedTypeID is VirtualMachine,
		/// and to a PartitionCommonObject otherwise.
		/// </summary>
		private PartitionVIObject FillPartitonVIObjectFromReader(SqlDataReader reader)
		{
			int objectId = reader.GetInt32(reader.GetOrdinal("ID"));
			VIObjectType objectType = (VIObjectType)reader.GetByte(reader.GetOrdinal("TypeID"));
			// A TypeID of Undefined is read as Storage.
			if (objectType == VIObjectType.Undefined)
				objectType = VIObjectType.Storage;
			VIObjectType advancedObjectType;
			// The column may hold a byte or an int. GetByte throws on an int column, and the catch
			// then re-reads it with GetInt32.
			try
			{
				advancedObjectType = (VIObjectType)reader.GetByte(reader.GetOrdinal("AdvancedTypeID"));
			}
			catch (Exception)
			{
				advancedObjectType = (VIObjectType)reader.GetInt32(reader.GetOrdinal("AdvancedTypeID"));
			}
			PartitionVIObject pvio;
			if (advancedObjectType == VIObjectType.VirtualMachine)
			{
				pvio = new PartitionVM(objectId, objectType);
			}
			else
			{
				pvio = new PartitionCommonObject(objectId, objectType, advancedObjectType);
			}

			pvio.ObjectName = reader.GetString(reader.GetOrdinal("Value"));
			pvio.ObjectType = objectType;
			pvio.AdvancedTypeID = advancedObjectType;
			pvio.ParentID = reader.IsDBNull(reader.GetOrdinal("ParentID")) ? null : reader.GetInt32(reader.GetOrdinal("ParentID"));
			// A row that names itself as parent becomes a root. Otherwise list2tree would never
			// push it, since it has a ParentID but its parent is never visited before it.
			if (pvio.ParentID.HasValue && (pvio.ObjectID == pvio.ParentID.Value))
			{
				pvio.ParentID = null;
			}
			// When MoRef is null the object name is used instead, and VwMoRef always copies the
			// chosen value.
			if (reader.IsDBNull(reader.GetOrdinal("MoRef")))
				pvio.MoRef = pvio.ObjectName;
			else
				pvio.MoRef = reader.GetString(reader.GetOrdinal("MoRef"));
			pvio.SetPropertyValue(VIPropType.VwMoRef, pvio.MoRef);
			return pvio;
		}
	}
}
