/*
 * Caches per-object property values that arrive as change batches, in two views: one keyed by
 * numeric property type, and a dynamic view keyed by display name. It also records which property
 * types changed for each object type. MergePropertiesChanges applies a batch in three ordered
 * phases: additions, then whole-object deletions, then per-property deletions. An outer dictionary
 * is locked only while an object's entry is found or created, and that entry is locked while it is
 * edited. CheckIfPropertiesChanged compares an expression's used properties with the recorded
 * changes, which build up across batches until OnSuccessfulCatalogUpdate starts an empty record.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using ScriptUtils;
using Utilities;

namespace CalbeVex
{
	internal static class PropertiesCache
	{
		/// <summary>
		/// Returns the cached dictionary itself, not a copy. For an unknown object it returns a new
		/// empty dictionary that is not stored, so writes to it are lost.
		/// </summary>
		public static Dictionary<uint, object> GetStaticProperties(long objectId)
		{
			if (StaticProperties.TryGetValue(objectId, out Dictionary<uint, object> staticProperties))
			{
				return staticProperties;
			}

			return new Dictionary<uint, object>();
		}

		/// <summary>
		/// Same as GetStaticProperties, but the empty fallback gets LowerComp.Instance as its
		/// comparer, the same one given to stored dynamic dictionaries, so name lookups behave
		/// alike either way.
		/// </summary>
		public static Dictionary<string, object> GetDynamicProperties(long objectId)
		{
			if (DynamicProperties.TryGetValue(objectId, out Dictionary<string, object> dynamicProperties))
			{
				return dynamicProperties;
			}

			return new Dictionary<string, object>(LowerComp.Instance);
		}

		public static bool CheckIfPropertiesChanged(BvObjectTypeKey objectTypeKey, ExAssembly assembly)
		{
			// Without an assembly or its usage data the used properties are unknown, so the answer
			// is true.
			if (assembly == null || assembly.Used == null)
			{
				return true;
			}
			// An object type with no recorded changes since the last reset answers false at once.
			if (ChangedPropertyTypesByObjectType.TryGetValue(objectTypeKey, out HashSet<uint> changedPropertyTypes))
			{
				// Numeric property types are checked directly, and named ones below are first
				// turned into types. Example: recorded {5, 9} and iprops [3, 9] gives true on 9.
				if (assembly.Used.iprops != null)
				{
					foreach (uint propType in assembly.Used.iprops)
					{
						if (changedPropertyTypes.Contains(propType))
						{
							return true;
						}
					}
				}
				if (assembly.Used.props != null)
				{
					foreach (string propName in assembly.Used.props)
					{
						// Функция возвращает список типов свойств, соответствующих имени в выражении (в отличии от
						// Props.GetTypesByName, которая возвращает списки для всех возможных проекций)
						VIPropType[] propTypes = Props.GetTypeFromName(propName);
						foreach (var propType in propTypes)
						{
							if (changedPropertyTypes.Contains((uint)propType))
							{
								return true;
							}
						}
					}
				}
				return false;
			}
			else
			{
				return false;
			}
		}

		public static bool CheckIfPropertiesChanged(BvObjectTypeKey objectTypeKey, string singlePropertyExpression)
		{
			// An empty expression names no property, so it is treated as changed.
			if (string.IsNullOrEmpty(singlePropertyExpression))
			{
				return true;
			}
			if (ChangedPropertyTypesByObjectType.TryGetValue(objectTypeKey, out HashSet<uint> changedPropertyTypes))
			{
				// Функция возвращает список типов свойств, соответствующих имени в выражении (в отличии от
				// Props.GetTypesByName, которая возвращает списки для всех возможных проекций)
				VIPropType[] propTypes = Props.GetTypeFromName(singlePropertyExpression);
				foreach (var propType in propTypes)
				{
					if (changedPropertyTypes.Contains((uint)propType))
					{
						return true;
					}
				}
				return false;
			}
			else
			{
				return false;
			}
		}

		public static void MergePropertiesChanges(IBvPropertiesChanges changes, IBvObjectsChanges objectsChanges)
		{
			// Additions run first, one object per task. Tasks run concurrently, so the helpers
			// lock per object and per object type.
			Parallel.ForEach(changes.PropertiesToAdd, source =>
			{
				AddStaticPropertiesByObject(source.Key, source.Value);
				AddDynamicPropertiesByObject(source.Key, source.Value);
				SetChangedPropertiesByObjectType(source.Value);
			});
			// Whole objects are removed only after every addition has finished, so an object both
			// added and deleted in one batch ends up absent. The static and dynamic removals touch
			// different dictionaries and run side by side.
			Parallel.Invoke
			(
				() => DeleteStaticPropertiesForObjects(objectsChanges.ObjectsToDelete),
				() => DeleteDynamicPropertiesForObjects(objectsChanges.ObjectsToDelete)
			);
			// Property deletions come last. For objects removed just above, the lookup misses and
			// the call returns without changes.
			Parallel.ForEach(changes.PropertiesToDelete, source =>
			{
				DeleteStaticPropertiesByObject(source.Key, source.Value);
				DeleteDynamicPropertiesByObject(source.Key, source.Value);
				SetChangedPropertiesByObjectType(source.Value);
			});
		}

		public static void OnSuccessfulCatalogUpdate()
		{
			// The map is replaced rather than edited, so later checks answer false for every
			// object type until new batches are merged.
			ChangedPropertyTypesByObjectType = new SortedDictionary<BvObjectTypeKey, HashSet<uint>>();
		}

		private static void AddStaticPropertiesByObject(long objectId, BvPropertiesToAdd source)
		{
			Dictionary<uint, object> target;
			// The outer lock covers only finding or creating the object's entry. The entry's own
			// lock then lets different objects be filled in parallel.
			lock (StaticProperties)
			{
				if (!StaticProperties.TryGetValue(objectId, out target))
				{
					// A new object's dictionary starts out holding the object id as a property
					// value, so it is never empty at first. DeleteStaticPropertiesByObject drops
					// the object only when a deletion also lists that type.
					target = new Dictionary<uint, object>
					{
						{ 10006u, objectId }
					};
					StaticProperties.Add(objectId, target);
				}
			}
			lock (target)
			{
				AddStaticPropertiesByType(source.Properties, target);
			}
		}

		private static void AddStaticPropertiesByType(IDictionary<uint, IList<IBvProperty>> source, Dictionary<uint, object> target)
		{
			object otherValue;
			// Each property type ends with one value folded from its list: a non-string replaces
			// whatever came before, and consecutive strings are gathered into one xstr. Example:
			// ["a", "b"] stores an xstr of a then b, ["a", 5] stores 5, and [5, "a"] stores a new
			// xstr of a.
			foreach (var pair in source)
			{
				otherValue = null;
				foreach (var property in pair.Value)
				{
					// A null value is not a string, so it resets the fold. A list ending in null,
					// or an empty list, removes the type below.
					if (!(property.Value is string))
					{
						otherValue = property.Value;
					}
					else if (otherValue is xstr)
					{
						((xstr)otherValue).Add((string)property.Value);
					}
					else
					{
						otherValue = new xstr((string)property.Value);
					}
				}
				// The caller already holds this lock, and Monitor locks are re-entrant, so taking
				// it again does not block.
				lock (target)
				{
					if (otherValue != null)
					{
						target[pair.Key] = otherValue;
					}
					else
					{
						target.Remove(pair.Key);
					}
				}
			}
		}

		private static void AddDynamicPropertiesByObject(long objectId, BvPropertiesToAdd source)
		{
			Dictionary<string, object> target;
			lock (DynamicProperties)
			{
				if (!DynamicProperties.TryGetValue(objectId, out target))
				{
					target = new Dictionary<string, object>(LowerComp.Instance);
					DynamicProperties.Add(objectId, target);
				}
			}
			lock (target)
			{
				AddDynamicPropertiesByType(source.Properties, target);
			}
		}

		private static void AddDynamicPropertiesByType(IDictionary<uint, IList<IBvProperty>> source, Dictionary<string, object> target)
		{
			object otherValue;
			foreach (var pair in source)
			{
				// Only property types known to Catalogizer.PropsDisplay have a name and appear in
				// the dynamic view. Other types are skipped without touching the target.
				if (Catalogizer.PropsDisplay.Keys.Contains((VIPropType)pair.Key))
				{
					var name = Catalogizer.PropsDisplay[(VIPropType)pair.Key].Name;
					otherValue = null;
					foreach (var property in pair.Value)
					{
						// Properties not flagged for dynamic use are left out. If all of them are
						// left out, the name is removed below.
						if (!property.UseInDynamic)
						{
							continue;
						}
						if (!(property.Value is string))
						{
							otherValue = property.Value;
						}
						else if (otherValue is xstr)
						{
							((xstr)otherValue).Add((string)property.Value);
						}
						else
						{
							otherValue = new xstr((string)property.Value);
						}
					}
					lock (target)
					{
						if (otherValue != null)
						{
							target[name] = otherValue;
						}
						else
						{
							target.Remove(name);
						}
					}
				}
			}
		}

		private static void DeleteStaticPropertiesByObject(long objectId, BvPropertiesToDelete source)
		{
			Dictionary<uint, object> target;
			bool isEmpty;
			lock (StaticProperties)
			{
				// Nothing cached for the object means there is nothing to delete.
				if (!StaticProperties.TryGetValue(objectId, out target))
				{
					return;
				}
			}
			isEmpty = false;
			lock (target)
			{
				foreach (var propType in source.Properties)
				{
					target.Remove(propType);
				}
				// Emptiness is tested under the entry lock, and the object's entry is then removed
				// under the outer lock.
				isEmpty = target.Count == 0;
			}
			if (isEmpty)
			{
				lock (StaticProperties)
				{
					StaticProperties.Remove(objectId);
				}
			}
		}

		private static void DeleteDynamicPropertiesByObject(long objectId, BvPropertiesToDelete source)
		{
			Dictionary<string, object> target;
			bool isEmpty;
			lock (DynamicProperties)
			{
				if (!DynamicProperties.TryGetValue(objectId, out target))
				{
					return;
				}
			}
			isEmpty = false;
			lock (target)
			{
				foreach (var propType in source.Properties)
				{
					// Types without a display name have no dynamic entry, so they are skipped.
					if (Catalogizer.PropsDisplay.TryGetValue((VIPropType)propType, out Compiler.PropInfo propInfo))
					{
						target.Remove(propInfo.Name);
					}
				}
				isEmpty = target.Count == 0;
			}
			if (isEmpty)
			{
				lock (DynamicProperties)
				{
					DynamicProperties.Remove(objectId);
				}
			}
		}

		private static void DeleteStaticPropertiesForObjects(IList<long> objectIds)
		{
			// Whole entries are dropped, and ids that are not cached are ignored by Remove.
			foreach (var id in objectIds)
			{
				StaticProperties.Remove(id);
			}
		}

		private static void DeleteDynamicPropertiesForObjects(IList<long> objectIds)
		{
			foreach (var id in objectIds)
			{
				DynamicProperties.Remove(id);
			}
		}

		/// <summary>
		/// Records every property type in the added batch for the object type, including types
		/// whose value was removed because nothing usable was left. The batch itself serves as the
		/// object-type key.
		/// </summary>
		private static void SetChangedPropertiesByObjectType(BvPropertiesToAdd source)
		{
			HashSet<uint> target;
			lock (ChangedPropertyTypesByObjectType)
			{
				if (!ChangedPropertyTypesByObjectType.TryGetValue(source, out target))
				{
					target = new HashSet<uint>();
					ChangedPropertyTypesByObjectType[source] = target;
				}
			}
			lock (target)
			{
				foreach (var propType in source.Properties.Keys)
				{
					target.Add(propType);
				}
			}
		}

		/// <summary>
		/// Same as the addition overload, for the types listed in a deletion batch.
		/// </summary>
		private static void SetChangedPropertiesByObjectType(BvPropertiesToDelete source)
		{
			HashSet<uint> target;
			lock (ChangedPropertyTypesByObjectType)
			{
				if (!ChangedPropertyTypesByObjectType.TryGetValue(source, out target))
				{
					target = new HashSet<uint>();
					ChangedPropertyTypesByObjectType[source] = target;
				}
			}
			lock (target)
			{
				foreach (var propType in source.Properties)
				{
					target.Add(propType);
				}
			}
		}

		/// <summary>
		/// Кэш статических свойств объектов (все значения, полученные из фоновой задачи и все вычисляемые, изменяющиеся
		/// только по изменениям из фоновой задачи).
		/// Доступ по ключу - идентификатору объекта, значения - словарь статических свойств по типам.
		/// </summary>
		private static Dictionary<long, Dictionary<uint, object>> StaticProperties = new Dictionary<long, Dictionary<uint, object>>();

		/// <summary>
		/// Кэш динамических свойств объектов (все значения, полученные из фоновой задачи и все вычисляемые, изменятющиеся
		/// только по изменениям из фоновой задачи).
		/// Доступ по ключу - идентификатору объекта, значения - словарь динамических свойств по уникальным именам.
		/// </summary>
		private static Dictionary<long, Dictionary<string, object>> DynamicProperties = new Dictionary<long, Dictionary<string, object>>();

		/// <summary>
		/// Типы свойств, которые были изменены по объектам определённого типа
		/// </summary>
		public static SortedDictionary<BvObjectTypeKey, HashSet<uint>> ChangedPropertyTypesByObjectType = new SortedDictionary<BvObjectTypeKey, HashSet<uint>>();
	}
}
