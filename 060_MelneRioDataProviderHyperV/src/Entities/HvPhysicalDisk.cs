/*
 * Models one physical disk of a Hyper-V host. Its raw name has the disk number as the first
 * space-separated token, and any further tokens are drive letters. The constructor builds the
 * disk's identity from the parent host and the raw name, then calls updateProps. updateProps gets
 * the host's disk list from the PropertyRetriever through the shared WmiCache and copies sizes,
 * letters and path from the entry whose WMI name ends in the same number. RetrieveProps builds
 * such entries by walking each Win32_DiskDrive to its partitions, then to their logical disks,
 * summing their space.
 */
using System;
using System.Collections.Generic;
using System.Management;
using MelneRio.DataLoader;
using MelneRio.DataProvider.Api;
using MelneRio.DataProvider.Api.EntityInterfaces.HyperV;
using MelneRio.DataProvider.HyperV.Inventory;
using MelneRio.DataLoader.WMI;

namespace MelneRio.DataProvider.HyperV.Entities
{
    internal class HvPhysicalDisk : MoRef, IHvPhysicalDisk
    {
        #region Members

        #region Constants

        public const String MoRefType = "HvPhysicalDisk";

        #endregion

        /// <summary>
        /// Owning host: its Value prefixes this disk's Value, and its Name selects which host's
        /// disk properties updateProps loads.
        /// </summary>
        private HvHost m_Parent;

        #endregion

        #region Constructor & Destructor

        public HvPhysicalDisk(
            String i_Name,
            HvHost i_Parent,
            PropertyRetriever i_PropRetriever,
            WmiCache i_WmiCache)
        {
            RawName = i_Name;
            m_Parent = i_Parent;
            Type = MoRefType;
            // Value is fixed here from the constructor's name, so with parent Value "H" and name
            // "1 C:" it becomes "H_1 C:", even if updateProps later rewrites RawName.
            Value = m_Parent.Value + "_" + RawName;

            // Everything after the first space is taken as drive letters, so "1 C: D:" gives
            // ["C:", "D:"]; a name with no space, or one starting with a space, keeps the empty
            // array.
            int lettersPos = RawName.IndexOf(' ');
            if (lettersPos > 0)
            {
                DiskLetters = RawName.Substring(lettersPos + 1).Split(' ');
            }

            // Runs last because matching needs RawName and m_Parent already set; on a match it may
            // replace RawName and DiskLetters.
            updateProps(i_PropRetriever, i_WmiCache);
        }

        #endregion

        #region Implementation of IHvPhysicalDisk

        public String Name
        {
            get
            {
                // After updateProps, RawName is the number followed by space-prefixed letters, so
                // disk 1 with letters C: and D: reads "Disk 1 C: D:".
                return "Disk " + RawName;
            }
        }

        public String Path { get; private set; }

        public String RawName { get; private set; } = String.Empty;

        public String[] DiskLetters { get; private set; } = Array.Empty<String>();

        public Boolean IsHasLogicalPartitions { get; private set; }

        public IMoRef Parent
        {
            get
            {
                return m_Parent;
            }
        }
        
        public UInt64 Capacity { get; private set; }

        public UInt64 Unallocated { get; private set; }

        public UInt64 DiskFreeSpace { get; private set; }

        #endregion

        #region Methods

        #region Data Retrieval

        private void updateProps(
            PropertyRetriever i_PropRetriever,
            WmiCache i_WmiCache)
        {
            List<PhysicalDiskProp> props =
                i_PropRetriever.GetPhysicalDiskProperties(m_Parent.Name, i_WmiCache);

            // If for some reason server's properties could not be retrieved return.
            if (null == props)
            {
                return;
            }

            foreach (PhysicalDiskProp prop in props)
            {
                // The disk number is the raw name up to its first space, e.g. "1" from "1 C:".
                String LetterName = RawName;
                Int32 lettersPos = RawName.IndexOf(' ');
                if (lettersPos > 0)
                {
                    LetterName = RawName.Substring(0, lettersPos);
                }
                String propName = String.Empty;
                // Takes the trailing run of digits of the WMI drive name, so "\\.\PHYSICALDRIVE1"
                // yields "1"; a name made only of digits never meets a non-digit and leaves
                // propName empty.
                for (Int32 i = prop.Name.Length - 1; i >= 0; i--)
                {
                    if (!Char.IsDigit(prop.Name[i]) && i < prop.Name.Length)
                    {
                        propName = prop.Name.Substring(i + 1);
                        break;
                    }
                }
                // Only the first entry with a matching number is applied; if none matches, the
                // size properties keep their defaults and RawName is left unchanged.
                if (propName == LetterName)
                {
                    Capacity = prop.Capacity;
                    DiskFreeSpace = prop.FreeSpace;
                    Unallocated = prop.UnAllocated;
                    IsHasLogicalPartitions = prop.IsHasLogicalPartition;

                    // DisplayName is non-empty only when logical disks were found, and it already
                    // begins with a space, so RawName becomes e.g. "1 C: D:".
                    if (!String.IsNullOrEmpty(prop.DisplayName))
                    {
                        RawName = LetterName + prop.DisplayName;
                        DiskLetters = prop.DiskLetters.ToArray();
                    }
                    else
                    {
                        RawName = LetterName;
                    }

                    Path = prop.Path;
                    return;
                }
            }
        }

        /// <summary>
        /// Runs a timed query against serverName's CIMV2 namespace; context must be a WmiCache,
        /// whose cached lookups serve both the instance and the association queries. An exception
        /// inside the try is logged through the timer, and the disks gathered up to that point are
        /// still returned.
        /// </summary>
        public static List<PhysicalDiskProp> RetrieveProps(
            String serverName,
            ConnectionHolder connections,
            Object context)
        {
            using (TimerLog timer = new TimerLog(
                "Getting physical disks properties for '" + serverName + "'", Log.Instance))
            {
                WmiCache cache = (WmiCache)context;
                List<PhysicalDiskProp> physicalDiskProps = new List<PhysicalDiskProp>();
                try
                {
                    WMIInvoker invoker = connections
                        .GetInvoker(serverName, WmiNamespace.CIMV2, null);


                    foreach (ManagementObject diskDrive in cache.CacheGetInstances(
                        invoker, "Win32_DiskDrive"))
                    {
                        PhysicalDiskProp prop = new PhysicalDiskProp();

                        // Drives that report no Name or no Size are skipped and produce no entry.
                        Object drivePath = diskDrive["Name"];
                        if (null == drivePath)
                        {
                            continue;
                        }
                        Object driveSize = diskDrive["Size"];
                        if (null == driveSize)
                        {
                            continue;
                        }

                        // Each drive is followed through Win32_DiskDriveToDiskPartition to its
                        // partitions and then through Win32_LogicalDiskToPartition to their
                        // logical disks; free space and size accumulate across all of them.
                        foreach (ManagementObject partition in cache.CacheGetRelated(
                            invoker, diskDrive, "Win32_DiskPartition",
                            new String[] { "Win32_DiskDriveToDiskPartition" }))
                        {
                            
                            foreach (ManagementObject logDisk in cache.CacheGetRelated(
                                invoker, partition, "Win32_LogicalDisk",
                                new String[] { "Win32_LogicalDiskToPartition" }))
                            {
                                prop.IsHasLogicalPartition = true;
                                Object logFS = logDisk["FreeSpace"];
                                Object logSize = logDisk["Size"];
                                Object logName = logDisk["Name"];

                                if (null != logFS)
                                {
                                    prop.FreeSpace += (UInt64)logFS;
                                }
                                if (null != logFS)
                                {
                                    prop.Capacity += (UInt64)logSize;
                                }
                                prop.DiskLetters.Add(logName.ToString());

                                // Path collects the logical disks' DeviceId values separated by
                                // single spaces, e.g. "C: D:".
                                if (prop.Path.Length != 0)
                                {
                                    prop.Path += " ";
                                }

                                prop.Path += logDisk["DeviceId"]?.ToString();
                            }
                        }

                        prop.Name = drivePath.ToString();
                        // Space not covered by any logical disk: a drive of 500 bytes whose
                        // logical disks total 300 reports 200 unallocated.
                        prop.UnAllocated = (UInt64)driveSize - prop.Capacity;
                        // Prefixes every letter with a space, giving e.g. " C: D:"; with no
                        // logical disks DisplayName stays empty, which updateProps treats as
                        // having no letters.
                        prop.DiskLetters.ForEach((String d) => prop.DisplayName = prop.DisplayName + " " + d);


                        physicalDiskProps.Add(prop);
                    }
                }
                catch (Exception e)
                {
                    timer.Error(e, "Failed to gather physical disks properties for host: " + serverName + ".");
                }

                return physicalDiskProps;
            }
        }

        #endregion

        #region Utility classes

        /// <summary>
        /// Per-drive result of RetrieveProps, read by updateProps to fill in the HvPhysicalDisk
        /// whose number matches Name.
        /// </summary>
        public class PhysicalDiskProp
        {
            public String Name;
            public String DisplayName = String.Empty;
            public UInt64 Capacity;
            public UInt64 FreeSpace;
            public UInt64 UnAllocated { get; set; }
            public List<String> DiskLetters = new List<String>();
            public String Path = String.Empty;
            public Boolean IsHasLogicalPartition;
        }

        #endregion

        #endregion

    }
}
