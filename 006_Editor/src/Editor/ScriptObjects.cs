using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Xml.Serialization;
using CalbeVex;
using System.Windows.Forms;

namespace Editor
{
    /// <summary>
    /// Static catalogue of everything the editor offers for completion and colouring: properties,
    /// functions, constants, operators, keywords and demos.
    /// </summary>
    class ScriptObjects 
    {
        /// <summary>
        /// One property entry; Name is the text inserted into a script, Display the label shown,
        /// hint the tooltip.
        /// </summary>
        public struct Prop
        {
            public VIPropType type;
            public string Name;
            public string Display;
            public string hint;


        }
        /// <summary>
        /// Every known property, filled once by the static constructor.
        /// </summary>
        static List<Prop> PropList = new();
        /// <summary>
        /// Properties for the current object type only; filled lazily from PropList on first
        /// request and then kept, so the type used on that first call fixes the list for the
        /// process.
        /// </summary>
        static List<Prop> APropList = new();

        /// <summary>
        /// A constant or operator with its help text.
        /// </summary>
        public struct ValHelp
        {
            public string Value;
            public string Help;

        }

        /// <summary>
        /// Shared shape for functions, keywords and demos; for demos Usage holds the script text.
        /// </summary>
        public struct fn
        {
            public string Name;
            public string Usage;
            public string help;
            
        }
        static List<fn> kw = new();
        static List<fn> fnlist = new();
        static List<ValHelp> c = new();
        static List<ValHelp> op = new();
        static List<fn> fnDemo = new();

        /// <summary>
        /// Runs once before first use; the order of the Add calls fixes the order the lists are
        /// shown in, except properties, which GetProps sorts.
        /// </summary>
        static ScriptObjects()
        {
            AddProp(VIPropType.ProtectionGroup, "ProtectionGroup", "Protection group", "Protection group");
            AddProp(VIPropType.BackupJob, "BackupJob", "Backup Job", "Job which backs up this VM");
            AddProp(VIPropType.BackupRPO, "BackupRPO", "Backup RPO (Hours)", "Amount of hours since last backup");
            AddProp(VIPropType.BackupServer, "BackupServer", "Backup server", "Backup server");
            AddProp(VIPropType.AgentOperationMode, "AgentOperationMode", "Operation mode", "Agent operation mode");
            AddProp(VIPropType.JobManagementMode, "JobManagementMode", "Job management mode", "Agent job type");
            AddProp(VIPropType.AgentPolicyName, "AgentPolicyName", "Job/Policy name", "Job/Policy name");
            AddProp(VIPropType.Capacity, "Capacity", "Capacity (GB)", "Capacity (GB)");
            AddProp(VIPropType.CheckpointAge, "CheckpointAge", "Checkpoint age", "Indicates how many hours ago the latest checkpoint was taken");
            AddProp(VIPropType.CheckpointCreateTime, "CheckpointCreateTime", "Checkpoint creation time", "Indicates time when the latest checkpoint was taken");
            AddProp(VIPropType.ClusterName, "ClusterName", "Cluster name", "Cluster name");
            AddProp(VIPropType.ComputerName, "ComputerName", "Computer name", "Computer name");
            AddProp(VIPropType.Connection_State, "Connection_State", "Connection state", "Connection state");
            AddProp(VIPropType.vCPU, "vCPU", "VCPU count", "VCPU count");
            AddProp(VIPropType.CPUSockets, "CPUSockets", "CPU sockets count", "CPU sockets count");
            AddProp(VIPropType.CpuFrequency, "CpuFrequency", "CPU Clock rate (MHz)", "CPU frequency (MHz)");
            AddProp(VIPropType.Datacenter, "Datacenter", "Datacenter name", "Datacenter name");
            AddProp(VIPropType.DatastoreCluster, "DatastoreCluster", "Datastore cluster name", "Name of datastore cluster");
            AddProp(VIPropType.Datastore, "Datastore", "Datastore name", "Datastore name");
            AddProp(VIPropType.FreeSpace, "FreeSpace", "Free space (GB)", "Free space (GB)");
            AddProp(VIPropType.FileSystemType, "FileSystemType", "File system", "Type of datastore file system");
            AddProp(VIPropType.FQDN, "FQDN", "FQDN", "FQDN");
            AddProp(VIPropType.GuestOS, "GuestOS", "Guest OS", "Guest OS");
            AddProp(VIPropType.HasBackups, "HasBackups", "Has backups", "Indicates if VM has at least 1 backup");
            AddProp(VIPropType.HasDataBackupSessions, "HasDataBackupSessions", "Has data backup sessions", "Indicates whether at least one database residing on the application server or cluster has been processed at least once by data backup task session that finished with success or warning");
            AddProp(VIPropType.HasCheckpoints, "HasCheckpoints", "Has checkpoints", "Indicates if VM has at least 1 checkpoint");
            AddProp(VIPropType.HasSnapshots, "HasSnapshots", "Has snapshots", "Indicates if VM has at least 1 snapshot");
            AddProp(VIPropType.InfrastructureLocation, "InfrastructureLocation", "Infrastructure location", "Path to the object in virtual infrastructure");
            AddProp(VIPropType.IpAddress, "IpAddress", "IP Address", "IP Address");
            AddProp(VIPropType.IsDRSEnabled, "IsDRSEnabled", "Is DRS enabled", "Indicates if distributed resource scheduler enabled in cluster");
            AddProp(VIPropType.IsReplica, "IsReplica", "Is replica", "Indicates if VM is replica of original VM");
            AddProp(VIPropType.IsCdpReplica, "IsCdpReplica", "Is CDP replica", "Indicates if VM is CDP replica of original VM");
            AddProp(VIPropType.IsShielded, "IsShielded", "Is shielded", "Indicates if VM is shielded or regular");
            AddProp(VIPropType.LastBackupDate, "LastBackupDate", "Last backup date", "Date of last successful backup");
            AddProp(VIPropType.Location, "Location", "Location", "\"Location\" property set in Cyleno Backup Console");
            AddProp(VIPropType.Memory, "Memory", "Memory amount (MB)", "Memory amount (MB)");
            // Shares the script name "Memory" with the entry above, so both insert the same text;
            // only the type and labels differ.
            AddProp(VIPropType.MemorySize, "Memory", "Memory size (GB)", "Memory size (GB)");
            AddProp(VIPropType.HostModel, "HostModel", "Host Model", "Model");
            AddProp(VIPropType.Type, "Type", "Storage type", "Storage type (shared or local)");
            AddProp(VIPropType.Name, "Name", "Name", "Name");
            AddProp(VIPropType.Network, "Network", "Network", "Network");
            AddProp(VIPropType.HostCount, "HostCount", "Host count", "Number of hosts in cluster");
            AddProp(VIPropType.PowerState, "PowerState", "Power state", "Power state");
            AddProp(VIPropType.ProcessorCores, "ProcessorCores", "Processor cores count", "Processor cores count");
            AddProp(VIPropType.ReplicationJob, "ReplicationJob", "Replication job", "Replication job");
            AddProp(VIPropType.ReplicationRPO, "ReplicationRPO", "Replication RPO (Hours)", "Amount of hours since last replication");
            AddProp(VIPropType.SnapshotAge, "SnapshotAge", "Snapshot age", "Indicates how many hours ago snapshot was taken");
            AddProp(VIPropType.SnapshotCreateTime, "SnapshotCreateTime", "Snapshot creation time", "Time when snapshot was taken");
            AddProp(VIPropType.UsedSpace, "UsedSpace", "Used Space (GB)", "Used Space (GB)");
            AddProp(VIPropType.VirtualDiskSize, "VirtualDiskSize", "Virtual Disk size (GB)", "Size of VM virtual disk in GB");
            AddProp(VIPropType.VMCount, "VMCount", "VM Count", "VM count");
            AddProp(VIPropType.VMFolder, "VMFolder", "Virtual machine folder", "Virtual machine folder name");
            AddProp(VIPropType.VMFolderPath, "VMFolderPath", "VM Folder path", "Path to VM folder");
            // The name includes the call syntax so inserting it gives a ready tag lookup with an
            // empty argument.
            AddProp(VIPropType.Tag, "Tag(\"\")", "Tag", "Returns a value of a specified caldeRex Tag");
            AddProp(VIPropType.Host, "Host", "Hostname", "Hostname");
            AddProp(VIPropType.ApplicationPolicyName, "ApplicationPolicyName", "Application Policy name", "Application Policy name");
            AddProp(VIPropType.EntityID, "EntityID", "Manual selection", "Select object from the infrastructure tree");

            AddFn("DateAdd", "DateAdd(Today, -2, \"d\")", "Returns a Date  to which a specified time interval (h, d, m, y) has been added.");
            AddFn("IndexOf", "IndexOf(\"The string to seek.\", \"value\")", "Returns the start position of the first occurrence of one string within another.");
            AddFn("Left", "Left(\"value\", 1)", "Returns a string containing a specified number of characters from the left side of a string.");
            AddFn("Length", "Length(\"value\")", "Returns the number of characters in a string.");
            AddFn("Replace", "Replace(\"value\", \"oldValue\", \"newValue\")", "Returns a string in which a specified substring has been replaced with another substring a specified number of times.");
            AddFn("Right", "Right(\"value\", 1)", "Returns a string containing a specified number of characters from the right side of a string.");
            AddFn("Space", "Space(1)", "Returns a string consisting of the specified number of spaces.");
            AddFn("Substring", "Substring(\"value\", startIndex, length)", "Retrieves substring from specified value. The substring starts as a specified character position and has a specified length.");
            AddFn("Trim", "Trim(\"value\")", "Returns a string with no leading or trailing spaces.");
            AddFn("TrimRight", "TrimRight(\"value\")", "Returns a string with no trailing spaces.");
            AddFn("ToDate", "ToDate(\"value\")", "Convert to Date.");
            AddFn("ToLowerCase", "ToLowerCase(\"value\")", "Converts expression into lower case letters.");
            AddFn("ToUpperCase", "ToUpperCase(\"value\")", "Converts expression into upper case letters.");
            AddFn("TrimLeft", "TrimLeft(\"value\")", "Returns a string with no leading spaces.");

            AddConst("Today", "Current date according to your system.");
            AddConst("vCenter", "vCenter Server name");

            AddOperator("+", "Adds two numbers or joins two strings into a string");
            AddOperator("*", "Multiplies numbers");
            AddOperator("/", "Divides the first number into the second");
            AddOperator("-", "Substracts the second number from the first");
            AddOperator("<", "Less than");
            AddOperator("<=", "Less than or equal to");
            AddOperator(">", "Greater than");
            AddOperator(">=", "Greater than or equal to");
            AddOperator("=", "Equal to");
            AddOperator("<>", "Not equal to");
            AddOperator("and", "Logical AND");
            AddOperator("or", "Logical OR");

            // Only CASE carries a usage sample; the others are parts of the same construct.
            AddKeyWord("CASE", "Opens logical list", "CASE \r\nWHEN IsReplica = \"Yes\" THEN \"Replica\"\r\nELSE \"Original VM\"\r\nEND");
            AddKeyWord("WHEN", "Selects logical key", "");
            AddKeyWord("THEN", "Returns conditional result", "");
            AddKeyWord("ELSE", "Returns default result", "");
            AddKeyWord("END", "End of logic", "");
        }

        public static List<fn> GetFn()
        {
            return fnlist;
        }

        public static string[] GetFnNames()
        {
            return fnlist.Select(x => x.Name).ToArray();
        }

        /// <summary>
        /// Fills the active list on first call; a later call with a different type returns the list
        /// already built.
        /// </summary>
        public static string[] GetPropNames(int i)
        {
            if (APropList.Count == 0)
            {
                FillProps(i);
            }
            return APropList.Select(x => x.Name).ToArray();
        }
        /// <summary>
        /// Sorts the shared list in place, case-insensitively by Name, so callers of GetPropNames
        /// see the sorted order after this has run once.
        /// </summary>
        public static List<Prop> GetProps(int i)
        {
            if (APropList.Count == 0)
            {
                FillProps(i);
            }

            APropList.Sort((a, b) => string.Compare(a.Name, b.Name, true));

            return APropList;
        }
        public static List<fn> GetKW()
        {
            return kw;
        }
        public static string[] GetKWNames()
        {
            return kw.Select(x => x.Name).ToArray();
        }
        public static List<ValHelp> GetConstants()
        {
            return c;
        }
        public static string[] GetConstantNames()
        {
            return c.Select(x => x.Value).ToArray();
        }



        public static List<ValHelp> GetOperators()
        {
            return op;
        }
        public static string[] GetOperatorNames()
        {
            return op.Select(x => x.Value).ToArray();
        }

        public static List<fn> GetDemo()
        {
            // Demos load lazily from resources on first request and are reused after that.
            if (fnDemo.Count == 0)
            {
                AddDemo("Grouping by name",
                    "This example shows how to group objects by \"name\" in one code line.\r\n" +
                    "Such expression will result with 2 groups. First group called \"Server\" will\r\n"+
                    "include all objects that contain \"sql\", \"mail\" and \"server\" words in their\r\n"+
                    "names. Second group called \"Other\" will contain rest of objects.",
                    BVEditor.Properties.Resources.bvs_byName);
                AddDemo("Several conditions",
                    "This example shows how to group VMs/Computers based on several conditions.\r\n" +
                    "Such expression will result with 5 groups, taking into accounts objects power\r\nstate, name and latest backup date.",
                    BVEditor.Properties.Resources.bvs_Several);
            }
            return fnDemo;
        }        

        /// <summary>
        /// Registers a property in the master list; duplicates are not checked.
        /// </summary>
        private static void AddProp(VIPropType t, string prop, string display, string hint)
        {
            Prop p;
            p.type = t;
            p.Name = prop;
            p.Display = display;
            p.hint = hint;
            PropList.Add(p);
        }

        private static void AddKeyWord(string name, string help, string usage = "")
        {
            fn f;
            f.help = help;
            f.Usage = usage;
            f.Name = name;
            kw.Add(f);
        }
        private static void AddFn(string name, string usage, string help)
        {
            fn f;
            f.Name = name;
            f.Usage = usage;
            f.help = help;
            fnlist.Add(f);
        }

        private static void AddConst(string name, string help)
        {
            ValHelp vh;
            vh.Help = help;
            vh.Value = name;
            c.Add(vh);
        }
        private static void AddOperator(string name, string help)
        {
            ValHelp vh;
            vh.Help = help;
            vh.Value = name;
            op.Add(vh);
        }

        private static void AddDemo(string name, string help, string value)
        {
            fn f;
            f.Name = name;
            f.Usage = value;
            f.help = help;
            fnDemo.Add(f);
        }
        /// <summary>
        /// Adds the custom attribute pseudo-property, which has no VIPropType entry in PropList and
        /// so is built directly.
        /// </summary>
        private static void SelectPropCustomAttr()
        {
            try
            {
                // default leaves type at the enum's zero value.
                Prop p = default;
                p.Name = "CustomAttribute(\"\")";
                p.Display = "CustomAttribute";
                p.hint = "Select custom attribute";
                APropList.Add(p);
            }
            catch (Exception e) { return; }
        }

        /// <summary>
        /// Same as SelectPropCustomAttr but for custom properties; the display and hint text carry
        /// a trailing space.
        /// </summary>
        private static void SelectPropCustomProp()
        {
            try
            {
                Prop p = default;
                p.Name = "CustomProperty(\"\")";
                p.Display = "CustomProperty ";
                p.hint = "Select custom property ";
                APropList.Add(p);
            }
            catch (Exception e) { return;}
        }

        /// <summary>
        /// Copies the master entry for the given type into the active list. First throws when the
        /// type was never registered, and the catch then skips it, so such types add nothing.
        /// </summary>
        private static void SelectProp(VIPropType t)
        {
            try
            {
                // Only the first match is taken, so a type registered twice contributes once.
                Prop p = PropList.First(p => p.type == t);
                APropList.Add(p);
            }
            catch (Exception e) { return; }
        }

        /// <summary>
        /// Builds the active property list for an object type code. Name is always first; unknown
        /// codes get only Name. Calling it again appends duplicates, which is why callers run it
        /// only on an empty list.
        /// </summary>
        private static void FillProps(int t)
        {
            SelectProp(VIPropType.Name);
            
            switch (t)
            {
                // Code 3 is the type Program uses when run standalone.
                case 3:
                    {
                        SelectProp(VIPropType.BackupJob);
                        SelectProp(VIPropType.BackupRPO);
                        SelectProp(VIPropType.ComputerName);
                        SelectProp(VIPropType.Connection_State);
                        SelectProp(VIPropType.vCPU);
                        SelectPropCustomAttr();
                        SelectProp(VIPropType.Datacenter);
                        SelectProp(VIPropType.Datastore);
                        SelectProp(VIPropType.GuestOS);
                        SelectProp(VIPropType.HasBackups);
                        SelectProp(VIPropType.HasSnapshots);
                        SelectProp(VIPropType.IpAddress);
                        SelectProp(VIPropType.IsReplica);
                        SelectProp(VIPropType.IsCdpReplica);
                        SelectProp(VIPropType.LastBackupDate);
                        SelectProp(VIPropType.Location);
                        SelectProp(VIPropType.Memory);
                        SelectProp(VIPropType.Network);
                        SelectProp(VIPropType.PowerState);
                        SelectProp(VIPropType.ReplicationJob);
                        SelectProp(VIPropType.ReplicationRPO);
                        SelectProp(VIPropType.SnapshotAge);
                        SelectProp(VIPropType.SnapshotCreateTime);
                        SelectProp(VIPropType.VirtualDiskSize);
                        SelectProp(VIPropType.VMFolder);
                        SelectProp(VIPropType.VMFolderPath);
                        SelectProp(VIPropType.Tag);
                        SelectProp(VIPropType.InfrastructureLocation);
                        SelectProp(VIPropType.Host);
                        break;
                    }
                case 90:
                    {
                        SelectPropCustomProp();
                        SelectProp(VIPropType.BackupJob);
                        SelectProp(VIPropType.BackupRPO);
                        SelectProp(VIPropType.CheckpointAge);
                        SelectProp(VIPropType.CheckpointCreateTime);
                        SelectProp(VIPropType.ComputerName);
                        SelectProp(VIPropType.vCPU);
                        SelectProp(VIPropType.CpuFrequency);
                        SelectProp(VIPropType.Datastore);
                        SelectProp(VIPropType.GuestOS);
                        SelectProp(VIPropType.HasBackups);
                        SelectProp(VIPropType.HasCheckpoints);
                        SelectProp(VIPropType.IpAddress);
                        SelectProp(VIPropType.IsReplica);
                        SelectProp(VIPropType.IsShielded);
                        SelectProp(VIPropType.LastBackupDate);
                        SelectProp(VIPropType.Location);
                        SelectProp(VIPropType.Memory);
                        SelectProp(VIPropType.Network);
                        SelectProp(VIPropType.PowerState);
                        SelectProp(VIPropType.ReplicationJob);
                        SelectProp(VIPropType.ReplicationRPO);
                        SelectProp(VIPropType.VirtualDiskSize);
                        SelectProp(VIPropType.InfrastructureLocation);
                        break;
                    }
                case 15: //CLUSTER
                    {
                        SelectPropCustomAttr();
                        SelectProp(VIPropType.CpuFrequency);
                        // CpuUsage is not registered in the static constructor, so SelectProp
                        // silently adds nothing here.
                        SelectProp(VIPropType.CpuUsage);
                        SelectProp(VIPropType.IsDRSEnabled);
                        SelectProp(VIPropType.Location);
                        SelectProp(VIPropType.InfrastructureLocation);
                        SelectProp(VIPropType.MemorySize);
                        SelectProp(VIPropType.HostCount);
                        SelectProp(VIPropType.ProcessorCores);
                        SelectProp(VIPropType.VMCount);
                        SelectProp(VIPropType.Tag);
                        SelectProp(VIPropType.Datacenter);
                        break;
                    }
                case 89:
                    {
                        SelectPropCustomProp();
                        SelectProp(VIPropType.Connection_State);
                        SelectProp(VIPropType.InfrastructureLocation);
                        SelectProp(VIPropType.CpuFrequency);
                        SelectProp(VIPropType.Location);
                        SelectProp(VIPropType.MemorySize);
                        SelectProp(VIPropType.HostCount);
                        SelectProp(VIPropType.ProcessorCores);
                        SelectProp(VIPropType.VMCount);
                        // Version is not registered either and is skipped the same way.
                        SelectProp(VIPropType.Version);
                        break;
                    }
                case 2:
                    {
                        SelectPropCustomAttr();
                        SelectProp(VIPropType.Connection_State);
                        SelectProp(VIPropType.CPUSockets);
                        SelectProp(VIPropType.CpuFrequency);
                        SelectProp(VIPropType.CpuUsage);
                        SelectProp(VIPropType.Location);
                        SelectProp(VIPropType.MemorySize);
                        SelectProp(VIPropType.HostModel);
                        SelectProp(VIPropType.PowerState);
                        SelectProp(VIPropType.ProcessorCores);
                        SelectProp(VIPropType.VMCount);
                        SelectProp(VIPropType.Tag);
                        SelectProp(VIPropType.InfrastructureLocation);
                        SelectProp(VIPropType.Datacenter);
                        break;
                    }
                case 88:
                    {
                        SelectPropCustomProp();
                        SelectProp(VIPropType.Connection_State);
                        SelectProp(VIPropType.CPUSockets);
                        SelectProp(VIPropType.CpuFrequency);
                        SelectProp(VIPropType.Location);
                        SelectProp(VIPropType.MemorySize);
                        SelectProp(VIPropType.PowerState);
                        SelectProp(VIPropType.ProcessorCores);
                        SelectProp(VIPropType.VMCount);
                        SelectProp(VIPropType.Version);
                        SelectProp(VIPropType.InfrastructureLocation);
                        break;
                    }
                case 1: //Datastore
                    {
                        SelectPropCustomAttr();
                        SelectProp(VIPropType.Capacity);
                        SelectProp(VIPropType.DatastoreCluster);
                        SelectProp(VIPropType.FreeSpace);
                        SelectProp(VIPropType.FileSystemType);
                        SelectProp(VIPropType.VMCount);
                        SelectProp(VIPropType.Type);
                        SelectProp(VIPropType.Tag);
                        SelectProp(VIPropType.UsedSpace);
                        SelectProp(VIPropType.InfrastructureLocation);
                        SelectProp(VIPropType.Datacenter);
                        break;
                    }
                case 93://Datastore host
                    {
                        SelectPropCustomProp();
                        SelectProp(VIPropType.Capacity);
                        SelectProp(VIPropType.FreeSpace);
                        SelectProp(VIPropType.VMCount);
                        SelectProp(VIPropType.Type);
                        SelectProp(VIPropType.UsedSpace);
                        SelectProp(VIPropType.InfrastructureLocation);
                        break;
                    }
                case 145://AGent Managed VM
                    {
                        SelectProp(VIPropType.ProtectionGroup);
                        SelectProp(VIPropType.BackupRPO);
                        SelectProp(VIPropType.BackupServer);
                        SelectProp(VIPropType.AgentOperationMode);
                        SelectProp(VIPropType.JobManagementMode);
                        SelectProp(VIPropType.AgentPolicyName);
                        SelectProp(VIPropType.ClusterName);
                        SelectProp(VIPropType.HasBackups);
                        SelectProp(VIPropType.FQDN);
                        SelectProp(VIPropType.IpAddress);
                        SelectProp(VIPropType.LastBackupDate);
                        SelectProp(VIPropType.Location);

                        break;
                    }
                case 167://Application Group
                    {
                        SelectProp(VIPropType.ProtectionGroup);
                        SelectProp(VIPropType.BackupRPO);
                        SelectProp(VIPropType.BackupServer);
                        SelectProp(VIPropType.ApplicationPolicyName);
                        SelectProp(VIPropType.HasDataBackupSessions);
                        SelectProp(VIPropType.FQDN);
                        SelectProp(VIPropType.IpAddress);
                        SelectProp(VIPropType.LastBackupDate);
                        SelectProp(VIPropType.Location);
                        break;
                    }

            }
            return;
        }
    }
}
