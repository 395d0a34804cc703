using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;

using VIM = Evteto.Calderex.Vim;


namespace Cyleno.Configurator.Helpers
{
    /// <summary>
    /// Provides static support functions for network configuring.
    /// 
    /// It does not use any web methods! They should not be here.
    /// </summary>
    public static class NetworkInfoHelper
    {
        #region Common

        public const string const_ASSIGNED_BY_DHCP = "Assigned by DHCP";

        /// <summary>
        /// Checks if PhysicalNic.linkSpeed values found in pnics array. 
        /// </summary>
        public static bool IsSupportedLinkInfo(VIM.PhysicalNicLinkInfo physicalNicLinkInfo,
                                               VIM.PhysicalNicLinkInfo[] physicalNicLinkInfoArr)
        {
            // A null link info is treated as supported and is not checked against the array.
            if (physicalNicLinkInfo == null)
                return true;

            // An exact match on both duplex and speedMb is needed; physicalNicLinkInfoArr must not
            // be null.
            foreach(var physicalNicLinkInfoInArr in physicalNicLinkInfoArr)
                if (physicalNicLinkInfoInArr.duplex == physicalNicLinkInfo.duplex && 
                    physicalNicLinkInfoInArr.speedMb == physicalNicLinkInfo.speedMb)
                    return true;
            
            return false;
        }

        /// <summary>
        /// Gets physical NIC from array by key
        /// </summary>
        /// <param name="key">Physical NIC key</param>
        /// <param name="pnics">Physical NICs array</param>
        /// <returns>Physical NIC with given key or null if not found.</returns>
        public static VIM.PhysicalNic GetPhysicalNicByKey(String key, IEnumerable<VIM.PhysicalNic> pnics)
        {
            if (pnics != null)
            {
                foreach (VIM.PhysicalNic pnic in pnics)
                {
                    if (pnic.key == key)
                        return pnic;
                }
            }
            return null;
        }

        /// <summary>
        /// Gets physical NIC from array by name
        /// </summary>
        /// <param name="name">Physical NIC name</param>
        /// <param name="pnics">Physical NICs array</param>
        /// <returns>Physical NIC with given name or null if not found.</returns>
        public static VIM.PhysicalNic GetPhysicalNicByName(String name, IEnumerable<VIM.PhysicalNic> pnics)
        {
            if (pnics != null)
            {
                foreach (VIM.PhysicalNic pnic in pnics)
                {
                    if (pnic.device == name)
                        return pnic;
                }
            }
            return null;
        }

        /// <summary>
        /// Creates physical NICs array from keys of physical NICs
        /// </summary>
        /// <param name="keys">Physical NIC keys</param>
        /// <param name="pnics">Physical NICs</param>
        /// <returns>Physical NICs</returns>
        public static VIM.PhysicalNic[] CreatePhysicalNicsArrayByKeys(String[] keys, IEnumerable<VIM.PhysicalNic> pnics)
        {
            // Keys that are not found are dropped silently, so the result can be shorter than keys
            // and indices no longer line up with it.
            List<VIM.PhysicalNic> range = new List<VIM.PhysicalNic>();
            if (keys != null)
            {
                foreach (String name in keys)
                {
                    VIM.PhysicalNic pnic = GetPhysicalNicByKey(name, pnics);
                    if (pnic != null)
                        range.Add(pnic);
                }
            }
            return range.ToArray();
        }

        /// <summary>
        /// Creates physical NICs array from names of physical NICs
        /// </summary>
        /// <param name="names">Physical NIC names</param>
        /// <param name="pnics">Physical NICs</param>
        /// <returns>Physical NICs</returns>
        public static VIM.PhysicalNic[] CreatePhysicalNicsArrayByNames(IEnumerable<string> names, IEnumerable<VIM.PhysicalNic> pnics)
        {
            List<VIM.PhysicalNic> range = new List<VIM.PhysicalNic>();
            if (names != null)
            {
                foreach (String name in names)
                {
                    VIM.PhysicalNic pnic = GetPhysicalNicByName(name, pnics);
                    if (pnic != null)
                        range.Add(pnic);
                }
            }
            return range.ToArray();
        }

        /// <summary>
        /// Creates physical NIC names array from keys of physical NICs
        /// </summary>
        /// <param name="keys">Physical NIC keys</param>
        /// <param name="pnics">Physical NICs</param>
        /// <returns>Physical NIC names</returns>
        public static String[] CreatePhysicalNicNamesArrayByKeys(String[] keys, VIM.PhysicalNic[] pnics)
        {
            List<String> names = new List<String>();
            foreach (VIM.PhysicalNic pnic in CreatePhysicalNicsArrayByKeys(keys, pnics))
            {
                names.Add(pnic.device);
            }
            return names.ToArray();
        }
        
        /// <summary>
        /// Applies pnic keys from keys1 elements array to pnics1 array and 
        /// gets names from pnics2 array by indexes of founded pnics
        /// </summary>
        /// <returns>string array of elements from pnics2 array</returns>
        public static String[] GetPNICNamesWithSameIdsByKeys(String[] keys1, VIM.PhysicalNic[] pnics1, VIM.PhysicalNic[] pnics2)
        {
            return GetPNICNamesWithSameIds(keys1, pnics1, pnics2, true);
        }

        /// <summary>
        /// Applies pnic names from names1 elements array to pnics1 array and 
        /// gets names from pnics2 array by indexes of founded pnics
        /// </summary>
        /// <returns>string array of elements from pnics2 array</returns>
        public static String[] GetPNICNamesWithSameIdsByNames(String[] names1, VIM.PhysicalNic[] pnics1, VIM.PhysicalNic[] pnics2)
        {
            return GetPNICNamesWithSameIds(names1, pnics1, pnics2, false);
        }

        /// <summary>
        /// Applies pnic names or keys from names or keys elements array to pnics1 array and 
        /// gets names from pnics2 array by indexes of founded pnics
        /// </summary>
        /// <param name="isKey">true if elements' array contains pnic's keys, false otherwise</param>
        /// <returns>string array of elements from pnics2 array</returns>
        public static String[] GetPNICNamesWithSameIds(String[] keysORnames, VIM.PhysicalNic[] pnics1, VIM.PhysicalNic[] pnics2, Boolean isKey)
        {
            List<String> range = new List<String>();
            if (keysORnames == null)
                return range.ToArray();

            // Each name or key must fit within pnics1, so this check rejects more names than
            // pnics1 entries. The error text states the comparison the other way round.
            if (keysORnames.Length > pnics1.Length)
                throw new ArgumentException(@"Elements array is shorter than names array, can't find corresponding elements!");

            foreach (String keyDevice in keysORnames)
            {
                // An index found in pnics1 is used to pick the NIC at the same position in pnics2,
                // which pairs NICs of two hosts by position. A missing entry gives -1, and
                // pnics2[-1] then throws IndexOutOfRangeException.
                int found = GetPNICIdByNameOrKey(pnics1, keyDevice, isKey);
                if (found + 1 > pnics2.Length)
                    throw new Exception("Id of element " + keyDevice + " exceeds length of second array!");

                range.Add(pnics2[found].device);
            }

            return range.ToArray();
        }

        /// <summary>
        /// Gets pNIC id (in host network interface cards array) by pNIC name. 
        /// pNICs array sorted by pci address are used.
        /// </summary>
        /// <param name="pnics">physical network interface cards array to search in</param>
        /// <param name="deviceName">physical network interface card name to search</param>
        /// <returns>physical network interface card id or -1 if not found</returns>
        public static int GetPNICIdBasedOnPCIAddrByName(VIM.PhysicalNic[] pnics, String deviceName)
        {
            return GetPNICIdByName(CreateSortedPnicsByPCIAddr(pnics), deviceName);
        }

        /// <summary>
        /// Gets pNIC id (in host network interface cards array) by pNIC key. 
        /// pNICs array sorted by pci address are used.
        /// </summary>
        public static int GetPNICIdBasedOnPCIAddrByKey(VIM.PhysicalNic[] pnics, String keyDevice)
        {
            return GetPNICIdByKey(CreateSortedPnicsByPCIAddr(pnics), keyDevice);
        }

        /// <summary>
        /// Gets pNIC id (in host network interface cards array) by device name.
        /// </summary>
        /// <param name="pnics">physical network interface cards array to search in</param>
        /// <param name="deviceName">physical network interface card name to search</param>
        /// <returns>physical network interface card id or -1 if not found</returns>
        public static int GetPNICIdByName(VIM.PhysicalNic[] pnics, String deviceName)
        {
            return GetPNICIdByNameOrKey(pnics, deviceName, false);
        }

        /// <summary>
        /// Gets pNIC id (in host network interface cards array) by device key.
        /// </summary>
        public static int GetPNICIdByKey(VIM.PhysicalNic[] pnics, String keyDevice)
        {
            return GetPNICIdByNameOrKey(pnics, keyDevice, true);
        }

        /// <summary>
        /// Gets a list of the physical NICs bound to all vSwitches.
        /// </summary>
        /// <param name="vswitches">vSwitches</param>
        /// <param name="pnics">physical NICs collection to search</param>
        /// <returns>physical NICs array</returns>
        public static VIM.PhysicalNic[] GetUsedPnics(IEnumerable<VIM.HostVirtualSwitch> vswitches, IEnumerable<VIM.PhysicalNic> pnics)
        {
            List<VIM.PhysicalNic> arr = new List<VIM.PhysicalNic>();
            foreach (VIM.HostVirtualSwitch vswitch in vswitches)
            {
                // A NIC bound to more than one vSwitch appears once for each of them in the
                // result.
                arr.AddRange(CreatePhysicalNicsArrayByKeys(vswitch.pnic, pnics));
            }
            return arr.ToArray();
        }

        /// <summary>
        /// Gets printable names of pnics by names of it's devices.
        /// </summary>
        /// <param name="names">names of devices</param>
        /// <param name="pnics">physical network interface cards array to search in</param>
        /// <returns>printable names of pnics</returns>
        public static string[] GetPrintablePnicsNamesByDeviceNames(String[] names, VIM.PhysicalNic[] pnics)
        {
            return GetPrintablePnicsNamesByNamesOrKeys(names, pnics, false);
        }

        /// <summary>
        /// Gets printable names of pnics by keys.
        /// </summary>
        /// <param name="keys">keys</param>
        /// <param name="pnics">physical network interface cards array to search in</param>
        /// <returns>printable names of pnics</returns>
        public static string[] GetPrintablePnicsNamesByKeys(String[] keys, VIM.PhysicalNic[] pnics)
        {
            return GetPrintablePnicsNamesByNamesOrKeys(keys, pnics, true);
        }

        /// <summary>
        /// Gets printable names of pnics by names or keys of it's devices.
        /// </summary>
        /// <param name="namesORkeys">array of names or array of keys</param>
        /// <param name="pnics">physical network interface cards array to search in</param>
        /// <param name="isKey">true if array with keys passed, false otherwise</param>
        /// <returns>printable names of pnics</returns>
        public static string[] GetPrintablePnicsNamesByNamesOrKeys(String[] namesORkeys, VIM.PhysicalNic[] pnics, Boolean isKey)
        {
            List<String> range = new List<String>();
            if (namesORkeys != null)
            {
                VIM.PhysicalNic[] pnicsSorted = CreateSortedPnicsByPCIAddr(pnics);
                foreach (String nameORkey in namesORkeys)
                {
                    // The printable name is "pnic" plus the index in the PCI-sorted array; for
                    // example the second NIC by PCI address prints as "pnic1", and a NIC that is
                    // not found prints as "pnic-1".
                    range.Add("pnic" + GetPNICIdByNameOrKey(pnicsSorted, nameORkey, isKey));
                }
            }
            return range.ToArray();
        }

        /// <summary>
        /// Gets pNIC id (in host network interface cards array) by device name or key.
        /// </summary>
        /// <param name="pnics">physical network interface cards array to search in</param>
        /// <param name="keyDevice">physical network interface card name or key to search</param>
        /// <param name="isKey">true if key used, false if name used</param>
        /// <returns>physical network interface card id or -1 if not found</returns>
        private static int GetPNICIdByNameOrKey(VIM.PhysicalNic[] pnics, String keyDevice, Boolean isKey)
        {
            // Returns the first match by position; if names or keys repeat, later entries are
            // never found.
            for (int i = 0; i < pnics.Length; i++)
            {
                if ((isKey && pnics[i].key == keyDevice) || (!isKey && pnics[i].device == keyDevice)) 
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// Gets physical NIC from array by device name.
        /// Linear search.
        /// </summary>
        /// <param name="pnics">physical network interface cards array to search in</param>
        /// <param name="deviceName">physical network interface card name to search</param>
        public static VIM.PhysicalNic GetPNICFromPNICArrayByName(VIM.PhysicalNic[] pnics, String deviceName)
        {
            return GetPNICFromPNICArrayByNameOrKey(pnics, deviceName, false);
        }

        /// <summary>
        /// Gets physical NIC from array by key.
        /// Linear search.
        /// </summary>
        /// <param name="pnics">physical network interface cards array to search in</param>
        /// <param name="key">physical network interface card key to search</param>
        public static VIM.PhysicalNic GetPNICFromPNICArrayByKey(VIM.PhysicalNic[] pnics, String key)
        {
            return GetPNICFromPNICArrayByNameOrKey(pnics, key, true);
        }

        /// <summary>
        /// Gets physical NIC from array by device name or key.
        /// Linear search.
        /// </summary>
        /// <param name="pnics">physical network interface cards array to search in</param>
        /// <param name="keyDevice">physical network interface card name to search</param>
        /// <param name="isKey">true if key used, false if name used</param>
        private static VIM.PhysicalNic GetPNICFromPNICArrayByNameOrKey(VIM.PhysicalNic[] pnics, String keyDevice, Boolean isKey)
        {
            // A name or key that is not found gives index -1, so this throws
            // IndexOutOfRangeException and never returns null.
            return pnics[GetPNICIdByNameOrKey(pnics, keyDevice, isKey)];
        }

        /// <summary>
        /// Find first best match pnic (with link info that the nearest to some pnic)
        /// </summary>
        /// <param name="pnic">the reference one</param>
        /// <param name="pnics">array to find match in</param>
        /// <param name="startingPos">index to seek from</param>
        public static int FindBestMatchIndexForPnic(VIM.PhysicalNic pnic, VIM.PhysicalNic[] pnics, int startingPos)
        {
            // The first pass, from startingPos rightwards, looks for an exact speed and duplex
            // match. The second pass, from the right end back to startingPos, takes the first NIC
            // that compares lower than the reference NIC.
            IComparer compareLspeedDuplex = new LinkInfoComparer();
            
            // lookin from left to right, search for pnic with lspeed and duplex that closer (equal if possible)
            for (int seek = startingPos; seek < pnics.Length; seek++)
            {
                // A null entry ends the scan, so it acts as the end of the usable part of the
                // array.
                if (pnics[seek] == null)
                    break;

                if (compareLspeedDuplex.Compare(pnic, pnics[seek]) == 0)
                {
                    // match found!
                    return seek;
                }
            }

            // try another direction (from right to left)
            for (int seek = (pnics.Length - 1); seek >= startingPos; seek--)
            {
                if (pnics[seek] == null)
                    break;

                if (compareLspeedDuplex.Compare(pnic, pnics[seek]) == -1)
                {
                    // match found!
                    return seek;
                }
            }

            // we can't find best matched pnic
            // let's store the same pnic as previous to change form then
            // This is very dangerous to replace pnics in Teaming
            // Old bug (reported to EvteTo as PR#335726/H100008435)
            // That why we disabled this logic
            // now to replace pnics with ID 0-1-2 we also will use 0-1-2
            return startingPos;
        }

        /// <summary>
        /// Creates array of pnics sorted by given comparer.
        /// </summary>
        /// <param name="pnics">pnic array to sort</param>
        /// <returns>new sorted pnics array</returns>
        public static VIM.PhysicalNic[] CreateSortedPnics(VIM.PhysicalNic[] pnics, IComparer comparer)
        {
            // two or less pnics can't be sorted
            if (pnics == null || pnics.Length < 2)
                return pnics;

            // The sort runs on a cloned array so that the caller's array keeps its order.
            VIM.PhysicalNic[] sortedPnics = (VIM.PhysicalNic[]) Utilities.ObjectCloner.CloneObject(pnics);
            Array.Sort(sortedPnics, comparer);

            return sortedPnics;
        }

        /// <summary>
        /// Creates array of pnics sorted by link info parameters.
        /// </summary>
        /// <param name="pnics">pnic array to sort</param>
        /// <returns>new sorted pnics array</returns>
        public static VIM.PhysicalNic[] CreateSortedPnicsByLinkInfo(VIM.PhysicalNic[] pnics)
        {
            return CreateSortedPnics(pnics, new LinkInfoComparer());
        }

        /// <summary>
        /// Creates array of pnics sorted by pci addr.
        /// </summary>
        /// <param name="pnics">pnic array to sort</param>
        /// <returns>new sorted pnics array</returns>
        public static VIM.PhysicalNic[] CreateSortedPnicsByPCIAddr(VIM.PhysicalNic[] pnics)
        {
            return CreateSortedPnics(pnics, new PCIAddrComparer());
        }

        /// <summary>
        /// Gets active vNIC array index
        /// </summary>
        /// <param name="vnics">vNIC array</param>
        /// <param name="activeConsole">IP address of the active console</param>
        /// <returns>an index of active vNIC</returns>
        public static int GetActiveVNICIndex(VIM.HostVirtualNic[] vnics, String activeConsole)
        {
            int length = vnics.Length;
            for (int index = 0; index < length; index++)
            {
                if (vnics[index].spec.ip.ipAddress == activeConsole)
                {
                    return index;
                }
            }
            // When no vNIC has the console IP the result is 0, the first vNIC, and not -1; an
            // empty array also returns 0.
            return 0;
        }

        /// <summary>
        /// Gets active portgroup array index
        /// </summary>
        /// <param name="netInfo">network info</param>
        /// <param name="vnics">vNIC array</param>
        /// <returns>an index of active portgroup</returns>
        public static int GetActivePortgroupIndex(VIM.HostNetworkInfo netInfo, VIM.HostVirtualNic[] vnics, int activeVNICIdx)
        {
            int length = netInfo.portgroup.Length;
            for (int index = 0; index < length; index++)
            {
                if (netInfo.portgroup[index].spec.name == vnics[activeVNICIdx].portgroup)
                {
                    return index;
                }
            }
            // Falls back to 0 when no portgroup matches, so the caller cannot tell a miss from a
            // real match at index 0.
            return 0;
        }
 
        /// <summary>
        /// Gets active vSwitch array index
        /// </summary>
        /// <param name="netInfo">network info</param>
        /// <param name="activePortgroupIdx">index of active portgroup</param>
        /// <returns>an index of active vSwitch</returns>
        public static int GetActiveVSwitchIndex(VIM.HostNetworkInfo netInfo, int activePortgroupIdx)
        {
            int length = netInfo.vswitch.Length;
            for (int index = 0; index < length; index++)
            {
                if (netInfo.vswitch[index].name == netInfo.portgroup[activePortgroupIdx].spec.vswitchName)
                {
                    return index;
                }
            }
            // Falls back to 0 when no vSwitch matches, in the same way as the portgroup lookup.
            return 0;
        }


        /// <summary>
        /// Gets virtual NIC from array by device name.
        /// </summary>
        /// <param name="name">Virtual NIC name (device name)</param>
        /// <param name="vnics">Virtual NICs</param>
        /// <returns>Virtual NIC with given name (device name) or null if not found.</returns>
        public static VIM.HostVirtualNic GetVirtualNicByName(String name, IEnumerable<VIM.HostVirtualNic> vnics)
        {
            if (vnics != null)
            {
                foreach (VIM.HostVirtualNic vnic in vnics)
                {
                    if (vnic.device == name)
                        return vnic;
                }
            }
            return null;
        }

        /// <summary>
        /// Returns key by value from dictionary
        /// </summary>
        public static VIM.HostVirtualNic GetVNICKeyByValueFromDictionary(VIM.HostVirtualNic vnicValue, Dictionary<VIM.HostVirtualNic, VIM.HostVirtualNic> vnicDict)
        {
            VIM.HostVirtualNic key = null;
            // The whole dictionary is scanned and the last key whose value has the same device
            // wins; if none matches the result is null.
            foreach (VIM.HostVirtualNic k in vnicDict.Keys)
            {
                if (vnicDict[k].device == vnicValue.device)
                {
                    key = k;
                }
            }

            return key;
        }

        /// <summary>
        /// Gets virtual NIC from array by key.
        /// </summary>
        /// <param name="key">Virtual NIC key</param>
        /// <param name="vnics">Virtual NICs</param>
        /// <returns>Virtual NIC with given key or null if not found.</returns>
        public static VIM.HostVirtualNic GetVirtualNicByKey(String key, IEnumerable<VIM.HostVirtualNic> vnics)
        {
            if (vnics != null)
            {
                foreach (VIM.HostVirtualNic vnic in vnics)
                {
                    if (vnic.key == key)
                        return vnic;
                }
            }
            return null;
        }

        /// <summary>
        /// Gets virtual NIC device name by key.
        /// </summary>
        /// <param name="key">Virtual NIC key</param>
        /// <param name="vnics">Virtual NICs</param>
        /// <returns>Virtual NIC name with given key or null if not found.</returns>
        public static String GetVirtualNicDeviceNameByKey(String key, IEnumerable<VIM.HostVirtualNic> vnics)
        {
            VIM.HostVirtualNic vnic = GetVirtualNicByKey(key, vnics);
            if (vnic != null)
            {
                return vnic.device;
            }
            return null;
        }

        /// <summary>
        /// Gets virtual NIC names by portgroup name.
        /// </summary>
        /// <param name="vnics">Virtual NICs</param>
        /// <param name="portGroupName">Virtual NIC portgroup name</param>
        /// <returns>Virtual NICs with given portgroup.</returns>
        public static VIM.HostVirtualNic[] GetVirtualNicArrayByPortGroupName(IEnumerable<VIM.HostVirtualNic> vnics, String portGroupName)
        {
            List<VIM.HostVirtualNic> range = new List<VIM.HostVirtualNic>();
            if (vnics != null)
            {
                foreach (VIM.HostVirtualNic vnic in vnics)
                {
                    if (vnic.portgroup == portGroupName)
                        range.Add(vnic);
                }
            }
            return range.ToArray();
        }

        public static void NormalizeAndCheckVirtualNicSpecEx(VIM.HostVirtualNicSpec spec)
        {
            // The MAC is always cleared before the checks, even when the method then throws on a
            // missing or bad IP.
            spec.mac = null; // MAC is not used when creating Virtual NIC

            if (spec.ip != null)
            {
                if (!spec.ip.dhcp)
                {
                    // If not in DHCP mode check for valid IP
                    if (!Utilities.RegexHelper.IsIpOrMask(spec.ip.ipAddress))
                        throw new ArgumentException(@"VNIC has invalid IP address (" + spec.ip.ipAddress + ")");

                    if (!Utilities.RegexHelper.IsIpOrMask(spec.ip.subnetMask))
                        throw new ArgumentException(@"VNIC has invalid IP mask (" + spec.ip.subnetMask + ")");
                }
            }
            else
                throw new ArgumentNullException(@"spec.ip");
        }

        public static void NormalizeAndCheckVirtualNicSpecsEx(IEnumerable<VIM.HostVirtualNic> vnics)
        {
            if (vnics == null) 
                return;
            foreach (VIM.HostVirtualNic vnic in vnics)
            {
                NormalizeAndCheckVirtualNicSpecEx(vnic.spec);
            }
        }
        public static void TurnZeroIPAddressVNICToDHCP(IEnumerable<VIM.HostVirtualNic> vnics)
        {
            if (vnics != null)
            {
                foreach (VIM.HostVirtualNic vnic in vnics)
                {
                    if (vnic.spec.ip.ipAddress == "0.0.0.0")
                        vnic.spec.ip.dhcp = true;
                }
            }
        }

        /// <summary>
        /// Gets string representation (IP / mask) of the vNic by specification.
        /// </summary>
        /// <param name="spec">vNic's specification</param>
        /// <returns>String representation (IP / mask) of the vNic</returns>
        public static String GetIpStringBySpec(VIM.HostVirtualNicSpec spec)
        {
            return GetIpStringBySpecToAdd(spec);
        }

        public static String GetIpStringBySpecToAdd(VIM.HostVirtualNicSpec spec)
        {
            if (spec != null)
            {
                if (spec.ip != null)
                {
                    if (spec.ip.dhcp)
                        return const_ASSIGNED_BY_DHCP;
                    else if (spec.ip.ipAddress != null || spec.ip.subnetMask != null)
                        return spec.ip.ipAddress + " / " + spec.ip.subnetMask;
                    else
                        throw new ArgumentNullException("spec.ip.ipAddress && spec.ip.subnetMask");
                }
                else
                    throw new ArgumentNullException("spec.ip");
            }
            else
                throw new ArgumentNullException("spec");
        }

        public static String GetIpStringBySpecToRemove(VIM.HostVirtualNicSpec spec)
        {
            if (spec != null)
            {
                if (spec.ip != null)
                {
                    // Both the address and the mask are needed. The format check that follows
                    // tests ipAddress twice, so the mask format is never checked.
                    if (spec.ip.ipAddress == null || spec.ip.subnetMask == null)
                        throw new ArgumentNullException("spec.ip.ipAddress && spec.ip.subnetMask");
                    else if (!Utilities.RegexHelper.IsIpOrMask(spec.ip.ipAddress) || 
                             !Utilities.RegexHelper.IsIpOrMask(spec.ip.ipAddress))
                        throw new ArgumentException("spec.ip.ipAddress && spec.ip.subnetMask");
                    else
                        return spec.ip.ipAddress + " / " + spec.ip.subnetMask;
                }
                else
                    throw new ArgumentNullException("spec.ip");
            }
            else
                throw new ArgumentNullException("spec");
        }

        /// <summary>
        /// Gets Virtual nic by IP address.
        /// </summary>
        /// <param name="IP">IP address</param>
        /// <param name="vnics">Virtual NICs</param>
        /// <returns>vNic or null</returns>
        public static VIM.HostVirtualNic GetVnicByIP(String IP, IEnumerable<VIM.HostVirtualNic> vnics)
        {
            foreach (VIM.HostVirtualNic vnic in vnics)
            {
                if (vnic.spec.ip.ipAddress == IP)
                    return vnic;
            }
            return null;
        }

        /// <summary>
        /// Checks if routes have been changed
        /// </summary>
        public static bool HostIpRouteConfigsAreEqual(VIM.HostIpRouteConfig routeConf1, VIM.HostIpRouteConfig routeConf2)
        {
            return routeConf1.gatewayDevice == routeConf2.gatewayDevice &&
                   routeConf1.defaultGateway == routeConf2.defaultGateway;
        }

        public static bool IsBeaconProbingEnabled(VIM.HostNetworkPolicy policy)
        {
            return policy != null && policy.nicTeaming != null && policy.nicTeaming.failureCriteria != null &&
                policy.nicTeaming.failureCriteria.checkBeaconSpecified && policy.nicTeaming.failureCriteria.checkBeacon;
        }

        /// <summary>
        /// Change port group name of virtual NICs
        /// </summary>
        /// <param name="oldPortGroupName">Old port group name</param>
        /// <param name="newPortGroupName">New port group name</param>
        /// <param name="vnics">Virtual NICs</param>
        public static void ChangeVirtualNicPortGroupName(String oldPortGroupName, String newPortGroupName, IEnumerable<VIM.HostVirtualNic> vnics)
        {
            if (vnics != null)
            {
                foreach (VIM.HostVirtualNic vnic in vnics)
                {
                    if (vnic.portgroup == oldPortGroupName)
                    {
                        vnic.portgroup = newPortGroupName;
                    }
                }
            }
        }

        public static VIM.HostPortGroup[] CreatePortGroupArrayByKeys(string[] portgroupsKeys,
            IEnumerable<VIM.HostPortGroup> portgroups)
        {
            // A key that matches several portgroups adds each of them; result order follows
            // portgroupsKeys, and portgroups must not be null when keys are given.
            var result = new List<VIM.HostPortGroup>(portgroupsKeys == null ? 0 : portgroupsKeys.Length);
            if(portgroupsKeys != null)
            foreach (string portgroupKey in portgroupsKeys)
                foreach (VIM.HostPortGroup portgroup in portgroups)
                    if (portgroup.key == portgroupKey)
                        result.Add(portgroup);
            return result.ToArray();
        }

        public static VIM.HostPortGroup GetPortGroupByName(string portgroupName,
            IEnumerable<VIM.HostPortGroup> portgroups)
        {
            // return what we search or nothing
            foreach (VIM.HostPortGroup portgroup in portgroups)
                if (portgroup.spec.name == portgroupName)
                    return portgroup;

            return null;
        }

        public static VIM.HostVirtualSwitch GetVSwitchByName(string vswitchName,
            IEnumerable<VIM.HostVirtualSwitch> vswitches)
        {
            // return what we search or nothing
            foreach (VIM.HostVirtualSwitch vswitch in vswitches)
                if (vswitch.name == vswitchName)
                    return vswitch;

            return null;
        }

        public static VIM.HostVirtualSwitch GetVSwitchByKey(string vswitchKey, IEnumerable<VIM.HostVirtualSwitch> vswitches)
        {
            // return what we search or nothing
            foreach (VIM.HostVirtualSwitch vswitch in vswitches)
                if (vswitch.key == vswitchKey)
                    return vswitch;

            return null;
        }
        
        public static string GetChangeOrRemoveActiveVnicPrintableString(Boolean isConnectedToEsx, Boolean isServiceConsole,
                                                                VIM.HostVirtualNicSpec currentVicSpec,
                                                                VIM.HostVirtualNicSpec newVnicSpec,
                                                                String portgroupName)
        {
            StringBuilder sb = new StringBuilder();
            if (newVnicSpec == null)
            {
                sb.Append("remove");
            }
            else
            {
                sb.Append("change ");

                // Only the first difference found is described: the DHCP flag first, then the IP
                // address, then the subnet mask. If nothing differs the text reads "change  on".
                if (newVnicSpec.ip.dhcp != currentVicSpec.ip.dhcp)
                {
                    sb.Append("DHCP property");
                }
                else
                {
                    if (!newVnicSpec.ip.dhcp && !currentVicSpec.ip.dhcp)
                    {
                        if (newVnicSpec.ip.ipAddress != currentVicSpec.ip.ipAddress)
                        {
                            sb.Append("IP address from ");
                            sb.Append(currentVicSpec.ip.ipAddress);
                            sb.Append(" to " + newVnicSpec.ip.ipAddress);
                        }
                        else if(newVnicSpec.ip.subnetMask != currentVicSpec.ip.subnetMask)
                        {
                            sb.Append("subnet mask from ");
                            sb.Append(currentVicSpec.ip.subnetMask);
                            sb.Append(" to " + newVnicSpec.ip.subnetMask);
                        }
                    }
                }
                sb.Append(" on");
            }

            // The current spec goes through the remove formatter, so it must have both a valid IP
            // address and a subnet mask, or this throws.
            String currentVicSpecString = isServiceConsole ? GetServiceConsolePrintableStringBySpecToRemove(currentVicSpec) : GetVMkernelPrintableStringBySpecToRemove(currentVicSpec);
            return (isConnectedToEsx ? "You're" : "VC is") + @" connected to " +
                              @"ESX management interface via " + currentVicSpecString + @" in " + GetPortgroupPrintableStringByName( portgroupName )+ ". " +
                              @"It's impossible to " + sb + @" VNIC used in management connection.";
        }

        public static String GetRoutingPrintableString(VIM.HostIpRouteConfig config, IEnumerable<VIM.HostVirtualNic> vnics, bool isServiceConsole)
        {
            String message = String.Empty;
            // A null defaultGateway means routing is being unset, and then no device or gateway
            // part is added.
            if (config.defaultGateway == null)
            {
                message = "Unsetting";
            }
            else
            {
                message = "Updating";
            }

            message += @" ";

            if (isServiceConsole)
                message += ServiceConsolePrintableName();
            else
                message += VMkernelPrintableName();

            message += @" routing";

            if (config.defaultGateway != null)
            {
                message += @" to ";

                // A null gatewayDevice is shown as "Auto". A named device must be among vnics, or
                // this throws ArgumentNullException.
                if (config.gatewayDevice == null)
                {
                    message += @"Auto";
                }
                else
                {
                    VIM.HostVirtualNic vnic = GetVirtualNicByName(config.gatewayDevice, vnics);
                    if (vnic == null)
                        throw new ArgumentNullException(@"No such vnic: " + config.gatewayDevice);

                    if (isServiceConsole)
                        message += GetServiceConsolePrintableStringBySpecToRemove(vnic.spec);
                    else
                        message += GetVMkernelPrintableStringBySpecToRemove(vnic.spec);

                    message += @" in " + GetPortgroupPrintableStringByName(vnic.portgroup);
                }

                message += @" default gateway: " + config.defaultGateway;
            }

            return message;
        }

        #endregion


        #region Strings

        #region Portgroup
        public static String PortgroupPrintableName()
        {
            return "PortGroup";
        }

        public static String GetPortgroupPrintableStringByName(String portgroupName)
        {
            return PortgroupPrintableName() + @" <" + portgroupName + @">";
        }
        #endregion


        #region ServiceConsole and vKernel

        public static String VirtualNetworkInterfacePrintableName()
        {
            return "virtual interface";
        }

        public static String ServiceConsolePrintableName()
        {
            return @"Service Console " + VirtualNetworkInterfacePrintableName();
        }

        public static String GetServiceConsolePrintableStringBySpecToAdd(VIM.HostVirtualNicSpec spec)
        {
            return ServiceConsolePrintableName() + @" (" + GetIpStringBySpecToAdd(spec) + @")";
        }

        public static String GetServiceConsolePrintableStringBySpecToRemove(VIM.HostVirtualNicSpec spec)
        {
            return ServiceConsolePrintableName() + @" (" + GetIpStringBySpecToRemove(spec) + @")";
        }
 
        public static String VMkernelPrintableName()
        {
            return @"VMkernel " + VirtualNetworkInterfacePrintableName();
        }

        public static String GetVMkernelPrintableStringBySpecToRemove(VIM.HostVirtualNicSpec spec)
        {
            return VMkernelPrintableName() + @" (" + GetIpStringBySpecToRemove(spec) + @")";
        }

        public static String GetVMkernelPrintableStringBySpecToAdd(VIM.HostVirtualNicSpec spec)
        {
            return VMkernelPrintableName() + @" (" + GetIpStringBySpecToAdd(spec) + @")";
        }
        #endregion

        #region VSwitch
        public static String VswitchPrintableName()
        {
            return @"Virtual Switch";
        }
 
        public static String GetVswitchPrintableStringByName(String vswitchName)
        {
            return VswitchPrintableName() + @" <" + vswitchName + @">";
        }
        #endregion
        #endregion


        #region Help comparers and classes

        private class LinkInfoComparer : IComparer
        {
            #region IComparer Members

            int IComparer.Compare(object obj1, object obj2)
            {
                VIM.PhysicalNic pnic1 = (VIM.PhysicalNic)obj1;
                VIM.PhysicalNic pnic2 = (VIM.PhysicalNic)obj2;

                // Null NICs and NICs without linkSpeed sort below any NIC that has one; two nulls
                // compare equal.
                if (pnic1 == null && pnic2 == null) return 0; // it's unlikely, but not impossible
                // When neither side has linkSpeed they compare equal.
                if ((pnic1 == null || pnic1.linkSpeed == null) && (pnic2 == null || pnic2.linkSpeed == null)) return 0;
                if (pnic1 == null || pnic1.linkSpeed == null) return -1;
                if (pnic2 == null || pnic2.linkSpeed == null) return 1;

                // lspeeds and duplexes
                VIM.PhysicalNicLinkInfo pnicLI1 = pnic1.validLinkSpecification[pnic1.validLinkSpecification.Length - 1];
                VIM.PhysicalNicLinkInfo pnicLI2 = pnic2.validLinkSpecification[pnic2.validLinkSpecification.Length - 1];
                
                // Result
                if (pnicLI1.speedMb == pnicLI2.speedMb && pnicLI1.duplex == pnicLI2.duplex) return 0;
                // Ordering is by speed first, then full duplex above half duplex at equal speed;
                // for example 1000/half sorts above 100/full, and 100/full sorts above 100/half.
                if (pnicLI1.speedMb > pnicLI2.speedMb || 
                    (pnicLI1.speedMb == pnicLI2.speedMb && pnicLI1.duplex && !pnicLI2.duplex)) return 1;
                else return -1;
            }
            #endregion
        }

        private class PCIAddrComparer : IComparer
        {
            #region IComparer Members

            int IComparer.Compare(object pnic1, object pnic2)
            {
                VIM.PhysicalNic pnicA = (VIM.PhysicalNic)pnic1;
                VIM.PhysicalNic pnicB = (VIM.PhysicalNic)pnic2;

                // Without a usable PCI address the NICs are ordered by device name under the
                // current culture. A null NIC gets here too, and reading its device then throws
                // NullReferenceException.
                if ((pnicA == null) || string.IsNullOrEmpty(pnicA.pci))
                {
                    Utilities.BaseLog.WriteDebug(pnicA.device + " has empty 'pci' field");
                    return System.StringComparer.CurrentCulture.Compare(pnicA.device, pnicB.device);
                }
                if ((pnicB == null) || string.IsNullOrEmpty(pnicB.pci))
                {
                    Utilities.BaseLog.WriteDebug(pnicB.device + " has empty 'pci' field");
                    return System.StringComparer.CurrentCulture.Compare(pnicA.device, pnicB.device);
                }

                // Bus, slot and function are compared in that order, so the bus decides first and
                // the function only breaks ties.
                PCIAddr a = new PCIAddr(pnicA.pci);
                PCIAddr b = new PCIAddr(pnicB.pci);

                if (a.Bus > b.Bus) return 1;
                if (a.Bus < b.Bus) return -1;

                if (a.Slot > b.Slot) return 1;
                if (a.Slot < b.Slot) return -1;

                if (a.Func > b.Func) return 1;
                if (a.Func < b.Func) return -1;

                return 0;
            }
            #endregion
        }

        private class PCIAddr
        {
            private int bus = 0;
            private int slot = 0;
            private int func = 0;

            public int Bus
            {
                get
                {
                    return bus;
                }
            }
            public int Slot
            {
                get
                {
                    return slot;
                }
            }
            public int Func
            {
                get
                {
                    return func;
                }
            }

            /// <summary>
            /// The address is split on both '.' and ':' and the first three parts are read as hex;
            /// for example "0b:00.1" gives bus 11, slot 0, func 1. Fewer than three parts throws
            /// IndexOutOfRangeException, and a non-hex part throws FormatException.
            /// </summary>
            public PCIAddr(String pciAddrString)
            {
                char[] splitTrimChars = new char[] {'.', ':'};

                // A string with a leading domain part such as "0000:0b:00.1" splits into four
                // parts, and the first three are then read as bus, slot and func.
                String[] pciAddrStringParts = pciAddrString.Split(splitTrimChars);

                bus = Convert.ToInt32(pciAddrStringParts[0], 16);
                slot = Convert.ToInt32(pciAddrStringParts[1], 16);
                func = Convert.ToInt32(pciAddrStringParts[2], 16);
            }
        }
        #endregion
    }
}
