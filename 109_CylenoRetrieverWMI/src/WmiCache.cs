/*
 * Caches WMI instance lists per server, namespace and class, plus an index from fully qualified
 * path to each cached object, so that instance reads and association lookups can be answered from
 * memory. CacheGetInstances fills both structures and uses a custom query if one was registered
 * beforehand for the class. CacheGetRelated reads the source class, target class and association
 * class through CacheGetInstances. It links each association's two references into the objects'
 * relation buckets once per class pair, and then reads the buckets. PassThrough skips all of this
 * and runs live queries, whose results are kept only so they can be disposed later. VerifyCache
 * re-runs the live query and returns that result instead when the contents differ. Reset disposes
 * everything that was returned and empties the cache.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;
using Utilities;

namespace Cyleno.Retriever.WMI
{
    public class WmiCache
    {
        /// <summary>
        /// The lookup type only chooses which live GetRelated form runs in pass-through and
        /// verification; the cached path ignores it and always follows the given relation classes.
        /// </summary>
        public enum LookupType
        {
            None,
            /// <summary>
            /// Rel asks only for related objects of the target class, through any association.
            /// </summary>
            Rel,
            RelRel,
            // The Hyper-V retriever's (107) names. Each comes with the relation classes to follow,
            // so each is looked up as RelRel is.
            Subordinate,
            Antecedent,
            Wmi,
            Class,
            M_class,
            Lookup_Dependent,
            Associators
        }

        /// <summary>
        /// Counters of cache calls and hits; Stats returns a copy of the struct, so callers get a
        /// snapshot.
        /// </summary>
        public struct Statistics
        {
            /// <summary>
            /// Incremented once per CacheGetInstances call, including calls made internally while
            /// relations are being built.
            /// </summary>
            public Int32 countGetInst;
            public Int32 countGetInstHits;

            /// <summary>
            /// Grows by the number of relation names in each CacheGetRelated call; countGetRelHits
            /// grows once for each relation name answered from an existing bucket.
            /// </summary>
            public Int32 countGetRel;
            public Int32 countGetRelHits;
        }

        // Issue: serverName is normally lowercase, but it can contain uppercase characters as user location. Leave it for StringComparer.OrdinalIgnoreCase comparer.
        // Issue: ObjectNamespace could contain different case as well.
        private Dictionary<string, Dictionary<string, Dictionary<string, KeyValuePair<string, IEnumerable<ManagementObject>>>>> m_Cache = new Dictionary<string, Dictionary<string, Dictionary<string, KeyValuePair<string, IEnumerable<ManagementObject>>>>>(StringComparer.OrdinalIgnoreCase); // Cache[server][namespace][classname]
        /// <summary>
        /// Filled by CacheGetInstances from each object's __PATH. Relation building resolves
        /// association references against this index, so an object can only be linked once its
        /// class has been read.
        /// </summary>
        private Dictionary<string, MoInfo> m_ObjectLookup = new Dictionary<string, MoInfo>(StringComparer.OrdinalIgnoreCase);  // Fully qualified path is used as a key
        /// <summary>
        /// Key is (invoker FullPathPrefix, class name); the value is the query text that runs
        /// instead of reading all instances.
        /// </summary>
        private Dictionary<KeyValuePair<string, string>, string> m_CustomSelectQueries = new Dictionary<KeyValuePair<string, string>, string>(); // Custom query per class
        /// <summary>
        /// Markers for (prefix, relation class, class pair) combinations whose relations are built,
        /// or being built, in m_ObjectLookup.
        /// </summary>
        private HashSet<string> m_QueriedRelationClasses = new HashSet<string>();
        /// <summary>
        /// Guards m_Cache, m_ObjectLookup and m_QueriedRelationClasses; m_CustomSelectQueries is
        /// locked on itself.
        /// </summary>
        private object m_Lock = new object();
        private Statistics m_Stats;
        /// <summary>
        /// Objects handed out from live queries, which the class lists do not hold; Reset disposes
        /// them.
        /// </summary>
        private List<ManagementObject> m_ObjectsToDispose = new List<ManagementObject>();

        #region Properties
        public bool PassThrough { get; set; } // feature flag, allows pass through cache
        public bool VerifyCache { get; set; } // feature flag, actively compares returned results with cache and reports warnings if content is different
        public Statistics Stats { get { return m_Stats; } }
        #endregion

        public WmiCache()
        {
        }

        /// <summary>
        /// Disposes every cached instance and every registered live object, so nothing this cache
        /// returned earlier may be used afterwards.
        /// </summary>
        public void Reset()
        {
            m_ObjectLookup.Clear();
            m_CustomSelectQueries.Clear();
            m_QueriedRelationClasses.Clear();
            m_Stats = new Statistics();
            foreach (var mo_tree_level_1 in m_Cache.Values)
            {
                foreach (var mo_tree_level_2 in mo_tree_level_1.Values)
                {
                    foreach (var mo_tree_level_3 in mo_tree_level_2.Values)
                    {
                        foreach (var mo_item in mo_tree_level_3.Value)
                        {
                            mo_item.Dispose();
                        }
                    }
                }
            }
            m_Cache.Clear();
            // Live objects from the pass-through and verification paths are disposed separately,
            // because they never entered the class lists.
            foreach (var mo in m_ObjectsToDispose)
            {
                if (mo != null)
                    mo.Dispose();
            }
            m_ObjectsToDispose.Clear();
        }

        /// <summary>
        /// Must run before the class is first read through CacheGetInstances for that invoker. A
        /// query registered later no longer matches the cached entry, and reads of that class then
        /// throw NotSupportedException.
        /// </summary>
        public void AddCustomSelectQuery(WMIInvoker i_Invoker, string i_ClassName, string i_Query)
        {
            lock (m_CustomSelectQueries)
            {
                // Only one query per (prefix, class) is allowed; registering a second one throws,
                // even if its text is identical.
                if (m_CustomSelectQueries.ContainsKey(new KeyValuePair<string, string>(i_Invoker.FullPathPrefix, i_ClassName)))
                {
                    throw new NotSupportedException("WMICache.AddCustomSelectQuery: Need to add support for different queries for the same class");
                }
                m_CustomSelectQueries[new KeyValuePair<string, string>(i_Invoker.FullPathPrefix, i_ClassName)] = i_Query;
            }
        }

        /// <summary>
        /// Repeatable form: an identical query is accepted again, a different one throws, and a new
        /// one is registered.
        /// </summary>
        public void EnsureCustomSelectQuery(WMIInvoker i_Invoker, string i_ClassName, string i_Query)
        {
            lock (m_CustomSelectQueries)
            {
                string l_Query;
                if (m_CustomSelectQueries.TryGetValue(new KeyValuePair<string, string>(i_Invoker.FullPathPrefix, i_ClassName), out l_Query))
                {
                    if (i_Query != l_Query)
                    {
                        throw new NotSupportedException("WMICache.EnsureCustomSelectQuery: Need to add support for different queries for the same class");
                    }
                    else
                    {
                        return;
                    }
                }
                // Calling AddCustomSelectQuery while holding the same lock works because C# locks
                // are re-entrant for the thread that owns them.
                AddCustomSelectQuery(i_Invoker, i_ClassName, i_Query);
            }
        }

        // Equivalent to WMIInvoker.GetInstance, but won't throw if object was not found. Sets path and uses ManagementPath(..).
        public ManagementObject CacheGetInstance(WMIInvoker i_Invoker, string path)
        {
            // Pass-through returns the live object and registers it so that Reset disposes it.
            if (PassThrough)
            {
                return disposeOnClean(i_Invoker.GetInstance(path));
            }

            // Example: \\srv\root\cimv2:Disk.Id="1" gives ClassName Disk and RelativePath
            // Disk.Id="1". The whole Disk list is read (and cached), and the first instance with
            // that relative path is returned, or null if there is none.
            var moPath = new ManagementPath(path);
            ManagementObject l_Result = CacheGetInstances(i_Invoker, moPath.ClassName).FirstOrDefault(e => e.Path.RelativePath == moPath.RelativePath);
            if (VerifyCache)
            {
                ManagementObject l_DbgMo = i_Invoker.GetInstance(path);
                // The cached and live objects are compared only when both exist; if either is
                // null, the cached result is kept.
                if (l_DbgMo != null && l_Result != null && l_DbgMo.Path.RelativePath != l_Result.Path.RelativePath)
                {
                    BaseLog.WriteError("WmiCache.CacheGetInstance({0}, {1}): Inconsistent cache detected! Ignoring cache.", i_Invoker.FullPathPrefix, path);
                    if (l_DbgMo != null)
                        return disposeOnClean(l_DbgMo);
                    return null;
                }
                // A matching live copy only serves as a check, so it is disposed and the cached
                // object is returned.
                if (l_DbgMo != null)
                    l_DbgMo.Dispose();
            }
            return l_Result;
        }

        public IEnumerable<ManagementObject> CacheGetInstances(WMIInvoker i_Invoker, string i_ClassName)
        {
            m_Stats.countGetInst++;
            if (PassThrough)
            {
                // Live results are registered for disposal at Reset and are not stored in the
                // class lists.
                return disposeOnClean(i_Invoker.GetInstances(i_ClassName).Cast<ManagementObject>());
            }

            string l_Query;
            lock (m_CustomSelectQueries)
            {
                // l_Query stays null when no custom query is registered; it is also the value that
                // must match any cached entry below.
                m_CustomSelectQueries.TryGetValue(new KeyValuePair<string, string>(i_Invoker.FullPathPrefix, i_ClassName), out l_Query);
            }

            Dictionary<string, KeyValuePair<string, IEnumerable<ManagementObject>>> l_CachedNamespace;
            KeyValuePair<string, IEnumerable<ManagementObject>> l_Cached;
            lock (m_Lock)
            {
                l_CachedNamespace = getObjectCache(i_Invoker);
                if (l_CachedNamespace.TryGetValue(i_ClassName, out l_Cached))
                {
                    // Cached entries remember the query that produced them. A class first read
                    // with no custom query and later requested with one throws here.
                    if (l_Cached.Key != l_Query)
                    {
                        throw new NotSupportedException("WmiCache.CacheGetInstances: Need to add support for different queries for the same class");
                    }
                    if (VerifyCache)
                    {
                        ManagementObjectCollection l_DbgMoCol = i_Invoker.GetInstances(i_ClassName);
                        // A mismatch means the counts differ or some live path is missing from the
                        // cached list; the live collection is then returned and the cached entry
                        // is left as it was.
                        if (!isMoCollectionsEqual(l_DbgMoCol.Cast<ManagementObject>(), l_Cached.Value))
                        {
                            BaseLog.WriteError("WmiCache.CacheGetInstances({0}, {1}): Inconsistent cache detected! Ignoring cache.", i_Invoker.FullPathPrefix, i_ClassName);
                            return disposeOnClean(l_DbgMoCol.Cast<ManagementObject>());
                        }
                        l_DbgMoCol.Dispose();
                    }
                    m_Stats.countGetInstHits++;
                    return l_Cached.Value;
                }
            }

            // The WMI read runs outside m_Lock, so two threads that miss the same class may both
            // query it; the later one overwrites the entry and its path index entries.
            ManagementObjectCollection l_MoCollection;
            // Null is an accepted value for l_Query when we do not match query at cache lookup
            if (!string.IsNullOrEmpty(l_Query))
            {
                // A custom query runs as given, so its result decides which instances of the class
                // the cache holds.
                l_MoCollection = i_Invoker.Invoke(l_Query);
            }
            else
            {
                l_MoCollection = i_Invoker.GetInstances(i_ClassName);
            }

            List<ManagementObject> l_ResultList = new List<ManagementObject>();
            if (l_MoCollection != null)
            {
                foreach (var mbo_item in l_MoCollection)
                {
                    // Null items and items that are not a ManagementObject are logged and left
                    // out, so the cached count can be lower than the collection's.
                    if (mbo_item == null)
                    {
                        BaseLog.WriteWarn("ManagementBaseObject in moCollection is null.");
                        continue;
                    }
                    var mo_item = mbo_item as ManagementObject;
                    if (mo_item == null)
                    {
                        BaseLog.WriteWarn("Failed to convert. mbo_item->Type: {0}.", mbo_item.GetType().Name);
                        continue;
                    }
                    l_ResultList.Add(mo_item);
                }
            }
            // Stored read-only together with its query, so callers share the list but cannot
            // change the cache.
            l_Cached = new KeyValuePair<string, IEnumerable<ManagementObject>>(l_Query, l_ResultList.AsReadOnly());

            lock (m_Lock)
            {
                foreach (var mo in l_Cached.Value)
                {
                    var l_Path = getLookupKey(mo);
                    // Objects without a __PATH stay in the list but are not indexed, so relation
                    // building cannot reach them.
                    if (l_Path.Length > 0)
                    {
                        m_ObjectLookup[l_Path] = new MoInfo(mo);
                    }
                }
                // Uses indexer assignment, not Add, so an entry filled earlier by another thread
                // is replaced instead of causing an exception.
                l_CachedNamespace[i_ClassName] = l_Cached;
            }
            return l_Cached.Value;
        }

        public IEnumerable<ManagementObject> CacheGetRelated(WMIInvoker i_Invoker, ManagementObject i_Object, LookupType i_lookupType, string i_ClassName, params string[] i_RelationNames)
        {
            m_Stats.countGetRel += i_RelationNames.Count();
            if (PassThrough)
            {
                return disposeOnClean(getRelated(i_Invoker, i_Object, i_lookupType, i_ClassName, i_RelationNames));
            }

            var l_Result = new List<ManagementObject>();
            // Each relation name's matches are appended in the order given; an object linked
            // through two of the named relations appears twice.
            foreach (var relname in i_RelationNames)
            {
                cacheGetRelatedImpl(ref l_Result, i_Invoker, i_Object, i_ClassName, relname);
            }

            if (VerifyCache)
            {
                var l_DbgMoRel = getRelated(i_Invoker, i_Object, i_lookupType, i_ClassName, i_RelationNames);
                // The live result is compared with the cached one by count and by path. On a
                // mismatch the live objects are returned and registered for disposal; on a match
                // they are disposed.
                if (!isMoCollectionsEqual(l_DbgMoRel, l_Result))
                {
                    BaseLog.WriteError("WmiCache.CacheGetRelated({0}, {1}, {2}): Inconsistent cache detected! Ignoring cache.", i_Invoker.FullPathPrefix, ManagementObjectExtension.GetStringValue(i_Object, "__CLASS"), i_ClassName);
                    return disposeOnClean(l_DbgMoRel);
                }
                foreach (var item in l_DbgMoRel)
                {
                    item.Dispose();
                }
            }
            return l_Result;
        }

        /// <summary>
        /// CacheGetRelated through one relation class, as an array.
        /// </summary>
        public ManagementObject[] CacheGetRelated(WMIInvoker i_Invoker, ManagementObject i_Object, LookupType i_lookupType, string i_ClassName, string i_RelationName)
        {
            // Passing an explicit array binds to the params overload, not back to this one.
            return CacheGetRelated(i_Invoker, i_Object, i_lookupType, i_ClassName, new[] { i_RelationName }).ToArray();
        }

        public static IEnumerable<ManagementObject> MoCollectionToList(ManagementObjectCollection i_Source)
        {
            // A null collection gives an empty read-only list rather than null.
            if (i_Source == null)
                return new List<ManagementObject>().AsReadOnly();
            List<ManagementObject> l_Result = new List<ManagementObject>(i_Source.Count);
            foreach (ManagementObject mo in i_Source)
            {
                l_Result.Add(mo);
            }
            return l_Result.AsReadOnly();
        }

        /// <summary>
        /// Collects the class names of association instances that hold a reference to an object of
        /// the given class. For example, with "Volume", an association referencing Volume.Id="2"
        /// contributes its own __CLASS once, however many of its instances match. An empty class
        /// name accepts any reference, including the one back to i_Object, so every association
        /// class is listed.
        /// </summary>
        public static List<string> GetRelationNames(ManagementObject i_Object, string i_RelatedClassName)
        {
            var l_Result = new HashSet<string>();
            foreach (var relobj in i_Object.GetRelationships())
            {
                foreach (var prop in relobj.Properties)
                {
                    if (prop.Type == CimType.Reference && prop.Value != null)
                    {
                        var mpath = new ManagementPath(prop.Value.ToString());
                        if (string.IsNullOrEmpty(i_RelatedClassName) || mpath.ClassName == i_RelatedClassName)
                        {
                            l_Result.Add(relobj["__CLASS"].ToString());
                        }
                    }
                }
            }
            return new List<string>(l_Result);
        }

        private string getLookupKey(ManagementObject i_Obj)
        {
            // Keys are the object's __PATH text, which WMI gives in the fully qualified
            // \\server\namespace:Class.Key=value form.
            object value = i_Obj.GetPropertyValue("__PATH");
            if (value == null)
                return string.Empty;
            return getLookupKey(i_Obj, value.ToString());
        }

        /// <summary>
        /// Relative paths get the invoker's FullPathPrefix in front; paths starting with two
        /// backslashes are already fully qualified and are returned unchanged.
        /// </summary>
        private string getLookupKey(WMIInvoker i_Invoker, string i_Path)
        {
            if (string.IsNullOrEmpty(i_Path))
                return string.Empty;
            if (i_Path.StartsWith(@"\\"))
                return i_Path;
            return i_Invoker.FullPathPrefix + i_Path;
        }

        private string getLookupKey(ManagementObject i_Relation, string i_RelPathProp)
        {
            if (string.IsNullOrEmpty(i_RelPathProp))
                return string.Empty;
            if (i_RelPathProp.StartsWith(@"\\"))    // Fully qualified
                return i_RelPathProp;
            // Example: the reference Disk.Id="1" on an association whose __SERVER is SRV and
            // __NAMESPACE is root\cimv2 becomes \\SRV\root\cimv2:Disk.Id="1", the same form the
            // index was filled with; the index ignores case.
            return string.Format(@"\\{0}\{1}:{2}", i_Relation.GetPropertyValue("__SERVER").ToString(), i_Relation.GetPropertyValue("__NAMESPACE").ToString(), i_RelPathProp);
        }

        /// <summary>
        /// Answers one relation name in two passes. The first call reads the three classes, links
        /// every association instance into both ends' MoInfo buckets, and then calls itself. The
        /// second call finds the marker and copies i_Object's bucket.
        /// </summary>
        private void cacheGetRelatedImpl(ref List<ManagementObject> o_Result, WMIInvoker i_Invoker, ManagementObject i_Object, string i_ClassName, string i_RelationName)
        {
            string l_Class1 = i_Object.GetPropertyValue("__CLASS").ToString();
            // Orders the two class names so both directions share one key. For example, Disk to
            // Volume and Volume to Disk both give DiskVolume, so building from either side indexes
            // both.
            string l_Class2 = (l_Class1.CompareTo(i_ClassName) <= 0) ? (l_Class1 + i_ClassName) : (i_ClassName + l_Class1);
            string l_ObjectKey = i_Invoker.FullPathPrefix + i_RelationName + l_Class2;

            lock (m_Lock)
            {
                // A marked key means relations were built for the whole class pair, so every
                // source object is answered from its bucket, including objects that have no
                // relations.
                if (m_QueriedRelationClasses.Contains(l_ObjectKey))
                {
                    // Get from cache
                    var RelationToQuery = getLookupKey(i_Object);
                    MoInfo l_Info;
                    // An object missing from the path index throws here instead of falling back to
                    // a live query.
                    if (!m_ObjectLookup.TryGetValue(RelationToQuery, out l_Info))
                    {
                        throw new Exception(string.Format("Failed to get related objects. Object '{0}' was not found.", RelationToQuery));
                    }
                    List<MoInfo.Relation> l_Bucket;
                    // Bucket names join the relation and target class, e.g. DiskToVolumeVolume for
                    // relation DiskToVolume and class Volume; a missing bucket adds nothing and
                    // counts no hit.
                    if (l_Info.TryGetRelation(i_RelationName + i_ClassName, out l_Bucket))
                    {
                        foreach (var rel in l_Bucket)
                        {
                            o_Result.Add(rel.RelatedObject);
                        }
                        m_Stats.countGetRelHits++;
                    }
                    return;
                }
            }

            // The instances are read outside the lock, as CacheGetInstances runs its WMI queries
            // outside it. The first call is made only for its side effect of filling
            // m_ObjectLookup with the source class, which reference matching below depends on.
            CacheGetInstances(i_Invoker, l_Class1);
            var l_Class2Collection = CacheGetInstances(i_Invoker, i_ClassName);
            // Association instances are read like any other class, so they are cached and indexed
            // by path too.
            var l_Relations = CacheGetInstances(i_Invoker, i_RelationName);

            lock (m_Lock)
            {
                // Prohibit adding duplicates here - build the relations only once per (class1, class2, relation) combination;
                // another thread may have built them while the instances were read.
                if (!m_QueriedRelationClasses.Add(l_ObjectKey))
                {
                    // Iterating nothing skips the linking; the final recursive call still reads
                    // the existing buckets.
                    l_Relations = Enumerable.Empty<ManagementObject>();
                }

                try
                {
                    foreach (var relobj in l_Relations)
                    {
                        // Per association: l_Prop1 and path2 describe the source-class end;
                        // l_Prop2, path3 and l_Class2Object describe the target-class end.
                        string l_Prop1 = null;
                        string l_Prop2 = null;
                        ManagementObject l_Class2Object = null;

                        string path1 = string.Empty, path2 = string.Empty, path3 = string.Empty;
                        foreach (var prop in relobj.Properties)
                        {
                            if (prop.Type == CimType.Reference && prop.Value != null)
                            {
                                MoInfo l_Info = null;
                                var l_RelPath = prop.Value.ToString();
                                // A reference containing '@' points to a singleton; instead of
                                // matching, every instance of the target class is returned and the
                                // remaining relation objects are not examined; the pair is unmarked so
                                // later calls return the same result.
                                if (l_RelPath.Contains('@'))
                                {
                                    o_Result.AddRange(l_Class2Collection);
                                    m_QueriedRelationClasses.Remove(l_ObjectKey);
                                    return;
                                }
                                // References are resolved against the path index, so an end whose
                                // class was not read above is ignored.
                                path1 = getLookupKey(relobj, l_RelPath);
                                if (m_ObjectLookup.TryGetValue(path1, out l_Info))
                                {
                                    string l_ObjectClass = l_Info.Object.GetPropertyValue("__CLASS").ToString();
                                    // A reference is assigned to a side by the referenced object's
                                    // class; if both ends share one class, the first reference takes
                                    // the first side and the second reference takes the other.
                                    if (l_ObjectClass == l_Class1 && (l_Prop1 == null || l_ObjectClass != i_ClassName))
                                    {
                                        path2 = path1;
                                        l_Prop1 = prop.Name;
                                    }
                                    else if (l_ObjectClass == i_ClassName)
                                    {
                                        path3 = path1;
                                        l_Class2Object = l_Info.Object;
                                        l_Prop2 = prop.Name;
                                    }
                                }
                            }
                        }

                        MoInfo l_Info1, l_Info2;
                        // Only associations with both ends resolved are linked; a one-sided or
                        // unresolved association is skipped without a log entry.
                        if (!string.IsNullOrEmpty(l_Prop1) && l_Class2Object != null && m_ObjectLookup.TryGetValue(path2, out l_Info1) && m_ObjectLookup.TryGetValue(path3, out l_Info2))
                        {
                            var cacheItem = new MoInfo.Relation();

                            // Type holds the association property that points at the bucket's
                            // owner. The source gets the target under relation plus target class,
                            // and the target gets the source under relation plus source class, so
                            // the reverse query needs no rebuild.
                            cacheItem.Type = l_Prop1;
                            cacheItem.RelatedObject = l_Class2Object;
                            cacheItem.RelationObject = relobj;
                            l_Info1.AddRelation(i_RelationName + i_ClassName, cacheItem);

                            cacheItem = new MoInfo.Relation();
                            cacheItem.Type = l_Prop2;
                            cacheItem.RelatedObject = l_Info1.Object;
                            cacheItem.RelationObject = relobj;
                            l_Info2.AddRelation(i_RelationName + l_Class1, cacheItem);
                        }
                    }
                }
                catch
                {
                    // Make another attempt if they throw.
                    m_QueriedRelationClasses.Remove(l_ObjectKey);
                    throw;
                }
            }

            // The key is now marked, so this call takes the cached branch and ends; the singleton
            // and exception paths leave before reaching it.
            cacheGetRelatedImpl(ref o_Result, i_Invoker, i_Object, i_ClassName, i_RelationName);
        }

        #region Cache internals
        /// <summary>
        /// The caller must hold m_Lock, because missing levels are created on demand.
        /// </summary>
        private Dictionary<string, KeyValuePair<string, IEnumerable<ManagementObject>>> getObjectCache(WMIInvoker i_Invoker)
        {
            return getObjectCache(i_Invoker.ServerName, i_Invoker.Namespace);
        }

        /// <summary>
        /// Missing server and namespace levels are created empty, and both compare names without
        /// regard to case.
        /// </summary>
        private Dictionary<string, KeyValuePair<string, IEnumerable<ManagementObject>>> getObjectCache(string i_ServerName, string i_Namespace)
        {
            Dictionary<string, Dictionary<string, KeyValuePair<string, IEnumerable<ManagementObject>>>> l_andServer;
            if (!m_Cache.TryGetValue(i_ServerName, out l_andServer))
            {
                l_andServer = new Dictionary<string, Dictionary<string, KeyValuePair<string, IEnumerable<ManagementObject>>>>(StringComparer.OrdinalIgnoreCase);
                m_Cache[i_ServerName] = l_andServer;
            }

            Dictionary<string, KeyValuePair<string, IEnumerable<ManagementObject>>> l_objectsInClass;
            if (!l_andServer.TryGetValue(i_Namespace, out l_objectsInClass))
            {
                l_objectsInClass = new Dictionary<string, KeyValuePair<string, IEnumerable<ManagementObject>>>(StringComparer.OrdinalIgnoreCase);
                l_andServer[i_Namespace] = l_objectsInClass;
            }

            return l_objectsInClass;
        }

        /// <summary>
        /// Same walk as getObjectCache but read-only: nothing is created, and any missing level
        /// gives false.
        /// </summary>
        private bool isWmiClassCached(WMIInvoker i_Invoker, string i_ClassName)
        {
            Dictionary<string, Dictionary<string, KeyValuePair<string, IEnumerable<ManagementObject>>>> l_andServer;
            if (!m_Cache.TryGetValue(i_Invoker.ServerName, out l_andServer))
            {
                return false;
            }

            Dictionary<string, KeyValuePair<string, IEnumerable<ManagementObject>>> l_objectsInClass;
            if (!l_andServer.TryGetValue(i_Invoker.Namespace, out l_objectsInClass))
            {
                return false;
            }

            return l_objectsInClass.ContainsKey(i_ClassName);
        }
        #endregion

        private IEnumerable<ManagementObject> getRelated(WMIInvoker i_Invoker, ManagementObject i_Object, LookupType i_lookupType, string i_ClassName, string[] i_RelationNames)
        {
            // Live counterparts of the cache: None returns every related object, Rel those of the
            // target class through any association, and every other type queries each relation
            // class in turn and concatenates the results.
            switch (i_lookupType)
            {
                case LookupType.Subordinate:
                case LookupType.Antecedent:
                case LookupType.Wmi:
                case LookupType.Class:
                case LookupType.M_class:
                case LookupType.Lookup_Dependent:
                case LookupType.Associators:
                case LookupType.RelRel:
                    {
                        var l_ResultList = new List<ManagementObject>();
                        foreach (var relname in i_RelationNames)
                        {
                            // The arguments name the target class and the association class, leave
                            // qualifiers and roles open, and ask for instances rather than class
                            // definitions.
                            l_ResultList.AddRange(i_Object.GetRelated(i_ClassName, relname, null, null, null, null, false, null).Cast<ManagementObject>());
                        }
                        return l_ResultList;
                    }
                case LookupType.Rel:
                    return i_Object.GetRelated(i_ClassName).Cast<ManagementObject>();
                case LookupType.None:
                default:
                    return i_Object.GetRelated().Cast<ManagementObject>();
            }
        }
        private bool isMoCollectionsEqual(IEnumerable<ManagementObject> i_lhs, IEnumerable<ManagementObject> i_rhs)
        {
            // Equal means the same count and every left-hand path found among the right-hand ones;
            // order is ignored. Example: [A,B] vs [B,A] is equal, [A,B] vs [A] is not.
            if (i_lhs.Count() != i_rhs.Count())
            {
                return false;
            }
            foreach (var mo in i_lhs)
            {
                if (i_rhs.FirstOrDefault(e => e.Path.Path == mo.Path.Path) == null)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Registers a live object so that Reset disposes it; null is not recorded.
        /// </summary>
        private ManagementObject disposeOnClean(ManagementObject mo)
        {
            if (mo != null)
                m_ObjectsToDispose.Add(mo);
            return mo;
        }

        private IEnumerable<ManagementObject> disposeOnClean(IEnumerable<ManagementObject> mos)
        {
            // Records every item of the sequence and returns the same sequence to the caller.
            m_ObjectsToDispose.AddRange(mos);
            return mos;
        }
    }
}
