/*
 * Gives derived classes static shortcuts to the collector singleton and its pools, plus lookups
 * over the resource pool. Every accessor reads Collector.Instance on each call, so nothing is
 * cached here. The resource lookups all start from one lazy walk of the pool and narrow it by
 * name, by Guid, or by the type of the wrapped resource object. The by-reference forms choose
 * between name and Guid from the text itself.
 */
using System;
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using System.Threading.Tasks;

using MelneRio.Collector.Interfaces;
using MelneRio.Collector.Interfaces.Services;
using MelneRio.Collector.Settings;
using MelneRio.Collector.Internal.Configuration;

namespace MelneRio.Collector.Common
{
   public class Right
   {
      #region Internals

      /// <summary>
      /// Prefix for indented log lines; it is protected static and not readonly, so one assignment
      /// from a derived class changes it for every subclass at once.
      /// </summary>
      protected static String LogIndent_ = "\t";

      #endregion
      #region Internal interface

         protected static Collector GetCollectorInstance
         {
            get { return Collector.Instance; }
         }

         protected static ICollector GetCollector
         {
            get { return GetCollectorInstance; }
         }

         /// <summary>
         /// Collector.Instance serves as both ICollector and ICollectorSettings, so this and
         /// GetCollector return the same object under different interfaces.
         /// </summary>
         protected static ICollectorSettings GetCollectorSettings
         {
            get { return GetCollectorInstance; }
         }

         protected static IHostPool GetHostPool
         {
            get { return GetCollector.HostPool; }
         }

         protected static IUserPool GetUserPool
         {
            get { return GetCollector.UserPool; }
         }

         protected static IClassPool GetClassPool
         {
            get { return GetCollector.ClassPool; }
         }

         protected static IResourcePool GetResourcePool
         {
            get { return GetCollector.ResourcePool; }
         }

         protected static ITaskPool GetTaskPool
         {
            get { return GetCollector.TaskPool; }
         }

         protected static IConcurrencyGroupPool GetConcurrencyGroupPool
         {
            get { return GetCollector.ConcurrencyGroupPool; }
         }

         /// <summary>
         /// Internal rather than protected, so any code in the assembly can reach storage;
         /// StorageManager below is the property form of the same call.
         /// </summary>
         internal static Storage.Manager GetStorageManager()
         {
            return Collector.Instance.StorageManager;
         }

         /// <summary>
         /// The collector's Apus runtime (its catalog deploys the hosts) and its storage manager, by the names the
         /// pools use.
         /// </summary>
         protected static Foundation.Apus.Local.Collector ApusCollector
         {
            get { return GetCollectorInstance.ApusCollector; }
         }

         internal static Storage.Manager StorageManager
         {
            get { return GetStorageManager(); }
         }

         //=====================================================================================
         protected static TaskScheduler GetScheduler(String name)
         {
            // The name plays no part in the result: every name yields TaskScheduler.Default.
            return TaskScheduler.Default;
         }

         //=====================================================================================
         protected static IEnumerable<IResource> GetResources()
         {
            // Deferred through yield, so the pool is walked afresh each time a caller enumerates
            // the result, not when this method is called.
            foreach (IResource resource in GetResourcePool)
               yield return resource;
         }

         //=====================================================================================
         protected static IEnumerable<IResource> GetResources(String name)
         {
            // Names match with the culture-invariant, case-sensitive comparer, so "Disk" and
            // "disk" select different resources.
            return GetResources().Where((resource) =>
               StringComparer.InvariantCulture.Equals(resource.Name, name));
         }

         //=====================================================================================
         protected static IEnumerable<IResource> GetResources(Guid uid)
         {
            return GetResources().Where((resource) => resource.Uid == uid);
         }

         //=====================================================================================
         protected static IEnumerable<IResource> GetResourcesByReference(String reference)
         {
            Guid uid;
            // Text that parses as a Guid is matched only against Uid and never as a name:
            // "6b29fc40-ca47-1067-b31d-00dd010662da" selects by Uid, while "Printers" selects by
            // name.
            return Guid.TryParse(reference, out uid) ?
               GetResources(uid) : GetResources(reference);
         }

         //=====================================================================================
         protected static IEnumerable<T> GetResources<T>()
         {
            // Filters on the wrapped Resource object, not on the IResource wrapper; an entry whose
            // Resource is null fails the is test and is dropped, so Cast<T> never meets it.
            return GetResources()
               .Where((resource) => resource.Resource is T)
               .Select((resource) => resource.Resource).Cast<T>();
         }

         //=====================================================================================
         protected static IEnumerable<T> GetResources<T>(String name)
         {
            return GetResources()
               .Where((resource) => resource.Resource is T &&
                  StringComparer.InvariantCulture.Equals(resource.Name, name))
               .Select((resource) => resource.Resource).Cast<T>();
         }

         //=====================================================================================
         protected static IEnumerable<T> GetResources<T>(Guid uid)
         {
            return GetResources()
               .Where((resource) => resource.Resource is T && resource.Uid == uid)
               .Select((resource) => resource.Resource).Cast<T>();
         }

         //=====================================================================================
         protected static IEnumerable<T> GetResourcesByReference<T>(String reference)
         {
            Guid uid;
            // Same Guid-first choice as the non-generic form, applied after the type filter.
            return Guid.TryParse(reference, out uid) ?
               GetResources<T>(uid) : GetResources<T>(reference);
         }

      #endregion
   }
}
