/*
 * Resolves, once per ObjectConverter.NameSpaces value, the assembly that holds that API's
 * generated types and keeps it in a static map, so ObjectConverter.ToCurrent can reach target
 * types without repeating the search. GetAndCacheAssembly is the entry point and calls
 * GetAssemblyByNameSpace only on a cache miss.
 */
using System.Collections.Generic;
using System.Reflection;
using Evteto.Calderex.Vim;
using Cyleno.Visoap;
using Utilities;

namespace Cyleno.Visoap
{
   public static class CAssemblyCache
   {
      // [ObjectConverter.NameSpaces, Assembly]
      private static Dictionary<ObjectConverter.NameSpaces, Assembly> _assemblies = new Dictionary<ObjectConverter.NameSpaces, Assembly>();
      private static object SyncObj = new object();

      public static Assembly GetAndCacheAssembly(ObjectConverter.NameSpaces nameSpace)
      {
         Assembly assembly;
         // The lookup and the add share one lock, so two threads missing at once cannot both call
         // Add and throw on the duplicate key.
         lock (SyncObj)
         {
            if (_assemblies.TryGetValue(nameSpace, out assembly) == false)
            {
               BaseLog.WriteInfo("[GetAndCacheAssembly] Trying to get assembly for namespace {0}", nameSpace.ToString());
               assembly = GetAssemblyByNameSpace(nameSpace);
               _assemblies.Add(nameSpace, assembly);
               BaseLog.WriteInfo("[GetAndCacheAssembly] Assembly {1} for namespace {0} added to cache", nameSpace.ToString(), assembly.FullName);
            }
         }
         return assembly;
      }

      private static Assembly GetAssemblyByNameSpace(ObjectConverter.NameSpaces nameSpace)
      {
         object o = new object();
         switch (nameSpace)
         {
            // Only VimApi has a case, and it takes the assembly that defines AboutInfo.
            case ObjectConverter.NameSpaces.VimApi:
               {
                  o = new AboutInfo();
                  break;
               }
         };

         return o.GetType().Assembly;
      }
   }
}
