/*
 * Rebuilds the compiled expressions of policies and dynamic categories, tracks which object types
 * had their exclusion policies change, and drops compiled assemblies that are no longer used.
 * InitCache runs InitPolicies, InitCategories and PostProcess in that order. The first two set
 * CategoryExists on each assembly they build, and PostProcess removes every cached assembly
 * without that mark, then clears the mark on the rest so the next run must set it again.
 * PostProcess also gathers the property types and tag kinds that kept assemblies use. Changed
 * exclusion types build up until OnSuccessfulCatalogUpdate clears them.
 */
using System;
using System.Collections.Generic;
using ScriptUtils;
using Utilities;

namespace CalbeVex
{
	internal static class SchemeCache
	{
		public static IList<IBvPolicy> Policies { get; set; }

		public static IList<IBvCategory> Categories { get; set; }

		public static bool UseOuterTags { get; set; }

		public static bool UseCsvTags { get; set; }

		/// <summary>
		/// These start true so that, before PostProcess has run, every tag kind is treated as used.
		/// </summary>
		public static bool VwTagsUsed { get; private set; } = true;

		public static bool VwCustomAttributesUsed { get; private set; } = true;

		public static bool HvCustomPropertiesUsed { get; private set; } = true;

		/// <summary>
		/// Null until the first PostProcess, and while it is null no added or deleted types are
		/// logged.
		/// </summary>
		public static ISet<VIPropType> UsedPropTypes { get; private set; }

		/// <summary>
		/// Entries build up over InitCache calls and are cleared only by OnSuccessfulCatalogUpdate.
		/// </summary>
		public static SortedSet<BvObjectTypeKey> ChangedExcludesByObjectType = new SortedSet<BvObjectTypeKey>();

		/// <summary>
		/// Exclusion count and hash for each allowed object type from the last InitPolicies run,
		/// compared with each new run.
		/// </summary>
		private static SortedDictionary<BvObjectTypeKey, ExcludeCachingData> ExcludesCaching = new SortedDictionary<BvObjectTypeKey, ExcludeCachingData>();

		public static void InitCache()
		{
			// An exception in one step is logged and skips the later steps, so PostProcess does
			// not prune the cache in that run.
			try
			{
				InitPolicies();
				InitCategories();
				PostProcess();
			}
			catch (Exception e)
			{
				BaseLog.WriteError("Error while initing scheme cache", e);
			}
		}

		private static SortedDictionary<BvObjectTypeKey, ExcludeCachingData> InitNewExcludesCaching()
		{
			var newExcludesCaching = new SortedDictionary<BvObjectTypeKey, ExcludeCachingData>();
			foreach (var bvObjectType in ObjectsCache.AllowedObjectTypes)
			{
				newExcludesCaching.Add(bvObjectType, new ExcludeCachingData());
			}

			return newExcludesCaching;
		}

		private static void MergeExcludesCaching(SortedDictionary<BvObjectTypeKey, ExcludeCachingData> newExcludesCaching)
		{
			// Different sizes mean positions cannot be matched, so every old and new type is
			// marked as changed.
			if (newExcludesCaching.Count != ExcludesCaching.Count)
			{
				foreach (var bvObjectType in ExcludesCaching.Keys)
				{
					ChangedExcludesByObjectType.Add(bvObjectType);
				}
				foreach (var bvObjectType in newExcludesCaching.Keys)
				{
					ChangedExcludesByObjectType.Add(bvObjectType);
				}
				BaseLog.WriteError("Error while comparing excludes caching");
				ExcludesCaching = newExcludesCaching;
				return;
			}
			// Both dictionaries are sorted by the same key comparer and have equal counts, so
			// entries are paired by position. This matches keys as long as the allowed type set is
			// the same.
			using var excludesCachingEnumerator = newExcludesCaching.GetEnumerator();
			using var currentExcludesCachingEnumerator = ExcludesCaching.GetEnumerator();
			while (excludesCachingEnumerator.MoveNext() && currentExcludesCachingEnumerator.MoveNext())
			{
				var excludeCachingData = excludesCachingEnumerator.Current.Value;
				var currentExcludeCachingData = currentExcludesCachingEnumerator.Current.Value;
				// Example: two exclusion policies with key hashes h1 and h2 give count 2 and hash
				// h1^h2. Their order does not matter, while replacing either one changes the hash
				// in most cases.
				if (excludeCachingData.ExcludesCount != currentExcludeCachingData.ExcludesCount ||
					excludeCachingData.ExcludesHash != currentExcludeCachingData.ExcludesHash)
				{
					ChangedExcludesByObjectType.Add(excludesCachingEnumerator.Current.Key);
				}
			}
			// Logs every type in the set, including ones added by earlier runs or by InitPolicies.
			foreach (var bvObjectTypeKey in ChangedExcludesByObjectType)
			{
				BaseLog.WriteInfo($"Excludes for type {bvObjectTypeKey.ObjectType}({bvObjectTypeKey.Infrastructure}) were changed");
			}
			ExcludesCaching = newExcludesCaching;
		}

		private static void InitPolicies()
		{
			var newExcludesCaching = InitNewExcludesCaching();
			foreach (var policy in Policies)
			{
				// Policies without a template or whose condition does not build are skipped and
				// count as no exclusion.
				if (string.IsNullOrEmpty(policy.Template))
				{
					continue;
				}
				var assembly = Compiler.BuildCondition(policy.Template, (byte)policy.ObjectType, (byte)policy.Infrastructure);
				if (assembly == null)
				{
					continue;
				}
				// Marks the assembly as in use so PostProcess keeps it, whether or not the policy
				// excludes.
				assembly.CategoryExists = true;
				if (!policy.ExcludingPolicy)
				{
					continue;
				}
				var objectType = new BvObjectTypeKey(policy.ObjectType, policy.Infrastructure);
				// The indexer throws for an object type not in AllowedObjectTypes, and InitCache
				// then logs the error and skips the later steps.
				ExcludeCachingData excludeCachingData = newExcludesCaching[objectType];
				excludeCachingData.ExcludesCount++;
				excludeCachingData.ExcludesHash ^= assembly.Key.GetHashCode();
				// An assembly whose cached flag is false marks its type changed even when count
				// and hash match the previous run.
				if (!assembly.cached)
				{
					ChangedExcludesByObjectType.Add(objectType);
				}
			}
			MergeExcludesCaching(newExcludesCaching);
		}

		private static void InitCategories()
		{
			foreach (var category in Categories)
			{
				// Each category has its own try, so one failing expression is logged with its id
				// and the rest still build.
				try
				{
					InitCategory(category);
				}
				catch (Exception e)
				{
					BaseLog.WriteError($"Unable to init category {category.Id}", e);
				}
			}
		}

		private static void InitCategory(IBvCategory category)
		{
			if (!category.IsDynamic || string.IsNullOrEmpty(category.Expression))
			{
				return;
			}
			var assembly = Compiler.Build(category.Expression, (byte)category.ObjectType, (byte)category.Infrastructure);
			if (assembly == null)
			{
				return;
			}
			// The mark is set before the error checks, so an assembly that fails here still
			// survives PostProcess.
			assembly.CategoryExists = true;
			if (assembly.IsError)
			{
				throw new Exception("Error while compiling expression: " + assembly.ErrorText);
			}
			if (assembly.cached)
			{
				return;
			}
			// A non-null result reports a problem with its text in Item2, and the assembly is
			// marked as failed before the throw.
			var tuple = Validator.PreCompilerFast(category.Expression);
			if (tuple != null)
			{
				assembly.IsError = true;
				assembly.ErrorText = tuple.Item2;
				throw new Exception("Error while compiling expression: " + assembly.ErrorText);
			}
		}

		private static void PostProcess()
		{
			VwTagsUsed = false;
			VwCustomAttributesUsed = false;
			HvCustomPropertiesUsed = false;
			var usedPropTypes = new SortedSet<VIPropType>();
			// Keys are collected first and removed after the loop, not while the cache is being
			// enumerated.
			var removeKeysCatalog = new List<ExAssemblyKey>();
			foreach (var kv in Compiler.cache)
			{
				if (!kv.Value.CategoryExists)
				{
					removeKeysCatalog.Add(kv.Key);
					continue;
				}
				// Clearing the mark on kept assemblies means the next InitCache must mark them
				// again or they are removed.
				kv.Value.CategoryExists = false;
				if (kv.Value.Used.props != null)
				{
					foreach (var propName in kv.Value.Used.props)
					{
						// Функция возвращает список типов свойств, соответствующих имени в выражении (в отличии от
						// Props.GetTypesByName, которая возвращает списки для всех возможных проекций)
						VIPropType[] propTypes = Props.GetTypeFromName(propName);
						foreach (var propType in propTypes)
						{
							usedPropTypes.Add(propType);
						}
					}
				}
				if (kv.Value.Used.iprops != null)
				{
					foreach (var propType in kv.Value.Used.iprops)
					{
						usedPropTypes.Add((VIPropType)propType);
					}
				}
				if (kv.Value.Used.UseTags)
				{
					VwTagsUsed = true;
				}
				if (kv.Value.Used.UseCAttr)
				{
					VwCustomAttributesUsed = true;
				}
				if (kv.Value.Used.UseCProps)
				{
					HvCustomPropertiesUsed = true;
				}
			}
			foreach (var k in removeKeysCatalog)
			{
				ExAssembly val;
				Compiler.cache.TryRemove(k, out val);
				OutDataCache.OnDeleteAssembly(k);
			}
			SetUsedPropertiesTypes(usedPropTypes);
		}

		private static void SetUsedPropertiesTypes(ISet<VIPropType> newUsedPropTypes)
		{
			if (UsedPropTypes != null)
			{
				TestUsedPropTypesForChanges(newUsedPropTypes);
			}
			UsedPropTypes = newUsedPropTypes;
			BaseLog.WriteInfo($"Used property types({UsedPropTypes.Count}):{string.Join(',', UsedPropTypes)}");
		}

		private static void TestUsedPropTypesForChanges(ISet<VIPropType> newUsedPropTypes)
		{
			IList<VIPropType> addedPropTypes = new List<VIPropType>();
			IList<VIPropType> deletedPropTypes = new List<VIPropType>();
			// Example: old {A, B} and new {B, C} remove B from the old set and report C as added,
			// while A is left over and reported as deleted. The old set loses its shared types,
			// but it is replaced right after this call.
			foreach (var usedPropType in newUsedPropTypes)
			{
				if (!UsedPropTypes.Remove(usedPropType))
				{
					addedPropTypes.Add(usedPropType);
				}
			}
			foreach (var usedPropType in UsedPropTypes)
			{
				deletedPropTypes.Add(usedPropType);
			}
			if (addedPropTypes.Count > 0)
			{
				BaseLog.WriteInfo($"Added property types({addedPropTypes.Count}):{string.Join(',', addedPropTypes)}");
			}
			if (deletedPropTypes.Count > 0)
			{
				BaseLog.WriteInfo($"Deleted property types({deletedPropTypes.Count}):{string.Join(',', deletedPropTypes)}");
			}
		}

		public static void OnSuccessfulCatalogUpdate()
		{
			ChangedExcludesByObjectType = new SortedSet<BvObjectTypeKey>();
		}
	}
}
