/*
 * Holds per-object tag lists for four tag kinds and, for three of them, a per-object map from
 * lowercased tag name to an xstr of its values. Each Merge method applies one batch to its kind
 * through mergeCommonTags and sets that kind's changed flag when the batch altered anything. The
 * flags stay set across batches until OnSuccessfulCatalogUpdate clears all four.
 * AreOuterTagsChanged combines these flags with the tag kinds an assembly uses.
 */
using System.Collections.Generic;
using System.Linq;
using ScriptUtils;

namespace CalbeVex
{
	internal static class TagsCache
	{
		public static IDictionary<long, IList<IBvTag>> VwTags { get; set; } = new Dictionary<long, IList<IBvTag>>();

		public static IDictionary<long, IList<IBvTag>> VwCustomAttributes { get; set; } = new Dictionary<long, IList<IBvTag>>();

		public static IDictionary<long, IList<IBvTag>> HvCustomProperties { get; set; } = new Dictionary<long, IList<IBvTag>>();

		public static IDictionary<long, IList<IBvTag>> CsvTags { get; set; } = new Dictionary<long, IList<IBvTag>>();

		private static IDictionary<long, IDictionary<string, xstr>> _vwTagsStrMapping { get; set; } = new Dictionary<long, IDictionary<string, xstr>>();

		private static IDictionary<long, IDictionary<string, xstr>> _vwCAttrStrMapping { get; set; } = new Dictionary<long, IDictionary<string, xstr>>();

		private static IDictionary<long, IDictionary<string, xstr>> _hvCPropsStrMapping { get; set; } = new Dictionary<long, IDictionary<string, xstr>>();

		/// <summary>
		/// Flags start true, so before the first successful catalog update every kind counts as
		/// changed.
		/// </summary>
		public static bool VwTagsChanged { get; private set; } = true;

		public static bool VwCustomAttributesChanged { get; private set; } = true;

		public static bool HvCustomPropertiesChanged { get; private set; } = true;

		public static bool CsvTagsChanged { get; private set; } = true;

		public static IDictionary<string, xstr> GetVwTagsStrMapping(long objectId)
		{
			return getCommonStrMapping(objectId, _vwTagsStrMapping);
		}

		public static IDictionary<string, xstr> GetVwCAttrStrMapping(long objectId)
		{
			return getCommonStrMapping(objectId, _vwCAttrStrMapping);
		}

		public static IDictionary<string, xstr> GetHvCPropsStrMapping(long objectId)
		{
			return getCommonStrMapping(objectId, _hvCPropsStrMapping);
		}

		/// <summary>
		/// Returns the stored map itself or, for an unknown object, a new empty map that is not
		/// stored.
		/// </summary>
		private static IDictionary<string, xstr> getCommonStrMapping(long objectId, IDictionary<long, IDictionary<string, xstr>> strMapping)
		{
			if (strMapping.TryGetValue(objectId, out var subMapping))
			{
				return subMapping;
			}

			return new Dictionary<string, xstr>(LowerComp.Instance);
		}

		public static bool AreOuterTagsChanged(ExAssembly assembly)
		{
			// A null assembly answers false, and CSV tags are not considered here.
			if (assembly != null
				&& (assembly.Used.UseTags && VwTagsChanged
					|| assembly.Used.UseCAttr && VwCustomAttributesChanged
					|| assembly.Used.UseCProps && HvCustomPropertiesChanged))
			{
				return true;
			}

			return false;
		}

		public static void MergeVwTags(IBvTagsChanges changes, IBvObjectsChanges objectChanges)
		{
			if (mergeCommonTags(changes, objectChanges, VwTags, _vwTagsStrMapping))
			{
				VwTagsChanged = true;
			}
		}

		public static void MergeVwCustomAttributes(IBvTagsChanges changes, IBvObjectsChanges objectChanges)
		{
			if (mergeCommonTags(changes, objectChanges, VwCustomAttributes, _vwCAttrStrMapping))
			{
				VwCustomAttributesChanged = true;
			}
		}

		public static void MergeHvCustomProperties(IBvTagsChanges changes, IBvObjectsChanges objectChanges)
		{
			if (mergeCommonTags(changes, objectChanges, HvCustomProperties, _hvCPropsStrMapping))
			{
				HvCustomPropertiesChanged = true;
			}
		}

		public static void MergeCsvTags(IBvTagsChanges changes, IBvObjectsChanges objectChanges)
		{
			// CSV tags keep no name map, so null is passed.
			if (mergeCommonTags(changes, objectChanges, CsvTags, null))
			{
				CsvTagsChanged = true;
			}
		}

		private static bool mergeCommonTags(IBvTagsChanges changes, IBvObjectsChanges objectChanges, IDictionary<long, IList<IBvTag>> container, IDictionary<long, IDictionary<string, xstr>> strMapping)
		{
			// Each object's list is replaced whole, not merged with its old list.
			foreach (var tagsToAdd in changes.TagsToAdd)
			{
				container[tagsToAdd.Key] = tagsToAdd.Value;
				// The name map is removed when the new list has no usable name and value, so
				// no older map remains for that object.
				if (strMapping != null && tryCreateStrSubmapping(tagsToAdd.Value, out IDictionary<string, xstr> temp))
				{
					strMapping[tagsToAdd.Key] = temp;
				}
				else if (strMapping != null)
				{
					strMapping.Remove(tagsToAdd.Key);
				}
			}
			var mergeResult = false;
			// Only objects that really had tags count as a change here. Example: a batch that only
			// deletes an object with no entry returns false.
			foreach (var objectId in objectChanges.ObjectsToDelete)
			{
				if (container.Remove(objectId))
				{
					mergeResult = true;
					if (strMapping != null)
					{
						strMapping.Remove(objectId);
					}
				}
			}
			// Unlike object deletions, any entry in this list counts as a change even when the
			// object had no tags.
			foreach (var objectId in changes.ObjectsToDeleteTags)
			{
				container.Remove(objectId);
				if (strMapping != null)
				{
					strMapping.Remove(objectId);
				}
			}
			return changes.TagsToAdd.Any() || changes.ObjectsToDeleteTags.Any() || mergeResult;
		}

		private static bool tryCreateStrSubmapping(IList<IBvTag> tags, out IDictionary<string, xstr> strSubmapping)
		{
			strSubmapping = new Dictionary<string, xstr>(LowerComp.Instance);
			foreach (var tag in tags)
			{
				// Tags without a name or value are skipped. If none remain, the method returns
				// false and the caller removes the object's map.
				if (tag.TagName == null || tag.Value == null)
				{
					continue;
				}
				// Names are lowercased, so tags that differ only in case share one xstr. Example:
				// ("Env", "a") and ("env", "b") map env to an xstr of a then b.
				string name = tag.TagName.ToLower();
				if (strSubmapping.TryGetValue(name, out xstr valueString))
				{
					valueString.Add(tag.Value);
				}
				else
				{
					valueString = new xstr(tag.Value);
					strSubmapping[name] = valueString;
				}
			}
			return strSubmapping.Any();
		}

		public static void OnSuccessfulCatalogUpdate()
		{
			// Only the flags are cleared, and cached tags stay as they are.
			VwTagsChanged = false;
			VwCustomAttributesChanged = false;
			HvCustomPropertiesChanged = false;
			CsvTagsChanged = false;
		}
	}
}
