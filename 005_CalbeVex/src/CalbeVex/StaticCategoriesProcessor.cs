/*
 * Evaluates each policy's compiled template against the cached objects of its type and
 * infrastructure, adding one output group of matching object ids per policy to OutGroups. Process
 * handles ordinary policies and ProcessExcludes handles excluding ones, through the same steps.
 * Each compiles the template and reuses a cached id list when nothing it depends on has changed,
 * otherwise runs the template on every candidate object. It then records the list in a next-run
 * cache that replaces the current one once all policies are done. Excluding policies also build a
 * per-type union of excluded ids, which is compared with the previous union, published to
 * ObjectsCache and counted into ExcludeInfo.
 */
using System;
using System.Collections.Generic;
using System.Threading;

using CalbeVex.Actions;
using Catalogs;
using JetBrains.Annotations;
using ScriptUtils;
using Utilities;
using VIBlib;

namespace CalbeVex
{
    /// <summary>
    /// Обработчик статических политик.
    /// Для каждой статической политики получает найденные объекты и записывает результат в OutDataCache.OutGroups. Каждый раз заново включает все объекты и исключает исключённые.
    /// Вычисляет список объектов для каждой политики (на основе шаблона).
    /// </summary>
    internal class StaticCategoriesProcessor
    {
        #region Properties

        /// <summary>
        /// Union of ids matched by all excluding policies in this run, keyed by object type and
        /// infrastructure; it becomes ObjectsCache.ExcludedObjectsByTypes at the end of
        /// ProcessExcludesImpl.
        /// </summary>
        [NotNull]
        private SortedDictionary<BvObjectTypeKey, SortedSet<long>> ExcludedObjectsByTypes { get; set; } =
            [];

        #endregion

        #region Fields

        /// <summary>
        /// Receives one group per processed policy from both Process and ProcessExcludes, in
        /// processing order.
        /// </summary>
        public List<IBvOutGroup> OutGroups = [];

        /// <summary>
        /// Has the same keys as the string built in ProcessExcludesImpl with every count zero.
        /// ProcessExcludes returns it unchanged if processing fails or is cancelled before that
        /// string is rebuilt.
        /// </summary>
        public string ExcludeInfo = "3=0|2=0|15=0|1=0|145=0|167=0";
        private readonly WaitHandle CancelWaitHandle;

        #endregion

        #region Constructor

        public StaticCategoriesProcessor(WaitHandle cancelWaitHandle)
        {
            CancelWaitHandle = cancelWaitHandle;
        }

        #endregion

        /// <summary>
        /// Called before each cache swap, so a cancelled run leaves the previous caches in place.
        /// </summary>
        void ThrowIfCancelled() => Catalogizer.ThrowIfCancelled(CancelWaitHandle);

        #region Public methods

        /// <summary>
        /// Errors and cancellation are logged, not rethrown, so the caller learns of a failure only
        /// through the log.
        /// </summary>
        public void Process()
        {
            try
            {
                BaseLog.WriteInfo("Processing static policies started");
                ProcessImpl();
                BaseLog.WriteInfo("Processing static policies finished");
            }
            catch (OperationCanceledException)
            {
                BaseLog.WriteWarn("Processing static policies cancelled");
            }
            catch (Exception ex)
            {
                BaseLog.WriteError("Error while processing static policies", ex);
            }
        }

        void ProcessImpl()
        {
            // Only non-excluding policies with a template and an item group are handled; a failure
            // in one policy is logged and the loop moves on to the next.
            foreach (var policy in SchemeCache.Policies)
            {
                if (!policy.ExcludingPolicy && !string.IsNullOrEmpty(policy.Template) && policy.PolicyItemGroup is not null)
                    try
                    {
                        ProcessPolicy(policy);
                    }
                    catch (Exception ex)
                    {
                        BaseLog.WriteError($"Error while processing excluding policy {policy.Id}({policy.Template})", ex);
                    }
            }

            ThrowIfCancelled();

            // The next cache holds entries only for policies processed in this run, so after the
            // swap, entries of removed or failing policies drop out.
            OutDataCache.StaticObjectsCache = OutDataCache.StaticObjectsNextCache;
            OutDataCache.StaticObjectsNextCache = [];
        }

        void ProcessPolicy(IBvPolicy policy)
        {
            // Compiles the template for the policy's object type and infrastructure; ea.Key
            // identifies the compiled template in both caches.
            var ea = Compiler.BuildCondition(policy.Template, (byte)policy.ObjectType, (byte)policy.Infrastructure);
            if (ea.IsError) throw new Exception("Incorrect template " + policy.Template);

            bool cachedResult = true;
            IList<long> objectIds = new List<long>();
            // objectIds is replaced by the cached list when the cached result is still valid;
            // otherwise the template is run and the fresh list is also stored in the current
            // cache.
            if (!CheckCachedResult(policy, ea, ref objectIds, OutDataCache.StaticObjectsCache))
            {
                cachedResult = false;
                ProcessObjectsForPolicy(policy, ea, objectIds);
                OutDataCache.StaticObjectsCache[ea.Key] = objectIds;
            }

            // The same list instance goes into the next cache and into the output group.
            OutDataCache.StaticObjectsNextCache[ea.Key] = objectIds;

            OutGroups.Add(new BvOutGroup()
            {
                PolicyItemGroupId = policy.PolicyItemGroup.Id,
                ObjectIds = objectIds
            });

            BaseLog.WriteInfo($"Policy {policy.Id}({policy.PolicyItemGroup.Id},{policy.Template}) processed. {objectIds.Count} objects{(cachedResult ? "(from cache)" : "")}");
        }


        /// <summary>
        /// Errors are logged and swallowed, and the latest ExcludeInfo value is returned either
        /// way.
        /// </summary>
        [UsedImplicitly]
        public string ProcessExcludes()
        {
            try
            {
                BaseLog.WriteInfo($"Processing excludes started");
                ProcessExcludesImpl();
                BaseLog.WriteInfo("Processing excludes finished");
            }
            catch (OperationCanceledException)
            {
                BaseLog.WriteWarn("Processing excludes cancelled");
            }
            catch (Exception ex)
            {
                BaseLog.WriteError("Error while processing excludes", ex); //by design: Exclude error isn't critical...
            }
            return ExcludeInfo;
        }


        void ProcessExcludesImpl()
        {
            foreach (var policy in SchemeCache.Policies)
            {
                if (policy.ExcludingPolicy && !string.IsNullOrEmpty(policy.Template) && policy.PolicyItemGroup is not null)
                    try
                    {
                        ProcessExcludingPolicy(policy);
                    }
                    catch (Exception ex)
                    {
                        BaseLog.WriteError($"Error while processing excluding policy {policy.Id}({policy.Template})", ex);
                    }
            }

            ThrowIfCancelled();

            // As in ProcessImpl, the swap drops entries for excluding policies not processed in
            // this run. On cancellation it is skipped, and so is the comparison that updates
            // ObjectsCache.
            OutDataCache.ExcludeObjectsCache = OutDataCache.ExcludeObjectsNextCache;
            OutDataCache.ExcludeObjectsNextCache = [];
            CompareExcludedObjectsByTypes();

            // Each count adds the EvteTo and Hyper-V entries for the same object type. Agents and
            // plugins are counted only for the Backup infrastructure.
            ExcludeInfo = $"3={ObjectsCache.GetExcludedObjectsByType(VIObjectType.VirtualMachine, BvInfrastructureType.EvteTo).Count + ObjectsCache.GetExcludedObjectsByType(VIObjectType.VirtualMachine, BvInfrastructureType.HyperV).Count}|" +
                         $"2={ObjectsCache.GetExcludedObjectsByType(VIObjectType.HostSystem, BvInfrastructureType.EvteTo).Count + ObjectsCache.GetExcludedObjectsByType(VIObjectType.HostSystem, BvInfrastructureType.HyperV).Count}|" +
                         $"15={ObjectsCache.GetExcludedObjectsByType(VIObjectType.ClusterComputeResource, BvInfrastructureType.EvteTo).Count + ObjectsCache.GetExcludedObjectsByType(VIObjectType.ClusterComputeResource, BvInfrastructureType.HyperV).Count}|" +
                         $"1={ObjectsCache.GetExcludedObjectsByType(VIObjectType.Storage, BvInfrastructureType.EvteTo).Count + ObjectsCache.GetExcludedObjectsByType(VIObjectType.Storage, BvInfrastructureType.HyperV).Count}|" +
                         $"145={ObjectsCache.GetExcludedObjectsByType(VIObjectType.BpAgent, BvInfrastructureType.Backup).Count}|" +
                         $"167={ObjectsCache.GetExcludedObjectsByType(VIObjectType.BpEpPlugin, BvInfrastructureType.Backup).Count}";
        }

        /// <summary>
        /// Сравнивает текущие исключённые объекты с комбинированными по исключающим группам исключёнными объектами.
        /// Обновляет ObjectsCache.ChangedExcludedObjectsByTypes и ObjectsCache.ExcludedObjectsByTypes
        /// </summary>
        void CompareExcludedObjectsByTypes()
        {
            // A type counts as changed when it has excluded ids in only one of the old and new
            // maps, or in both with different contents. E.g. old {3,7} with no new entry marks it
            // changed, while no entry in either leaves it alone. Only types in AllowedObjectTypes
            // are compared.
            foreach (var objectType in ObjectsCache.AllowedObjectTypes)
            {
                bool hasOldData = ObjectsCache.ExcludedObjectsByTypes.TryGetValue(objectType, out SortedSet<long> oldObjectIds);
                bool hasNewData = ExcludedObjectsByTypes.TryGetValue(objectType, out SortedSet<long> newObjectIds);

                if (hasOldData || hasNewData)
                    if (!hasOldData || !hasNewData || ExcludedObjectsByTypeDiffer(oldObjectIds, newObjectIds))
                    {
                        BaseLog.WriteInfo($"Excluded objects for type {objectType.ObjectType}({objectType.Infrastructure}) changed");
                        ObjectsCache.ChangedExcludedObjectsByTypes.Add(objectType);
                    }
            }
            // The new map replaces the old one outright, so a type that no excluding policy
            // matched in this run loses its entry.
            ObjectsCache.ExcludedObjectsByTypes = ExcludedObjectsByTypes;
        }

        /// <summary>
        /// Compares counts first, then walks both sets in step, relying on both enumerating in
        /// ascending order. E.g. {1,4,9} and {1,5,9} have equal counts and differ at the second
        /// pair, giving true.
        /// </summary>
        bool ExcludedObjectsByTypeDiffer(ISet<long> oldObjectIds, SortedSet<long> newObjectIds)
        {
            if (oldObjectIds.Count != newObjectIds.Count) return true;

            var oldEn = oldObjectIds.GetEnumerator();
            var newEn = newObjectIds.GetEnumerator();
            while (oldEn.MoveNext() && newEn.MoveNext()) //оба списка отсортированы, количество элементов проверяли
                if (oldEn.Current != newEn.Current)
                    return true;
            return false;
        }


        /// <summary>
        /// Takes the same caching steps as ProcessPolicy and also adds the matched ids to the
        /// per-type union; a type's set is created by the first excluding policy for it.
        /// </summary>
        void ProcessExcludingPolicy(IBvPolicy policy)
        {
            var ea = Compiler.BuildCondition(policy.Template, (byte)policy.ObjectType, (byte)policy.Infrastructure);
            if (ea.IsError) throw new Exception("Incorrect template " + policy.Template);
            bool cachedResult = true;
            IList<long> objectIds = new List<long>();
            if (!CheckCachedResult(policy, ea, ref objectIds, OutDataCache.ExcludeObjectsCache))
            {
                cachedResult = false;
                ProcessObjectsForPolicy(policy, ea, objectIds);
                OutDataCache.ExcludeObjectsCache[ea.Key] = objectIds;
            }

            var objectTypeKey = new BvObjectTypeKey(policy.ObjectType, policy.Infrastructure);
            if (!ExcludedObjectsByTypes.TryGetValue(objectTypeKey, out SortedSet<long> excludedObjectIds))
            {
                excludedObjectIds = [];
                ExcludedObjectsByTypes[objectTypeKey] = excludedObjectIds;
            }
            // Set semantics keep each id once when several excluding policies for the same type
            // match it.
            foreach (var objectId in objectIds)
                excludedObjectIds.Add(objectId);

            OutDataCache.ExcludeObjectsNextCache[ea.Key] = objectIds;

            OutGroups.Add(new BvOutGroup()
            {
                PolicyItemGroupId = policy.PolicyItemGroup.Id,
                ObjectIds = objectIds
            });

            BaseLog.WriteInfo($"Excluding policy {policy.Id}({policy.PolicyItemGroup.Id},{policy.Template}) processed. {objectIds.Count} objects{(cachedResult ? "(from cache)" : "")}");
        }

        /// <summary>
        /// Обновление objectIds из кэша. Если результат актуальный - возвращает true.
        /// </summary>
        private bool CheckCachedResult(IBvPolicy policy, ExAssembly assembly, ref IList<long> objectIds, Dictionary<ExAssemblyKey, IList<long>> cache)
        {
            // Any failed check forces recomputation: the template isn't marked cached or its outer
            // tags changed, objects of the type changed, excludes for the type changed, properties
            // the template uses changed, or no list is stored under the key.
            if (!assembly.cached || TagsCache.AreOuterTagsChanged(assembly))
                return false;

            var assemblyKey = new BvObjectTypeKey(policy.ObjectType, policy.Infrastructure);
            if (ObjectsCache.ChangedObjectTypes.Contains(assemblyKey)) //Если список объектов нужной категории за время с последнего выполнения изменился - перевычисляем результат
                return false;

            //Если записи по исключениям для категорий объекта (включая политики исключения) такого типа изменились - перевычисляем результат
            if (policy.ExcludingPolicy ? SchemeCache.ChangedExcludesByObjectType.Contains(assemblyKey) : ObjectsCache.ChangedExcludedObjectsByTypes.Contains(assemblyKey))
                return false;

            if (PropertiesCache.CheckIfPropertiesChanged(assemblyKey, assembly))
                return false;


            if (!cache.TryGetValue(assembly.Key, out IList<long> objCacheIds))
                return false;

            // The caller receives the cached list instance itself, not a copy.
            objectIds = objCacheIds;
            return true;
        }


        /// <summary>
        /// Non-excluding policies skip objects already excluded for the type; excluding policies
        /// test every object, and since the excluded set is then null, the short-circuit in the
        /// condition keeps it from being read.
        /// </summary>
        void ProcessObjectsForPolicy(IBvPolicy policy, ExAssembly assembly, IList<long> addedObjects)
        {
            var objects = ObjectsCache.GetObjectsByType(policy.ObjectType, policy.Infrastructure);
            ISet<long> excludedObjectIds = !policy.ExcludingPolicy ? ObjectsCache.GetExcludedObjectsByType(policy.ObjectType, policy.Infrastructure) : null; //для политик исключения нужны все объекты, исключённые или нет. По ним определяется, каким из исключённых объектов запретить связи.

            foreach (var obj in objects.Values)
                if (policy.ExcludingPolicy || !excludedObjectIds.Contains(obj.Id))
                    if (ProcessObject(assembly, obj))
                        addedObjects.Add(obj.Id);
        }

        /// <summary>
        /// Shared empty map passed for tag, attribute and property sources the template doesn't
        /// use, so those caches aren't queried.
        /// </summary>
        static readonly Dictionary<string, xstr> TagsDummy = new(LowerComp.Instance);

        /// <summary>
        /// Runs the compiled template's Act1 entry with the object's static properties, the three
        /// name-to-value maps and a log proxy, and reads the result as a boolean match. Any
        /// exception, including a result that can't be cast to bool, is logged and counts as no
        /// match.
        /// </summary>
        static bool ProcessObject(ExAssembly assembly, IBvObject obj)
        {
            var staticProperties = PropertiesCache.GetStaticProperties(obj.Id);
            IDictionary<string, xstr> tags = assembly.Used.UseTags ? TagsCache.GetVwTagsStrMapping(obj.Id) : TagsDummy;
            IDictionary<string, xstr> customAttributes = assembly.Used.UseCAttr ? TagsCache.GetVwCAttrStrMapping(obj.Id) : TagsDummy;
            IDictionary<string, xstr> customProperties = assembly.Used.UseCProps ? TagsCache.GetHvCPropsStrMapping(obj.Id) : TagsDummy;

            try
            {
                var res = Compiler.Run(assembly.Asm, "Act1", [staticProperties, tags, customAttributes, customProperties, new LogProxy()]);
                return (bool)res;
            }
            catch (Exception ex)
            {
                BaseLog.WriteError("Internal Error", ex);
            }
            return false;
        }

        #endregion
    }
}
