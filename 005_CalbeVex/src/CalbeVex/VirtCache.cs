/*
 * Keeps every known object by id, and a second index keyed by object type and infrastructure.
 * AddObject and DeleteObject keep both in step and record each touched key in ChangedObjectTypes
 * until OnSuccessfulCatalogUpdate replaces the change sets. Lookups check keys against a fixed set
 * of allowed types. Exclusions are read from ExcludedObjectsByTypes. OutDataCache holds
 * per-assembly id lists in current and next pairs, and OnDeleteAssembly drops one key from all of
 * them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NLog;
using ReportsKernel;
using ScriptUtils;

namespace CalbeVex
{
	internal static class ObjectsCache
	{
		/// <summary>
		/// One entry per id across all types, so a later object with the same id replaces the entry
		/// here.
		/// </summary>
		public static Dictionary<long, IBvObject> AllObjects { get; set; } = new Dictionary<long, IBvObject>();

		/// <summary>
		/// The inner dictionaries are created by AddObject on first use of a key.
		/// </summary>
		public static SortedDictionary<BvObjectTypeKey, Dictionary<long, IBvObject>> ObjectsByTypes { get; set; } =
			new SortedDictionary<BvObjectTypeKey, Dictionary<long, IBvObject>>();

		public static SortedDictionary<BvObjectTypeKey, SortedSet<long>> ExcludedObjectsByTypes { get; set; } =
			new SortedDictionary<BvObjectTypeKey, SortedSet<long>>();

		public static SortedSet<BvObjectTypeKey> ChangedExcludedObjectsByTypes { get; set; } =
			new SortedSet<BvObjectTypeKey>();
		/// <summary>
		/// Holds the keys touched by AddObject or DeleteObject since the last
		/// OnSuccessfulCatalogUpdate, including replacements.
		/// </summary>
		public static SortedSet<BvObjectTypeKey> ChangedObjectTypes { get; set; } =
			new SortedSet<BvObjectTypeKey>();
		/// <summary>
		/// Built once. It holds thirteen keys: seven for EvteTo, four for HyperV and two for
		/// Backup.
		/// </summary>
		public static SortedSet<BvObjectTypeKey> AllowedObjectTypes { get; } = InitAllowedObjectTypes();

		/// <summary>
		/// Returns the stored dictionary itself, so changes to it change the cache. An allowed key
		/// with no objects gets a new empty dictionary that is not stored. A key outside the
		/// allowed set that has no entry throws.
		/// </summary>
		public static Dictionary<long, IBvObject> GetObjectsByType(VIObjectType type,
		    BvInfrastructureType infrastructure)
		{
			Dictionary<long, IBvObject> result;
			return ObjectsByTypes.TryGetValue(new BvObjectTypeKey(type, infrastructure), out result)
			    ? result
			    : IsValidObjectType(type, infrastructure)
			        ? (new Dictionary<long, IBvObject>())
			        : throw new Exception($"Invalid object type '{type}'({infrastructure})");
		}

		public static bool IsValidObjectType(VIObjectType type, BvInfrastructureType infrastructure)
		{
			return AllowedObjectTypes.Contains(new BvObjectTypeKey(type, infrastructure));
		}

		private static SortedSet<BvObjectTypeKey> InitAllowedObjectTypes()
		{
			return new SortedSet<BvObjectTypeKey>
			{
				new BvObjectTypeKey(VIObjectType.VirtualMachine, BvInfrastructureType.EvteTo),
				new BvObjectTypeKey(VIObjectType.Storage, BvInfrastructureType.EvteTo),
				new BvObjectTypeKey(VIObjectType.HostSystem, BvInfrastructureType.EvteTo),
				new BvObjectTypeKey(VIObjectType.ClusterComputeResource, BvInfrastructureType.EvteTo),
				new BvObjectTypeKey(VIObjectType.Network, BvInfrastructureType.EvteTo),
				new BvObjectTypeKey(VIObjectType.DistributedVirtualPortgroup, BvInfrastructureType.EvteTo),
				new BvObjectTypeKey(VIObjectType.StoragePod, BvInfrastructureType.EvteTo),
				new BvObjectTypeKey(VIObjectType.VirtualMachine, BvInfrastructureType.HyperV),
				new BvObjectTypeKey(VIObjectType.Storage, BvInfrastructureType.HyperV),
				new BvObjectTypeKey(VIObjectType.HostSystem, BvInfrastructureType.HyperV),
				new BvObjectTypeKey(VIObjectType.ClusterComputeResource, BvInfrastructureType.HyperV),
				new BvObjectTypeKey(VIObjectType.BpAgent, BvInfrastructureType.Backup),
				new BvObjectTypeKey(VIObjectType.BpEpPlugin, BvInfrastructureType.Backup)
			};
		}

		public static bool IsObjectExcluded(VIObjectType type, BvInfrastructureType infrastructure, long id)
		{
			SortedSet<long> exists;
			// Returns false when the map is null, the key is absent, or its set is null.
			return ExcludedObjectsByTypes != null &&
			    ExcludedObjectsByTypes.TryGetValue(new BvObjectTypeKey(type, infrastructure), out exists) &&
			    exists != null && exists.Contains(id);
		}

		public static ISet<long> GetExcludedObjectsByType(VIObjectType type, BvInfrastructureType infrastructure)
		{
			SortedSet<long> exists;
			// A null set stored under the key is returned as is. A missing key gets a new,
			// unstored empty set.
			return ExcludedObjectsByTypes != null &&
			       ExcludedObjectsByTypes.TryGetValue(new BvObjectTypeKey(type, infrastructure), out exists)
			    ? exists
			    : new HashSet<long>();
		}

		public static void MergeObjectsChanges(IBvObjectsChanges objectsChanges)
		{
			// Additions run before deletions, so an id in both lists ends up removed.
			foreach (var objectToAdd in objectsChanges.ObjectsToAdd)
			{
				AddObject(objectToAdd);
			}

			foreach (var objectIdToDelete in objectsChanges.ObjectsToDelete)
			{
				DeleteObject(objectIdToDelete);
			}
		}

		public static void AddObject(IBvObject objectToAdd)
		{
			AllObjects[objectToAdd.Id] = objectToAdd;

			var objectKey = new BvObjectTypeKey(objectToAdd.ObjectType, objectToAdd.Infrastructure);

			ChangedObjectTypes.Add(objectKey);

			Dictionary<long, IBvObject> objectsByType;

			if (!ObjectsByTypes.TryGetValue(objectKey, out objectsByType))
			{
				objectsByType = new Dictionary<long, IBvObject>();
				ObjectsByTypes.Add(objectKey, objectsByType);
			}

			objectsByType[objectToAdd.Id] = objectToAdd;
		}

		public static void DeleteObject(long objectId)
		{
			IBvObject exists;

			// Unknown ids are ignored and nothing is recorded as changed.
			if (!AllObjects.TryGetValue(objectId, out exists)) return;

			// The key comes from the stored object, so the object is removed from the index it was
			// filed under.
			var objectKey = new BvObjectTypeKey(exists.ObjectType, exists.Infrastructure);

			AllObjects.Remove(objectId);

			ChangedObjectTypes.Add(objectKey);

			Dictionary<long, IBvObject> objectsByType;

			if (!ObjectsByTypes.TryGetValue(objectKey, out objectsByType))
			{
				return;
			}

			objectsByType.Remove(objectId);
		}

		public static void OnSuccessfulCatalogUpdate()
		{
			// Fresh sets are assigned, so references taken earlier keep their old contents.
			ChangedObjectTypes = new SortedSet<BvObjectTypeKey>();
			ChangedExcludedObjectsByTypes = new SortedSet<BvObjectTypeKey>();
		}
	}

	/// <summary>
	/// Each cache has a matching "Next" dictionary keyed the same way.
	/// </summary>
	internal static class OutDataCache
	{
		public static Dictionary<ExAssemblyKey, IList<long>> ExcludeObjectsCache = new Dictionary<ExAssemblyKey, IList<long>>();
		public static Dictionary<ExAssemblyKey, IList<long>> ExcludeObjectsNextCache = new Dictionary<ExAssemblyKey, IList<long>>();
		public static Dictionary<ExAssemblyKey, IList<long>> StaticObjectsCache = new Dictionary<ExAssemblyKey, IList<long>>();
		public static Dictionary<ExAssemblyKey, IList<long>> StaticObjectsNextCache = new Dictionary<ExAssemblyKey, IList<long>>();
		public static Dictionary<ExAssemblyKey, Dictionary<string, List<long>>>  DynamicGroupsCache = new Dictionary<ExAssemblyKey, Dictionary<string, List<long>>>();
		public static Dictionary<ExAssemblyKey, Dictionary<string, List<long>>>  DynamicGroupsNextCache = new Dictionary<ExAssemblyKey, Dictionary<string, List<long>>>();

		/// <summary>
		/// Removes the key from all six dictionaries. A key that is absent is ignored.
		/// </summary>
		public static void OnDeleteAssembly(ExAssemblyKey assemblyKey)
		{
			ExcludeObjectsCache.Remove(assemblyKey);
			ExcludeObjectsNextCache.Remove(assemblyKey);
			StaticObjectsCache.Remove(assemblyKey);
			StaticObjectsNextCache.Remove(assemblyKey);
			DynamicGroupsCache.Remove(assemblyKey);
			DynamicGroupsNextCache.Remove(assemblyKey);
		}
	}
}
