/*
 * Classifies a V2 Hyper-V virtual switch by the kinds of connections its ports have.
 * DetermineSwitchType reads the first allocation setting data of every switch port through the WMI
 * cache. DeterminePortType labels each one from the class named in its HostResource or Parent
 * path. The external and internal labels are then combined into one SwitchConnectionType.
 */
using System;
using System.Linq;
using System.Management;
using Cyleno.Retriever.WMI;

namespace Cyleno.Retriever.HyperV.WMI.Inventory.Network
{
    public class NetworkTypeDeterminerV2
    {
        /// <summary>
        /// HostResource is checked first: a path to Msvm_ComputerSystem means Internal, and a path
        /// to Msvm_ExternalEthernetPort means External. Parent is checked only when neither
        /// applies; a synthetic or emulated port setting there means VirtualMachine. Anything else,
        /// including empty values, is Nothing. Class names compare case-insensitively.
        /// </summary>
        static private PortConnectionType DeterminePortType(ManagementObject portSettings)
        {
            // Check Msvm_EthernetPortAllocationSettingData.HostResource
            string[] hostResources = (string[])portSettings["HostResource"];
            if (hostResources != null && hostResources.Length > 0)
            {
                ManagementPath mp = new ManagementPath(hostResources[0]);
                if (string.Equals(mp.ClassName, "Msvm_ComputerSystem", StringComparison.OrdinalIgnoreCase))
                {
                    return PortConnectionType.Internal;
                }
                else if (string.Equals(mp.ClassName, "Msvm_ExternalEthernetPort",
                                       StringComparison.OrdinalIgnoreCase))
                {
                    return PortConnectionType.External;
                }
            }

            // Check Msvm_EthernetPortAllocationSettingData.Parent
            string parent = (string)portSettings["Parent"];
            if (!string.IsNullOrEmpty(parent))
            {
                ManagementPath mp = new ManagementPath(parent);
                if (string.Equals(mp.ClassName, "Msvm_SyntheticEthernetPortSettingData", StringComparison.OrdinalIgnoreCase) || string.Equals(mp.ClassName, "Msvm_EmulatedEthernetPortSettingData", StringComparison.OrdinalIgnoreCase))
                {
                    return PortConnectionType.VirtualMachine;
                }
            }
            return PortConnectionType.Nothing;
        }

        /// <summary>
        /// Determines switch type by its connections.
        /// </summary>
        /// <param name="moSwitch">Instance of Msvm_VirtualEthernetSwitch</param>
        /// <param name="invoker">WMI invoker to use.</param>
        /// <param name="cache">WMI cache to use.</param>
        /// <returns>String representation of SwitchConnectionType enumeration.</returns>
        static public string DetermineSwitchTypeStr(ManagementObject moSwitch, WMIInvoker invoker, WmiCache cache)
        {
            return DetermineSwitchType(moSwitch, invoker, cache).ToString();
        }

        /// <summary>
        /// Determines switch type by its connections.
        /// </summary>
        /// <param name="moSwitch">Instance of Msvm_VirtualEthernetSwitch</param>
        /// <param name="invoker">WMI invoker to use.</param>
        /// <param name="cache">WMI cache to use.</param>
        /// <returns>Determined SwitchConnectionType.</returns>
        static internal SwitchConnectionType DetermineSwitchType(ManagementObject moSwitch, WMIInvoker invoker, WmiCache cache)
        {
            if (moSwitch == null) throw new ArgumentNullException("moSwitch");

            // Private is the result when no port is external or internal.
            SwitchConnectionType res = SwitchConnectionType.Private;

            bool isExternal = false, isInternal = false;

            foreach (var moSwitchPort in cache.CacheGetRelated(invoker, moSwitch, WmiCache.LookupType.Antecedent, "Msvm_EthernetSwitchPort", "Msvm_SystemDevice"))
            {
                // Only the first allocation setting data of each port is classified.
                var moPortSettings = cache.CacheGetRelated(invoker, moSwitchPort, WmiCache.LookupType.Antecedent, "Msvm_EthernetPortAllocationSettingData", "Msvm_ElementSettingData").FirstOrDefault();

                // VirtualMachine and Nothing ports leave both flags unchanged.
                switch (DeterminePortType(moPortSettings))
                {
                    case PortConnectionType.External:
                        isExternal = true;
                        break;
                    case PortConnectionType.Internal:
                        isInternal = true;
                        break;
                }
            }

            // Both kinds give External, internal only gives Internal, and external only gives
            // ExternalOnly. For example, one port bound to Msvm_ExternalEthernetPort and one to
            // Msvm_ComputerSystem yields External.
            if (isExternal && isInternal)
                res = SwitchConnectionType.External;
            else if (isInternal)
                res = SwitchConnectionType.Internal;
            else if (isExternal)
                res = SwitchConnectionType.ExternalOnly;

            return res;
        }
    }
}
