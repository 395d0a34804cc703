/*
 * Maps a mapping-role string to a predicate that decides whether an event's tag value identifies a
 * given entity. The static constructor fills the table once, and FindBinder looks a role up in it.
 * The returned delegate takes an entity and a tag value and returns true only when the entity is
 * of the expected kind and its identifying property matches the value, ignoring letter case.
 */
using MelneRio.DataProvider.HyperV.Entities;
using MelneRio.DataProvider.HyperV.Utility;

namespace MelneRio.DataProvider.HyperV.Events
{
   internal static class EvtBindingCallbacks
   {
      /// <summary>
      /// Keys under which the binders are registered; FindBinder matches them exactly, so role
      /// lookups are case-sensitive.
      /// </summary>
      private class MappingRoles
      {
         public static string VmGuid                = "VM_GUID";
         public static string VmClusterResName      = "VM_CLUSTER_RESOURCE_NAME";
         public static string HostClusterNodeName   = "HOST_NAME";
         public static string CsvDiskName           = "CSV_NAME";
      }

      /// <summary>
      /// The second argument is the tag's value to compare against the entity, as every binder
      /// below uses it.
      /// </summary>
      public delegate bool EventBinder(Api.IMoRef i_Entity, string i_TagName);

      private static Dictionary<string, EventBinder> m_BindingCallbacks;


      #region Init

      static EvtBindingCallbacks()
      {
         m_BindingCallbacks = new Dictionary<string, EventBinder>();

         initBindingCallbacks();
      }

      #endregion


      #region Interface implementation

      public static EventBinder FindBinder(string i_MappingRole)
      {
         EventBinder result = null;

         // TryGetValue leaves result null for an unregistered role, so callers get null rather
         // than an exception; a null role throws.
         m_BindingCallbacks.TryGetValue(i_MappingRole, out result);

         return result;
      }

      #endregion

      #region Binding callbacks

      private static bool bindByVmGuid(Api.IMoRef i_Entity, string i_TagValue)
      {
         var vm = i_Entity as HvVirtualMachine;

         // Both sides are upper-cased, so "ab-12" matches "AB-12"; any entity that is not a VM
         // yields false.
         return vm != null && i_TagValue.ToUpper() == vm.Guid.ToUpper();
      }

      private static bool bindByVmClusterResName(Api.IMoRef i_Entity, string i_TagValue)
      {
         var vm = i_Entity as HvVirtualMachine;

         return vm != null && i_TagValue.ToLower() == vm.ClusterResName.ToLower();
      }

      private static bool bindByHostClusterNodeName(Api.IMoRef i_Entity, string i_TagValue)
      {
         var host = i_Entity as HvHost;

         // string.Compare with ignoreCase true returns 0 when the names match apart from letter
         // case.
         return host != null && string.Compare(host.ClusterNodeName, i_TagValue, true) == 0;
      }

      private static bool bindByCsvDiskName(Api.IMoRef i_Entity, string i_TagValue)
      {
         var csv = i_Entity as HvCsvDisk;

         return csv != null && string.Compare(csv.ShortName, i_TagValue, true) == 0;
      }

      #endregion


      #region Binding helper methods

      private static void initBindingCallbacks()
      {
         // Add throws on a duplicate key, so each role can be registered only once.
         m_BindingCallbacks.Add(MappingRoles.VmGuid, bindByVmGuid);
         m_BindingCallbacks.Add(MappingRoles.VmClusterResName, bindByVmClusterResName);
         m_BindingCallbacks.Add(MappingRoles.HostClusterNodeName, bindByHostClusterNodeName);
         m_BindingCallbacks.Add(MappingRoles.CsvDiskName, bindByCsvDiskName);
      }

      #endregion
   }
}
