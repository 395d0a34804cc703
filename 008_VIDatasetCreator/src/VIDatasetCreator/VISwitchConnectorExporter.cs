/*
 * Builds the context's map of switch connectors for one host, from keys of the form host reference
 * value, a dot and a network name, to a network key. The switch-based pass reads the host's
 * vswitch and network config and runs first. A second pass reads the host's network reference
 * list. Because AddPortGroupConnector keeps the first value stored for a key, entries from the
 * switch pass win over the host pass for the same network name. Failures per host, switch or
 * network are logged and skipped, except SQL errors, thread aborts and cancellation, which are
 * rethrown.
 */
using System;
using System.Collections.Generic;
using Evteto.Calderex.Vim;
using Cyleno.Visoap;
using Cyleno.Helpers;
using DataSets;
using DBReporter.DTO;
using Cyleno.KeyGenerate;
using Utilities;

namespace VIDatasetCreator
{
   internal class VISwitchConnectorExporter
   {
      #region private members

      VIContext _context;

     
      #endregion

      #region constructor

      public VISwitchConnectorExporter(VIContext context)
      {
         _context = context;
      }

      #endregion

      #region properties

      private VIInfo Info
      {
         get
         {
            return _context.Info;
         }
      }


      #endregion

      #region public methods

      /// <summary>
      /// A null host or property set only logs a warning. Each pass stops at the first matching
      /// property that exports without throwing. After a non-fatal failure it keeps scanning for
      /// another property with the same name.
      /// </summary>
      public void ExportSwitchConnectorsFromHost(ObjectContent host)
      {
         if (host == null || host.propSet == null)
         {
            BaseLog.WriteWarn("VISwitchConnectorExporter.ExportSwitchConnectorsFromHost: host is null or host.propSet is null");
            return;
         }

         //from NetworkSystem properties
         foreach (DynamicProperty property in host.propSet)
         {
            // The name match ignores case.
            if ((property != null) && (String.Compare(property.name, "config.network.vswitch", true) == 0))
            {
               try
               {
                  AddNetworksFromSwitch(host, property);
               }
               catch (Exception ex)
               {
                  BaseLog.WriteError("VISwitchConnectorExporter.ExportSwitchConnectorsFromHost: cannot export network from switch");
                  BaseLog.WriteError(ex);

                  if ((ex is Microsoft.Data.SqlClient.SqlException) ||
                      (ex is System.Threading.ThreadAbortException) ||
                      (ex is OperationCanceledException))
                  {
                     throw;
                  }

                  continue;
               }

               break;
            }
         }

         //from host properties
         foreach (DynamicProperty property in host.propSet)
         {
            // Runs after the switch pass, so it only fills in networks whose key was not already
            // added from a switch.
            if ((property != null) && (String.Compare(property.name, "network", true) == 0))
            {
               try
               {
                  AddNetworks(host, property);
               }
               catch (Exception ex)
               {
                  BaseLog.WriteError("VISwitchConnectorExporter.ExportSwitchConnectorsFromHost: cannot export network from host");
                  BaseLog.WriteError(ex);

                  if ((ex is Microsoft.Data.SqlClient.SqlException) ||
                      (ex is System.Threading.ThreadAbortException) ||
                      (ex is OperationCanceledException))
                  {
                     throw;
                  }

                  continue;
               }

               break;
            }
         }
      }


      #endregion

      #region private methods

      /// <summary>
      /// Records one connector for each named, non-opaque network reference in the host's network
      /// list. A null property, value, host or host reference returns without writing.
      /// </summary>
      private void AddNetworks(ObjectContent host, DynamicProperty p)
      {
         if (p == null)
         {
           return;
         }

         if (p.val == null)
         {
            return;
         }

         if (host == null)
           return;

         if (host.obj == null)
           return;

         // Assumes the value is an array of references. Any other type throws to the caller's
         // catch.
         ManagedObjectReference[] networks = (ManagedObjectReference[])p.val;

         foreach (ManagedObjectReference network in networks)
         {
            try
            {
               // Opaque networks are skipped entirely and get no connector.
               if (VITypeHelper.IsOpaqueNetwork(network))
               {
                  continue;
               }
               // Only the name is fetched. If no property comes back, the network is skipped.
               DynamicProperty[] netProperties = _context.GetObjectProperties(network, "name");
               if (netProperties != null && netProperties.Length > 0)
               {
                  string networkName = netProperties[0].val.ToString();
                  string networkKeyRef = network.Value;
                  
                  // Plain networks are stored by their raw reference value, while distributed port
                  // groups use the generated reference key instead. This type compare is
                  // case-sensitive.
                  if (String.Compare(network.type, "DistributedVirtualPortgroup") == 0)
                  {
                     networkKeyRef = _context.ObjectKeyGenerator.GenerateMoRefKey(network);
                  }
                  
                  // For example, host reference "host-10" and network "VM Network" give
                  // "host-10.VM Network".
                  string networkKey = host.obj.Value + "." + networkName;
                  AddPortGroupConnector(networkKey, networkKeyRef);

               }
               
            }
            catch(Exception ex)
            {
               BaseLog.WriteError(ex);

               if ((ex is Microsoft.Data.SqlClient.SqlException) ||
                   (ex is System.Threading.ThreadAbortException) ||
                   (ex is OperationCanceledException))
               {
                  throw;
               }
            }
         }
      }

      /// <summary>
      /// Maps each port group key named on a virtual switch to the matching port group in the
      /// host's network config, and stores a connector for each match. Nothing is added if the host
      /// has no config.network property or that property has no port groups.
      /// </summary>
      private void AddNetworksFromSwitch(ObjectContent host, DynamicProperty p)
      {
         if (p == null)
           return;

         if (p.val == null)
         {
            return;
         }

         if (host == null)
           return;

         if (host.obj == null)
           return;
      
         HostNetworkInfo netInfo = null;
         RetrieveNetworkInfo(host, out netInfo);

         if (netInfo != null && netInfo.portgroup != null)
         {
            // Copied into a List so Find can look port groups up by key.
            List<HostPortGroup> hostNetInfoPortGroup = new List<HostPortGroup>(netInfo.portgroup);

            HostVirtualSwitch[] switches = (HostVirtualSwitch[])p.val;

            foreach (HostVirtualSwitch sw in switches)
            {
               // The try wraps a whole switch, so an exception on one port group skips the rest of
               // that switch's port groups but not other switches.
               try
               {
                  if (sw.portgroup != null)
                  {
                     foreach (string pgKey in sw.portgroup)
                     {
                        HostPortGroup pg = hostNetInfoPortGroup.Find(delegate(HostPortGroup pgItem)
                        {
                           return pgItem.key == pgKey; ;
                        });

                        // Port group keys with no match in the network config are ignored.
                        if (pg != null)
                        {
                           string networkKey = _context.ObjectKeyGenerator.GenerateNetworkKey(pg, host.obj);                           
                           // The key uses the same host-dot-name form as AddNetworks, so the two
                           // passes collide on the same network name and the first entry is kept.
                           AddPortGroupConnector(host.obj.Value + "." + pg.spec.name, networkKey);                           
                        }
                     }
                  }
               }
               catch (Exception ex)
               {
                  BaseLog.WriteError(ex);

                  if ((ex is Microsoft.Data.SqlClient.SqlException) ||
                      (ex is System.Threading.ThreadAbortException) ||
                      (ex is OperationCanceledException))
                  {
                     throw;
                  }
               }
            }
         }
      }

      /// <summary>
      /// Scans the whole property set with an exact, case-sensitive name match, so the last
      /// config.network property found wins. The result stays null when there is none.
      /// </summary>
      private void RetrieveNetworkInfo(ObjectContent host, out HostNetworkInfo hostNetworkInfo)
      {
         hostNetworkInfo = null;
         foreach (DynamicProperty p in host.propSet)
         {
            if (p != null)
            {
               if (p.name == "config.network")
               {
                  hostNetworkInfo = (HostNetworkInfo)p.val;
               }
            }
         }
      }

      /// <summary>
      /// The first value stored for a key is kept, and later duplicates are silently ignored.
      /// </summary>
      private void AddPortGroupConnector(string key, string value)
      {
         if (!_context.mSwitchConnectors.ContainsKey(key))
         {
            _context.mSwitchConnectors.Add(key, value);
         }
      }


      #endregion
   }
}
