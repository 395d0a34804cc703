/*
 * Groups the objects of each dynamic category by evaluating the category's expression once per
 * object, and reuses earlier results when nothing they depend on has changed. Process wraps
 * ProcessImpl, which walks SchemeCache.Categories and sends each qualifying category to
 * ProcessCategory. ProcessCategory picks a cache key, which is either the compiled assembly's key
 * or an expression hash for single-property expressions. It then asks CheckCachedResult whether
 * the stored result still holds, and otherwise computes a new one with ProcessObjectsForCategory.
 * Results collect in OutData by category id, and Repack flattens them into OutGroups. OutDataCache
 * keeps two generations: keys touched in this run go to DynamicGroupsNextCache, which replaces
 * DynamicGroupsCache after the loop.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using CalbeVex.Actions;
using ScriptUtils;
using Utilities;

namespace CalbeVex
{
    public partial class DynamicCategoriesProcessor
    {
        /// <summary>
        /// Polled through throwIfCancelled between categories and between objects; Process logs an
        /// OperationCanceledException as a cancellation rather than an error.
        /// </summary>
        private readonly WaitHandle m_CancelWaitHandle;

        private List<IBvGroup> partitionMembers = new List<IBvGroup>();
        /// <summary>
        /// One entry per category and group pair, filled by Repack. It is only appended to, so a
        /// second Process call on the same instance adds to the earlier entries.
        /// </summary>
        public List<IBvOutGroup> OutGroups = new List<IBvOutGroup>();

        //CategoryId -> ObjGroups : (Group -> <objIds or tagIds>) 
        private Dictionary<int, Dictionary<string, List<long>>> OutData = new Dictionary<int, Dictionary<string, List<long>>>();

        public DynamicCategoriesProcessor(WaitHandle i_CancelWaitHandle)
        {
            m_CancelWaitHandle = i_CancelWaitHandle;
        }

        private void throwIfCancelled()
        {
            Catalogizer.ThrowIfCancelled(m_CancelWaitHandle);
        }

        public List<IBvGroup> DynamicGroups
        {
            get { return partitionMembers; }
            set { partitionMembers = value; }
        }

        /// <summary>
        /// Never lets an exception escape: cancellation is logged as a warning and anything else as
        /// an error. If the run stops before Repack, OutGroups gets nothing from this run, and if
        /// it stops inside the category loop, the cache generations are not swapped either.
        /// </summary>
        public void Process()
        {
            try
            {
                BaseLog.WriteInfo("Processing dynamic categories started");
                ProcessImpl();
                BaseLog.WriteInfo("Processing dynamic categories finished");
            }

            catch (OperationCanceledException)
            {
                BaseLog.WriteWarn("Processing dynamic categories cancelled");
            }

            catch (Exception ex)
            {
                BaseLog.WriteError("Error while processing dynamic categories", ex);
            }
        }

        /// <summary>
        /// Example: OutData {5: {"a": [1, 2], "b": [3]}} yields two BvOutGroups for category 5, one
        /// named "a" with ids 1 and 2 and one named "b" with id 3.
        /// </summary>
        private void Repack()
        {
            foreach (var categoryPair in OutData)
            {
                int categoryId = categoryPair.Key;
                foreach (var nextGroupPair in categoryPair.Value)
                {
                    var bvOutGroup = new BvOutGroup
                    {
                        CategoryId = categoryId,
                        GroupName = nextGroupPair.Key,
                        ObjectIds = nextGroupPair.Value,
                        PolicyItemGroupId = -1
                    };
                    OutGroups.Add(bvOutGroup);
                }
            }
            // This check runs after the list is built and after ProcessImpl's cache swap, so a
            // late cancellation is still reported by Process even though the results and cache are
            // already in place.
            this.throwIfCancelled();
        }

        private void ProcessImpl()
        {
            foreach (var category in SchemeCache.Categories)
            {
                // Only dynamic categories with a valid object type and infrastructure pair and a
                // non-empty expression are evaluated; the others get no OutData entry.
                if (category.IsDynamic && ObjectsCache.IsValidObjectType(category.ObjectType, category.Infrastructure)
                    && !string.IsNullOrEmpty(category.Expression))
                {
                    this.throwIfCancelled();
                    // One category's failure is logged and the loop moves on. That category then
                    // has no OutData entry and no DynamicGroupsNextCache entry, so its old cached
                    // result is dropped at the swap. A cancellation raised inside a category also
                    // lands here as an error, and the check at the next qualifying category then
                    // ends the loop.
                    try
                    {
                        this.ProcessCategory(category);
                    }
                    catch (Exception ex)
                    {
                        BaseLog.WriteError("Error while processing dynamic category " + category.Id, ex);
                    }
                }
            }

            // Generation swap: only keys written during this run survive into the next run's
            // cache. It must follow the loop because ProcessCategory writes into both
            // dictionaries.
            OutDataCache.DynamicGroupsCache = OutDataCache.DynamicGroupsNextCache;
            OutDataCache.DynamicGroupsNextCache = new Dictionary<ExAssemblyKey, Dictionary<string, List<long>>>();
            Repack();
        }

        private void ProcessCategory(IBvCategory category)
        {
            ExAssemblyKey assemblyKey;
            ExAssembly assembly = null;
            bool checkCacheResult;
            bool isSingleProperty;
            {
                // A result of 1 routes the expression to SinglePropertyDynamic.Run instead of a
                // compiled assembly, so assembly stays null on that path.
                isSingleProperty = SinglePropertyDynamic.IsSingleProp(category.Expression) == 1;
                if (!isSingleProperty)
                {
                    // Throws on a build or validation error, which ProcessImpl logs against this
                    // category.
                    this.CompileAssembly(category, ref assembly);
                    assemblyKey = assembly.Key;
                }
                else
                {
                    // The key combines the expression string's hash with the object type and
                    // infrastructure bytes.
                    assemblyKey = new ExAssemblyKey(category.Expression.GetHashCode(), (byte)category.ObjectType, (byte)category.Infrastructure);
                }
            }

            checkCacheResult = true;
            Dictionary<string, List<long>> outData = null;
            // On a hit, outData is the cached dictionary itself rather than a new one.
            bool isCached = this.CheckCachedResult(category, assemblyKey, assembly, isSingleProperty, ref outData);
            if (!isCached)
            {
                checkCacheResult = false;
                outData = this.ProcessObjectsForCategory(category, assembly, isSingleProperty);
                // Writing into the current generation lets a later category in this same run with
                // the same key hit the cache.
                OutDataCache.DynamicGroupsCache[assemblyKey] = outData;
            }
            // Every processed key is carried into the next generation, whether it was a hit or a
            // miss.
            OutDataCache.DynamicGroupsNextCache[assemblyKey] = outData;
            OutData[category.Id] = outData;
            BaseLog.WriteInfo(string.Format("Dynamic category {0} processed. {1} groups{2}",
                    category.Id, outData.Count, checkCacheResult ? "(from cache)" : string.Empty));
        }

        private void CompileAssembly(IBvCategory category, ref ExAssembly assembly)
        {
            // The regex check below runs only for builds not flagged as cached, so an assembly
            // that came from the compiler cache skips it. A non-null tuple is a rejection: its
            // Item2 becomes ErrorText and the assembly is marked IsError before the throw.
            assembly = Compiler.Build(category.Expression, (byte)category.ObjectType, (byte)category.Infrastructure);
            if (assembly.IsError)
            {
                throw new Exception("Compilation error: " + assembly.ErrorText);
            }
            if (!assembly.cached)
            {
                //Checking unsafe code with basic Regex
                Tuple<string, string, int> res = CalbeVex.Validator.PreCompilerFast(category.Expression);
                if (res != null)
                {
                    assembly.IsError = true;
                    assembly.ErrorText = res.Item2;
                    throw new Exception("Compilation error: " + assembly.ErrorText);
                }
            }
        }

        private bool CheckCachedResult(IBvCategory category, ExAssemblyKey assemblyKey, ExAssembly assembly,
            bool isSingleProperty, ref Dictionary<string, List<long>> outData)
        {
            // Reuse needs all of the following, and any failure returns false with outData
            // unchanged. A compiled expression needs an assembly taken from the compiler cache
            // with unchanged outer tags. The type's objects and exclusions must be unchanged, and
            // so must the properties the expression reads. An entry must exist under assemblyKey.
            if (!isSingleProperty)
            {
                //check compilation
                if (!assembly.cached || TagsCache.AreOuterTagsChanged(assembly))
                {
                    return false;
                }
            }

            //check changes related to the object types
            BvObjectTypeKey objectTypeKey = new BvObjectTypeKey(category.ObjectType, category.Infrastructure);
            if (ObjectsCache.ChangedObjectTypes.Contains(objectTypeKey) ||
                ObjectsCache.ChangedExcludedObjectsByTypes.Contains(objectTypeKey))
            {
                return false;
            }

            //check changed properties 
            if (isSingleProperty)
            {
                // Single-property expressions are checked against the expression text, and
                // compiled ones against the assembly.
                if (PropertiesCache.CheckIfPropertiesChanged(objectTypeKey, category.Expression))
                {
                    return false;
                }
            }
            else
            {
                if (PropertiesCache.CheckIfPropertiesChanged(objectTypeKey, assembly))
                {
                    return false;
                }
            }

            Dictionary<string, List<long>> cachedData;
            if (!OutDataCache.DynamicGroupsCache.TryGetValue(assemblyKey, out cachedData))
            {
                return false;
            }
            outData = cachedData;
            return true;
        }

        private Dictionary<string, List<long>> ProcessObjectsForCategory(IBvCategory category, ExAssembly assembly,
            bool isSingleProperty)
        {
            //
            // Group name -> Object Identifiers or Tag Identifiers 
            //
            var categoryData = new Dictionary<string, List<long>>(LowerComp.Instance);

            IDictionary<long, IBvObject> objects = ObjectsCache.GetObjectsByType(category.ObjectType, category.Infrastructure);
            ISet<long> excluded = ObjectsCache.GetExcludedObjectsByType(category.ObjectType, category.Infrastructure);
            foreach (IBvObject obj in objects.Values)
            {
                if (excluded.Contains(obj.Id))
                {
                    continue;
                }
                this.throwIfCancelled();
                object objRes = this.ProcessObject(category, assembly, isSingleProperty, obj);
                // The cast requires xstr.value to be a string sequence. An InvalidCastException
                // here is not caught in this method, so it fails the whole category in
                // ProcessImpl.
                foreach (string group in (IEnumerable<string>)this.PostProcessGroupName(objRes).value)
                {
                    // Empty names are dropped, so an object whose evaluation failed (null result,
                    // hence one empty name) joins no group.
                    if (group.Length == 0)
                    {
                        continue;
                    }

                    List<long> objectOrTagIds;
                    if (!categoryData.TryGetValue(group, out objectOrTagIds))
                    {
                        objectOrTagIds = new List<long>();
                        categoryData[group] = objectOrTagIds;
                    }
                    objectOrTagIds.Add(obj.Id);
                }
            }
            return categoryData;
        }

        /// <summary>
        /// Any exception while evaluating one object is logged and turns into a null result, so a
        /// single bad object does not abort its category.
        /// </summary>
        private object ProcessObject(IBvCategory category, ExAssembly assembly, bool isSingleProperty, IBvObject obj)
        {
            object objRes = null;
            try
            {
                Dictionary<string, object> objProps = PropertiesCache.GetDynamicProperties(obj.Id);
                if (isSingleProperty)
                {
                    objRes = SinglePropertyDynamic.Run(category.Expression, objProps, (byte)category.ObjectType);
                }
                else
                {
                    // Only the compiled path receives the object type, under the key "_" in the
                    // property dictionary.
                    objProps["_"] = category.ObjectType;
                    IDictionary<string, xstr> tags, cAttr, cProps;
                    ILoggerProxy log = new LogProxy();

                    // Each tag source is fetched only when the assembly's Used flags show the code
                    // reads it; otherwise the shared empty TagsDummy is passed. Note that Run
                    // takes cProps before cAttr.
                    tags = assembly.Used.UseTags ? TagsCache.GetVwTagsStrMapping(obj.Id) : TagsDummy;
                    cAttr = assembly.Used.UseCAttr ? TagsCache.GetVwCAttrStrMapping(obj.Id) : TagsDummy;
                    cProps = assembly.Used.UseCProps ? TagsCache.GetHvCPropsStrMapping(obj.Id) : TagsDummy;
                    objRes = Compiler.Run(assembly.Asm, "Act", objProps, log, tags, cProps, cAttr);
                }
            }
            catch (Exception ex)
            {
                BaseLog.WriteError(ex);
            }
            return objRes;
        }

        /// <summary>
        /// A single instance is shared by every object and category, so any entry added to it would
        /// be seen by later evaluations.
        /// </summary>
        private static Dictionary<string, xstr> TagsDummy = new Dictionary<string, xstr>(LowerComp.Instance);

        /// <summary>
        /// The group names of one object's result: the alternatives of a multi-valued result (xcase), else its text;
        /// a failed object (null) gives one empty name, which the caller drops.
        /// </summary>
        private xstr PostProcessGroupName(object objRes)
        {
            // Example: an int result 3 becomes xstr("3"), and null becomes xstr("").
            return objRes as xstr ?? new xstr(objRes?.ToString() ?? string.Empty);
        }
    }

}
