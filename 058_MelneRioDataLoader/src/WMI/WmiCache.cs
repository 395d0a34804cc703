/*
 * Caches WMI results per server and namespace so that repeated requests for a class reuse one
 * physical query, and precomputes links between cached objects from association classes.
 * CacheGetInstances loads a class once, either by full enumeration or by the query registered for
 * that connection and class. It indexes each object by absolute path in m_ObjectLookup.
 * cacheGetRelatedImpl loads both end classes, scans the association class once and records each
 * link on both ends' MoInfo; later related-object calls read those links instead of querying.
 * m_Lock guards the cache, lookup and scan markers, while the custom query map has its own lock.
 */
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Management;
using MelneRio.DataProvider.Api;

namespace MelneRio.DataLoader.WMI
{
   /// <summary>
   /// Cache for WMI objects, injects to the objet prepopulated list of relations objects so they are not quiered from the server,
   /// </summary>
   public class WmiCache
   {
      // Cached logical queries
      private int m_LogicalQueryCount = 0;

      // Cached physical queries (force WMI invocation)
      private int m_PhysicalQueryCount = 0;

      // {Server, [Namespace, [WMI Class Path, [WMI Objects]]]}
      private Dictionary<string, Dictionary<string, Dictionary<string, KeyValuePair<string, IEnumerable<ManagementObject>>>>> m_Cache =
          new Dictionary<string, Dictionary<string, Dictionary<string, KeyValuePair<string, IEnumerable<ManagementObject>>>>>(StringComparer.OrdinalIgnoreCase);

      // Quick object lookup table. {path, mo}
      private Dictionary<string, MoInfo> m_ObjectLookup =
          new Dictionary<string, MoInfo>(StringComparer.OrdinalIgnoreCase);

      // Protect the cache
      private object m_Lock = new object();

      /// <summary>
      /// Keyed by (FullPathPrefix, class name), so the same class on another server or namespace
      /// can have its own query; guarded by a lock on this dictionary, not m_Lock.
      /// </summary>
      private Dictionary<KeyValuePair<string, string>, string> m_CustomSelectQueries = new Dictionary<KeyValuePair<string, string>, string>();

      // Keep track of queried instances of n class for n relation name
      private HashSet<string> m_QueriedRelationClasses = new HashSet<string>(); // [ServerName\Namespace\Relation.Class]

      /// <summary>
      /// A null logger becomes SilentLogger.Instance, so Log is non-null unless the setter later
      /// assigns null.
      /// </summary>
      public WmiCache (IBaseLogger i_Log)
      {
         Log = i_Log ?? SilentLogger.Instance;
      }

      /// <summary>
      /// Loads query for a given class. Runs query when CacheGetInstances is called. Throws an exception, if query for a given class was already registered
      /// </summary>
      public void AddCustomSelectQuery(WMIInvoker i_Invoker, string i_ClassName, string i_Query)
      {
         // Must run before the first CacheGetInstances for the class. A class already cached
         // without a query has a null key, and the next CacheGetInstances throws once a query is
         // registered.
         lock (m_CustomSelectQueries)
         {
            // Any second registration throws, even with identical text; EnsureCustomSelectQuery is
            // the tolerant form.
            if (m_CustomSelectQueries.ContainsKey(new KeyValuePair<string, string>(i_Invoker.FullPathPrefix, i_ClassName)))
               throw new NotSupportedException("WMICache.AddCustomSelectQuery: Need to add support for different queries for the same class");
            m_CustomSelectQueries[new KeyValuePair<string, string>(i_Invoker.FullPathPrefix, i_ClassName)] = i_Query;
         }
      }

      public void EnsureCustomSelectQuery(WMIInvoker i_Invoker, string i_ClassName, string i_Query)
      {
         lock (m_CustomSelectQueries)
         {
            string line;
            if (m_CustomSelectQueries.TryGetValue(new KeyValuePair<string, string>(i_Invoker.FullPathPrefix, i_ClassName), out line))
            {
               // Identical text returns quietly; different text for the same connection and class
               // throws.
               if (i_Query != line)
                  throw new NotSupportedException("WMICache.EnsureCustomSelectQuery: Need to add support for different queries for the same class");
               return;
            }
            // Runs while this lock is held; Monitor locks are reentrant, so AddCustomSelectQuery
            // takes it again without blocking.
            AddCustomSelectQuery(i_Invoker, i_ClassName, i_Query);
         }
      }

      /// <summary>
      /// Clears resources. After calling the cache becomes unusable!
      /// </summary>
      public void Clear()
      {
         // dispose all management objects (already should be disposed)
         m_ObjectLookup.Clear();
         m_ObjectLookup = null;
         // Every object in every cached list is disposed. With both fields null afterwards, any
         // further call on this instance fails.
         foreach (var serv in m_Cache.Values)
         {
            foreach (var classes in serv.Values)
            {
               foreach (var col in classes.Values)
               {
                  foreach (var mo in col.Value)
                     mo.Dispose();
               }
            }
         }

         m_Cache.Clear();
         m_Cache = null;
      }

      public IBaseLogger Log { get; set; }

      #region findRelated

      /// <summary>
      /// CacheGetRelated still builds the full list before the first element is taken; null means
      /// nothing is related.
      /// </summary>
      public ManagementObject CacheFindFirstRelated(WMIInvoker i_Invoker, ManagementObject i_Object, string i_ClassName, string i_RelationName)
      {
         // a bit suboptimal implementation, but quite easy to understand and support

         foreach (ManagementObject mo in CacheGetRelated(i_Invoker, i_Object, i_ClassName, i_RelationName))
         {
            return mo;
         }

         return null;
      }

      /// <summary>
      /// The lists for the relation names are appended in array order, so the result comes from the
      /// first name that yields any object.
      /// </summary>
      public ManagementObject CacheFindFirstRelated(WMIInvoker i_Invoker, ManagementObject i_Object, string i_ClassName, string[] i_RelationNames)
      {
         // a bit suboptimal implementation, but quite easy to understand and support

         foreach (ManagementObject mo in CacheGetRelated(i_Invoker, i_Object, i_ClassName, i_RelationNames))
         {
            return mo;
         }

         return null;
      }

      #endregion

      public IEnumerable<ManagementObject> CacheGetInstances(WMIInvoker i_Invoker, string i_ClassName)
      {
         // Counts every request, including those from CacheGetRelated; m_PhysicalQueryCount counts
         // only the ones that reach the server.
         m_LogicalQueryCount++;

         string customSelectQuery;
         lock (m_CustomSelectQueries)
         {
            m_CustomSelectQueries.TryGetValue(new KeyValuePair<string, string>(i_Invoker.FullPathPrefix, i_ClassName), out customSelectQuery);
         }

         Dictionary<string, KeyValuePair<string, IEnumerable<ManagementObject>>> connCache;
         KeyValuePair<string, IEnumerable<ManagementObject>> line;
         lock (m_Lock)
         {
            connCache = getObjectCache(i_Invoker);
            // Each cached list remembers the query that produced it, and a hit is served only when
            // the currently registered query (or its absence) matches.
            if (connCache.TryGetValue(i_ClassName, out line))
            {
               if (line.Key != customSelectQuery)
                  throw new NotSupportedException("WMICache.CacheGetInstances: Need to add support for different queries for the same class");
               return line.Value;
            }
         }

         // The physical query runs outside m_Lock, so two threads missing on the same class can
         // both query it; the later one overwrites the cache and lookup entries.
         using (new TimerLog($"WMICache for {i_Invoker.ServerName}: Loading instances: {i_ClassName}, custom query: '{customSelectQuery ?? "null"}'", Log))
         {
            m_PhysicalQueryCount++;

            // Load the entire collection i.e. hosts/vms/etc
            List<ManagementObject> objList = new List<ManagementObject>();

            // Without a registered query the whole class is enumerated; an empty string counts as
            // no query. Both paths enumerate forward-only, so the objects are copied into a list
            // before the collection is disposed.
            using (var moc = (string.IsNullOrEmpty(customSelectQuery) ? i_Invoker.GetInstancesNoRewindable(i_ClassName) : i_Invoker.InvokeNoRewindable(customSelectQuery)))
            {
               if (moc != null)
               {
                  foreach (ManagementObject mo in moc)
                  {
                     objList.Add(mo);
                  }
               }
            }

            // The key records the producing query, null for a full enumeration, for the check on
            // later hits; the list is exposed read-only.
            line = new KeyValuePair<string, IEnumerable<ManagementObject>>(customSelectQuery, objList.AsReadOnly());

            Log.Info($"WMICache for {i_Invoker.ServerName}: {objList.Count} instances of {i_ClassName} was loaded");

            lock (m_Lock)
            {
               foreach (ManagementObject mo in line.Value)
               {
                  // Keys are absolute paths such as "\\srv1\root\cimv2:Cls.Id=1". Objects whose
                  // __PATH is null get an empty key, are skipped, and so cannot be matched by
                  // relation scans.
                  var path = getLookupKey(mo);
                  if (path.Length > 0)
                     m_ObjectLookup[path] = new MoInfo(mo);
               }

               connCache[i_ClassName] = line;
            }
         }

         return line.Value;
      }

      /// <summary>
      /// Each relation name's results are appended in turn, so an object related through two names
      /// appears twice; no names gives an empty list.
      /// </summary>
      public IEnumerable<ManagementObject> CacheGetRelated(WMIInvoker i_Invoker, ManagementObject i_Object, string i_ClassName, params string[] i_RelationNames)
      {
         m_LogicalQueryCount++;
         var retVal = new List<ManagementObject>();
         foreach (var relation in i_RelationNames)
         {
            cacheGetRelatedImpl(ref retVal, i_Invoker, i_Object, i_ClassName, relation);
         }
         return retVal;
      }

      #region utils

      public static IEnumerable<ManagementObject> MoCollectionToList(ManagementObjectCollection i_Source)
      {
         // A null source gives an empty read-only list rather than null.
         if (i_Source == null)
            return new List<ManagementObject>().AsReadOnly();

         var retVal = new List<ManagementObject>(i_Source.Count);

         foreach (ManagementObject mo in i_Source)
            retVal.Add(mo);

         return retVal.AsReadOnly();
      }

      /// <summary>
      /// For each association of i_Object, the association's class name is added when a non-null
      /// reference points to i_RelatedClassName, or to anything if the filter is null or empty. The
      /// set drops repeats, and the order of the returned list is not defined.
      /// </summary>
      public static List<string> GetRelationNames(ManagementObject i_Object, string i_RelatedClassName)
      {
         var relNames = new HashSet<string>();

         foreach (ManagementObject mo in i_Object.GetRelationships())
         {
            foreach (PropertyData prop in mo.Properties)
            {
               if (prop.Type != CimType.Reference || prop.Value == null)
                  continue;

               var path = new ManagementPath(prop.Value.ToString());
               if (string.IsNullOrEmpty(i_RelatedClassName) || path.ClassName == i_RelatedClassName)
                  relNames.Add(mo["__CLASS"].ToString());
            }
         }

         return new List<string>(relNames);
      }
      #endregion

      #region privImpl

      /// <summary>
      /// A null __PATH yields an empty key; otherwise the path is returned unchanged if absolute or
      /// qualified from the object's own server and namespace.
      /// </summary>
      private string getLookupKey(ManagementObject i_Obj)
      {
         var val = i_Obj.GetPropertyValue("__PATH");
         if (val == null)
            return string.Empty;
         return getLookupKey(i_Obj, val.ToString());
      }

      /// <summary>
      /// Relative paths get the invoker's prefix; a path starting with two backslashes is taken as
      /// absolute.
      /// </summary>
      private string getLookupKey(WMIInvoker i_Invoker, string i_Path)
      {
         if (string.IsNullOrEmpty(i_Path))
            return string.Empty;

         if (i_Path.StartsWith("\\\\"))
            return i_Path;

         return i_Invoker.FullPathPrefix + i_Path;
      }

      /// <summary>
      /// Relative values are qualified with the __SERVER and __NAMESPACE of the object that holds
      /// them: "Cls.Id=1" read on srv1 in root\cimv2 becomes "\\srv1\root\cimv2:Cls.Id=1". That
      /// matches FullPathPrefix plus a path, so keys from either source compare equal, ignoring
      /// case.
      /// </summary>
      private string getLookupKey(ManagementObject i_Relation, string i_RelPathProp)
      {
         if (string.IsNullOrEmpty(i_RelPathProp))
            return string.Empty;

         if (i_RelPathProp.StartsWith("\\\\"))
            return i_RelPathProp;

         string server = i_Relation.GetPropertyValue("__SERVER").ToString();
         string ns = i_Relation.GetPropertyValue("__NAMESPACE").ToString();
         return $@"\\{server}\{ns}:{i_RelPathProp}";
      }

      /// <summary>
      /// Appends to o_Result the i_ClassName objects linked to i_Object through the association
      /// class i_RelationName. The first call for a given connection, relation and class scans
      /// every association instance, stores the links, then recurses once to read them back; later
      /// calls only read.
      /// </summary>
      private void cacheGetRelatedImpl(ref List<ManagementObject> o_Result, WMIInvoker i_Invoker, ManagementObject i_Object, string i_ClassName, string i_RelationName)
      {
         var className = i_Object.GetPropertyValue("__CLASS").ToString();

         //preload all instances to speed up...

         CacheGetInstances(i_Invoker, className);
         var objects = CacheGetInstances(i_Invoker, i_ClassName);

         lock (m_Lock)
         {
            // Concatenated without separators, e.g. "\\srv1\root\cimv2:" + "AssocCls" +
            // "TargetCls".
            string key = i_Invoker.FullPathPrefix + i_RelationName + i_ClassName;

            if (m_QueriedRelationClasses.Contains(key))
            {
               // This case will happen under two circumstances:
               // i_Object was found through this relation
               // the relation found nothing for all the i_Object instances

               var objPath = getLookupKey(i_Object);

               MoInfo mainObjectInfo;
               // i_Object must match the path of a cached instance; otherwise there is no MoInfo
               // to read links from and an exception is thrown.
               if (!m_ObjectLookup.TryGetValue(objPath, out mainObjectInfo))
                  throw new System.Exception("Failed to get related objects. Object '" + objPath + "' was not found.");

               List<MoInfo.Relation> rels;
               // Links are stored under relation name plus target class; with no entry this object
               // contributes nothing.
               if (mainObjectInfo.TryGetRelation((i_RelationName + i_ClassName), out rels))
               {
                  foreach (var rel in rels)
                  {
                     o_Result.Add(rel.RelatedObject);
                  }
               }
               return;
            }

            // first query for all the relation objects
            try
            {
               // The key is marked before the scan so the recursive call at the end takes the read
               // path; the catch and the '@' branch unmark it so a later call rescans.
               m_QueriedRelationClasses.Add(key);

               // CacheGetInstances re-enters m_Lock, which this thread already holds, so the
               // association class is queried while other threads wait on the cache.
               foreach (ManagementObject relation in CacheGetInstances(i_Invoker, i_RelationName))
               {
                  string relationType1 = null, relationType2 = null;
                  ManagementObject relObject = null;

                  string relObjPath1 = string.Empty;
                  string relObjPath2 = string.Empty;

                  foreach (PropertyData prop in relation.Properties)
                  {
                     if (prop.Type != CimType.Reference || prop.Value == null)
                        continue;

                     // Related Object
                     MoInfo relInfo = null;

                     var relPath = prop.Value.ToString();
                     // A reference containing '@' cannot be matched by path, so every instance of
                     // the target class is returned; the key is unmarked.
                     if (relPath.Contains('@'))
                     {
                        // bad value, avoid problem and load everything into memory...
                        m_QueriedRelationClasses.Remove(key);
                        o_Result.AddRange(objects);
                        return;
                     }

                     var relLookupKey = getLookupKey(relation, relPath);
                     // References to objects absent from the lookup are ignored, so such an
                     // association yields no link.
                     if (m_ObjectLookup.TryGetValue(relLookupKey, out relInfo))
                     {
                        var relaInfoClassName = relInfo.Object.GetPropertyValue("__CLASS").ToString();

                        // A reference to the source class is checked first; when both ends have
                        // the same class the first reference is the source and the second the target.
                        if (relaInfoClassName == className && (relationType2 == null || className != i_ClassName))
                        {
                           // relObjPath2 and relationType2 describe the source end (className);
                           // relObjPath1, relationType1 and relObject describe the target end
                           // (i_ClassName).
                           relObjPath2 = relLookupKey;
                           relationType2 = prop.Name;

                           continue;
                        }

                        if (relaInfoClassName == i_ClassName)
                        {
                           relObjPath1 = relLookupKey;
                           relObject = relInfo.Object;
                           relationType1 = prop.Name;
                        }
                     }
                  }

                  // An association is skipped unless it has both a source and a target reference.
                  if (string.IsNullOrEmpty(relationType2) || relObject == null)
                     continue;

                  // expected 1:1 relation
                  MoInfo info1;
                  MoInfo info2;

                  // The source's MoInfo gets the target under relation plus target class, and the
                  // target's MoInfo gets the source under relation plus source class. Each Type
                  // names the reference property that pointed at the owning object.
                  if (m_ObjectLookup.TryGetValue(relObjPath2, out info1) && m_ObjectLookup.TryGetValue(relObjPath1, out info2))
                  {
                     MoInfo.Relation rel;

                     rel = new MoInfo.Relation() { Type = relationType2, RelatedObject = relObject, RelationObject = relation };
                     info1.AddRelation(i_RelationName + i_ClassName, rel);

                     rel = new MoInfo.Relation() { Type = relationType1, RelatedObject = info1.Object, RelationObject = relation };
                     info2.AddRelation(i_RelationName + className, rel);
                  }
               }
            }
            catch
            {
               // Unmarking on failure keeps a partial scan from being read back as complete on the
               // next call.
               m_QueriedRelationClasses.Remove(key);
               throw;
            }

            //recursive call to get the relationship that got found and returned to us
            cacheGetRelatedImpl(ref o_Result, i_Invoker, i_Object, i_ClassName, i_RelationName);
         }
      }

      /// <summary>
      /// Keyed by ServerName and the connected Namespace, so two invokers for the same server and
      /// namespace share one class cache.
      /// </summary>
      private Dictionary<string, KeyValuePair<string, IEnumerable<ManagementObject>>> getObjectCache(WMIInvoker i_Invoker)
      {
         return getObjectCache(i_Invoker.ServerName, i_Invoker.Namespace);
      }

      /// <summary>
      /// Creates missing server and namespace levels on demand; CacheGetInstances calls it under
      /// m_Lock because these dictionaries are not thread-safe.
      /// </summary>
      private Dictionary<string, KeyValuePair<string, IEnumerable<ManagementObject>>> getObjectCache(string i_ServerName, string i_Namespace)
      {
         // get server
         Dictionary<string, Dictionary<string, KeyValuePair<string, IEnumerable<ManagementObject>>>> nsCache;
         if (!m_Cache.TryGetValue(i_ServerName, out nsCache))
         {
            nsCache = new Dictionary<string, Dictionary<string, KeyValuePair<string, IEnumerable<ManagementObject>>>>(StringComparer.OrdinalIgnoreCase);
            m_Cache[i_ServerName] = nsCache;
         }

         // get namespace
         Dictionary<string, KeyValuePair<string, IEnumerable<ManagementObject>>> connCache;
         if (!nsCache.TryGetValue(i_Namespace, out connCache))
         {
            connCache = new Dictionary<string, KeyValuePair<string, IEnumerable<ManagementObject>>>(StringComparer.OrdinalIgnoreCase);
            nsCache[i_Namespace] = connCache;
         }
         return connCache;
      }

      /// <summary>
      /// Same lookup as getObjectCache but creates no levels; reports whether a class list is
      /// stored, whatever query produced it.
      /// </summary>
      private bool isWmiClassCached(WMIInvoker i_Invoker, string i_ClassName)
      {
         Dictionary<string, Dictionary<string, KeyValuePair<string, IEnumerable<ManagementObject>>>> nsCache;
         if (!m_Cache.TryGetValue(i_Invoker.ServerName, out nsCache))
            return false;

         Dictionary<string, KeyValuePair<string, IEnumerable<ManagementObject>>> connCache;
         if (!nsCache.TryGetValue(i_Invoker.Namespace, out connCache))
            return false;

         return connCache.ContainsKey(i_ClassName);
      }

      #endregion


   }
}
