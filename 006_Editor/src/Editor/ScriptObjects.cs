/*
 * Builds the static vocabulary of the editor's expression language: property definitions,
 * functions, constants, operators, CASE keywords and demo scripts, each with help text. The static
 * constructor registers the master lists once. The Get methods hand out those live lists, or fresh
 * name arrays that ColorMng uses for highlighting. Properties have two stages: PropList holds
 * every registered definition, and APropList holds the subset for one integer type code, chosen by
 * FillProps on the first GetPropNames or GetProps call. That subset is never rebuilt afterwards,
 * so the code passed to later calls has no effect. Demo entries are likewise created on the first
 * GetDemo call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Xml.Serialization;
using CalbeVex;
using System.Windows.Forms;

namespace Editor
{
    class ScriptObjects 
    {
        /// <summary>
        /// One property entry. type links it to a VIPropType value so that SelectProp can look it
        /// up, Name is the script token that highlighting matches, and Display and hint are a
        /// readable label and a description.
        /// </summary>
        public struct Prop
        {
            public VIPropType type;
            public string Name;
            public string Display;
            public string hint;


        }
        /// <summary>
        /// Every definition from the static constructor, in registration order; SelectProp copies
        /// entries from it into APropList, and nothing shown changes it after the constructor.
        /// </summary>
        static List<Prop> PropList = new();
        /// <summary>
        /// The property subset for the active type code. It is empty until the first GetPropNames
        /// or GetProps call fills it, and each GetProps call then sorts it in place.
        /// </summary>
        static List<Prop> APropList = new();

        /// <summary>
        /// A token plus its help text, shared by constants and operators; Value is the token
        /// itself, for example "&lt;=".
        /// </summary>
        public struct ValHelp
        {
            public string Value;
            public string Help;

        }

        /// <summary>
        /// Shared by functions, keywords and demos. Usage holds a sample call for a function, an
        /// optional sample for a keyword, or the full script text for a demo.
        /// </summary>
        public struct fn
        {
            public string Name;
            public string Usage;
            public string help;
            
        }
        /// <summary>
        /// The registration lists are filled by the static constructor; fnDemo is the only one
        /// filled later, by GetDemo.
        /// </summary>
        static List<fn> kw = new();
        static List<fn> fnlist = new();
        static List<ValHelp> c = new();
        static List<ValHelp> op = new();
        static List<fn> fnDemo = new();

        /// <summary>
        /// Runs once, before the first use of any static member, so every getter sees complete
        /// lists; the order of entries here is the order of each list and of the name arrays built
        /// from it.
        /// </summary>
        static ScriptObjects()
        {
            AddProp(VIPropType._LINK_BpProtectedComputersGroup_, "ProtectionGroup", "Protection group", "Protection group");
            AddProp(VIPropType._LINK_BackupJob_, "BackupJob", "Backup Job", "Job which backs up this VM");
            AddProp(VIPropType.eviptBackupRPO, "BackupRPO", "Backup RPO (Hours)", "Amount of hours since last backup");
            AddProp(VIPropType._LINK_BackupServer_, "BackupServer", "Backup server", "Backup server");
            AddProp(VIPropType.eviptAgentOperationMode, "AgentOperationMode", "Operation mode", "Agent operation mode");
            AddProp(VIPropType.eviptJobManagementMode, "JobManagementMode", "Job management mode", "Agent job type");
            AddProp(VIPropType.eviptBpAgentPolicyName, "AgentPolicyName", "Job/Policy name", "Job/Policy name");
            AddProp(VIPropType.Capacity, "Capacity", "Capacity (GB)", "Capacity (GB)");
            AddProp(VIPropType.eviptCheckpointAge, "CheckpointAge", "Checkpoint age", "Indicates how many hours ago the latest checkpoint was taken");
            AddProp(VIPropType.eviptCheckpointCreateTime, "CheckpointCreateTime", "Checkpoint creation time", "Indicates time when the latest checkpoint was taken");
            AddProp(VIPropType.eviptClusterName, "ClusterName", "Cluster name", "Cluster name");
            AddProp(VIPropType.hostName, "ComputerName", "Computer name", "Computer name");
            AddProp(VIPropType.Connection_State, "Connection_State", "Connection state", "Connection state");
            AddProp(VIPropType.CPU, "vCPU", "VCPU count", "VCPU count");
            AddProp(VIPropType.CPU_Sockets, "CPUSockets", "CPU sockets count", "CPU sockets count");
            AddProp(VIPropType.CpuFrequencyMHz, "CpuFrequency", "CPU Clock rate (MHz)", "CPU frequency (MHz)");
            AddProp(VIPropType.DatacenterName, "Datacenter", "Datacenter name", "Datacenter name");
            AddProp(VIPropType._LINK_DatastoreCluster_, "DatastoreCluster", "Datastore cluster name", "Name of datastore cluster");
            AddProp(VIPropType.DatastoreName, "Datastore", "Datastore name", "Datastore name");
            AddProp(VIPropType.Free_Space, "FreeSpace", "Free space (GB)", "Free space (GB)");
            AddProp(VIPropType.FS_type, "FileSystemType", "File system", "Type of datastore file system");
            AddProp(VIPropType.eviptFQDN, "FQDN", "FQDN", "FQDN");
            AddProp(VIPropType.Guest_OS, "GuestOS", "Guest OS", "Guest OS");
            AddProp(VIPropType.eviptHasBackups, "HasBackups", "Has backups", "Indicates if VM has at least 1 backup");
            AddProp(VIPropType.eviptHasDataBackupSessions, "HasDataBackupSessions", "Has data backup sessions", "Indicates whether at least one database residing on the application server or cluster has been processed at least once by data backup task session that finished with success or warning");
            AddProp(VIPropType.eviptHasCheckpoints, "HasCheckpoints", "Has checkpoints", "Indicates if VM has at least 1 checkpoint");
            AddProp(VIPropType.Has_snapshots, "HasSnapshots", "Has snapshots", "Indicates if VM has at least 1 snapshot");
            AddProp(VIPropType.Location_Path, "InfrastructureLocation", "Infrastructure location", "Path to the object in virtual infrastructure");
            AddProp(VIPropType.ipAddress, "IpAddress", "IP Address", "IP Address");
            AddProp(VIPropType.eviptIsDRSEnabled, "IsDRSEnabled", "Is DRS enabled", "Indicates if distributed resource scheduler enabled in cluster");
            AddProp(VIPropType.eviptIsReplica, "IsReplica", "Is replica", "Indicates if VM is replica of original VM");
            AddProp(VIPropType.eviptIsCdpReplica, "IsCdpReplica", "Is CDP replica", "Indicates if VM is CDP replica of original VM");
            AddProp(VIPropType.eviptIsShielded, "IsShielded", "Is shielded", "Indicates if VM is shielded or regular");
            AddProp(VIPropType.LastRunDate, "LastBackupDate", "Last backup date", "Date of last successful backup");
            AddProp(VIPropType.Location, "Location", "Location", "\"Location\" property set in Cyleno Backup Console");
            // Memory_MB and MemorySizeGB both register the Name "Memory", so scripts use one token
            // for either; which definition a type code gets depends on the VIPropType that
            // FillProps selects.
            AddProp(VIPropType.Memory_MB, "Memory", "Memory amount (MB)", "Memory amount (MB)");
            AddProp(VIPropType.MemorySizeGB, "Memory", "Memory size (GB)", "Memory size (GB)");
            AddProp(VIPropType.Model, "HostModel", "Host Model", "Model");
            AddProp(VIPropType.Type, "Type", "Storage type", "Storage type (shared or local)");
            AddProp(VIPropType.Name, "Name", "Name", "Name");
            AddProp(VIPropType._LINK_Network_, "Network", "Network", "Network");
            AddProp(VIPropType.NumberOfHosts, "HostCount", "Host count", "Number of hosts in cluster");
            AddProp(VIPropType.Power_State, "PowerState", "Power state", "Power state");
            AddProp(VIPropType.Processor_cores, "ProcessorCores", "Processor cores count", "Processor cores count");
            AddProp(VIPropType.ReplicationJob, "ReplicationJob", "Replication job", "Replication job");
            AddProp(VIPropType.eviptReplicationRPO, "ReplicationRPO", "Replication RPO (Hours)", "Amount of hours since last replication");
            AddProp(VIPropType.eviptSnapshotAge, "SnapshotAge", "Snapshot age", "Indicates how many hours ago snapshot was taken");
            AddProp(VIPropType.SnapshotCreateTime, "SnapshotCreateTime", "Snapshot creation time", "Time when snapshot was taken");
            AddProp(VIPropType.UsedSpace, "UsedSpace", "Used Space (GB)", "Used Space (GB)");
            AddProp(VIPropType.VirtualDiskSummary, "VirtualDiskSize", "Virtual Disk size (GB)", "Size of VM virtual disk in GB");
            AddProp(VIPropType.VMCount, "VMCount", "VM Count", "VM count");
            AddProp(VIPropType._LINK_VirtualMachineFolder_, "VMFolder", "Virtual machine folder", "Virtual machine folder name");
            AddProp(VIPropType.LocationFolder, "VMFolderPath", "VM Folder path", "Path to VM folder");
            // This Name is a call template with an empty quoted argument, like the CustomAttribute
            // and CustomProperty entries that FillProps adds.
            AddProp(VIPropType.VmwTagCategory, "Tag(\"\")", "Tag", "Returns a value of a specified caldeRex Tag");
            AddProp(VIPropType.eviptVmHost, "Host", "Hostname", "Hostname");
            AddProp(VIPropType.eviptBpEpPluginPolicyName, "ApplicationPolicyName", "Application Policy name", "Application Policy name");
            AddProp(VIPropType.eviptEntityID, "EntityID", "Manual selection", "Select object from the infrastructure tree");

            // For functions, Usage is a sample call and help is a description; ColorMng matches
            // these names only as whole words.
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

            // ColorMng highlights constants with its number style and matches them without word
            // boundaries.
            AddConst("Today", "Current date according to your system.");
            AddConst("vCenter", "vCenter Server name");

            // Operators are exposed only through GetOperators and GetOperatorNames; ColorMng
            // colours symbol characters with its own fixed pattern, not from this list.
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

            // Only CASE carries a usage sample, a full CASE/WHEN/THEN/ELSE/END block with CRLF
            // line breaks; the other keywords pass an empty usage.
            AddKeyWord("CASE", "Opens logical list", "CASE \r\nWHEN IsReplica = \"Yes\" THEN \"Replica\"\r\nELSE \"Original VM\"\r\nEND");
            AddKeyWord("WHEN", "Selects logical key", "");
            AddKeyWord("THEN", "Returns conditional result", "");
            AddKeyWord("ELSE", "Returns default result", "");
            AddKeyWord("END", "End of logic", "");
        }

        /// <summary>
        /// Returns the live list, not a copy, so a caller that adds or removes items changes it for
        /// every later caller.
        /// </summary>
        public static List<fn> GetFn()
        {
            return fnlist;
        }

        /// <summary>
        /// Builds a new array on each call, in registration order, so the first element is
        /// "DateAdd".
        /// </summary>
        public static string[] GetFnNames()
        {
            return fnlist.Select(x => x.Name).ToArray();
        }

        /// <summary>
        /// i matters only while APropList is empty. For example, a first call with 3 fills the
        /// subset for code 3, and a later call with 1 returns the same names. The names come in
        /// insertion order until a GetProps call has sorted the shared list.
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
        /// Fills the subset on first use, as GetPropNames does, then sorts the shared list in place
        /// by Name, ignoring case, on every call. The sort also changes the order that GetPropNames
        /// returns afterwards, and the returned list is the live one.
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
        /// <summary>
        /// Returns the live keyword list; ColorMng reads only the names, through GetKWNames.
        /// </summary>
        public static List<fn> GetKW()
        {
            return kw;
        }
        public static string[] GetKWNames()
        {
            return kw.Select(x => x.Name).ToArray();
        }
        /// <summary>
        /// Returns the live constants list; GetConstantNames maps the Value field, which is the
        /// token itself.
        /// </summary>
        public static List<ValHelp> GetConstants()
        {
            return c;
        }
        public static string[] GetConstantNames()
        {
            return c.Select(x => x.Value).ToArray();
        }



        /// <summary>
        /// Returns the live operators list; GetOperatorNames returns symbol and word tokens alike,
        /// for example "&lt;&gt;" and "and".
        /// </summary>
        public static List<ValHelp> GetOperators()
        {
            return op;
        }
        public static string[] GetOperatorNames()
        {
            return op.Select(x => x.Value).ToArray();
        }

        /// <summary>
        /// Creates the two demo entries on the first call only, taking each script text from the
        /// project's resources; later calls return the same live list.
        /// </summary>
        public static List<fn> GetDemo()
        {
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
        /// Every Prop field is assigned before the Add, because a struct local must have all of its
        /// fields assigned before it can be passed; a field added to Prop must also be set here, or
        /// the code will not compile.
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

        /// <summary>
        /// The parameter order is name, help, usage, unlike AddFn's name, usage, help; usage
        /// defaults to an empty string.
        /// </summary>
        private static void AddKeyWord(string name, string help, string usage = "")
        {
            fn f;
            f.help = help;
            f.Usage = usage;
            f.Name = name;
            kw.Add(f);
        }
        /// <summary>
        /// Appends in call order, which is the order that GetFnNames returns and in which ColorMng
        /// applies the function patterns.
        /// </summary>
        private static void AddFn(string name, string usage, string help)
        {
            fn f;
            f.Name = name;
            f.Usage = usage;
            f.help = help;
            fnlist.Add(f);
        }

        /// <summary>
        /// Value holds the token and Help its description; AddOperator fills the same struct in the
        /// same way, but into op.
        /// </summary>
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

        /// <summary>
        /// The script text goes into Usage and the description into help, matching the fn layout
        /// used for demos.
        /// </summary>
        private static void AddDemo(string name, string help, string value)
        {
            fn f;
            f.Name = name;
            f.Usage = value;
            f.help = help;
            fnDemo.Add(f);
        }
        /// <summary>
        /// Adds a template entry that is not taken from PropList. Because of default, type keeps
        /// the VIPropType default value, and SelectProp never reads it because it searches only
        /// PropList. Name is a call template with an empty quoted argument.
        /// </summary>
        private static void SelectPropCustomAttr()
        {
            try
            {
                Prop p = default;
                p.Name = "CustomAttribute(\"\")";
                p.Display = "CustomAttribute";
                p.hint = "Select custom attribute";
                APropList.Add(p);
            }
            catch (Exception e) { return; }
        }

        /// <summary>
        /// Same as SelectPropCustomAttr but with the CustomProperty template; each FillProps case
        /// uses at most one of the two templates.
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
        /// Copies the first PropList entry whose type equals t. First throws
        /// InvalidOperationException when nothing matches, and the catch then returns without
        /// adding anything. Calling it twice with the same type adds the entry twice.
        /// </summary>
        private static void SelectProp(VIPropType t)
        {
            try
            {
                Prop p = PropList.First(p => p.type == t);
                APropList.Add(p);
            }
            catch (Exception e) { return; }
        }

        /// <summary>
        /// Always adds Name first, then the entries listed for type code t; a code with no matching
        /// case gets only Name. Entries stay in call order until GetProps sorts them, so their
        /// position within a case does not affect the sorted result.
        /// </summary>
        private static void FillProps(int t)
        {
            SelectProp(VIPropType.Name);
            
            switch (t)
            {
                // 3 is also the code Program passes to Form1 when it starts without arguments.
                case 3:
                    {
                        SelectProp(VIPropType._LINK_BackupJob_);
                        SelectProp(VIPropType.eviptBackupRPO);
                        SelectProp(VIPropType.hostName);
                        SelectProp(VIPropType.Connection_State);
                        SelectProp(VIPropType.CPU);
                        SelectPropCustomAttr();
                        SelectProp(VIPropType.DatacenterName);
                        SelectProp(VIPropType.DatastoreName);
                        SelectProp(VIPropType.Guest_OS);
                        SelectProp(VIPropType.eviptHasBackups);
                        SelectProp(VIPropType.Has_snapshots);
                        SelectProp(VIPropType.ipAddress);
                        SelectProp(VIPropType.eviptIsReplica);
                        SelectProp(VIPropType.eviptIsCdpReplica);
                        SelectProp(VIPropType.LastRunDate);
                        SelectProp(VIPropType.Location);
                        SelectProp(VIPropType.Memory_MB);
                        SelectProp(VIPropType._LINK_Network_);
                        SelectProp(VIPropType.Power_State);
                        SelectProp(VIPropType.ReplicationJob);
                        SelectProp(VIPropType.eviptReplicationRPO);
                        SelectProp(VIPropType.eviptSnapshotAge);
                        SelectProp(VIPropType.SnapshotCreateTime);
                        SelectProp(VIPropType.VirtualDiskSummary);
                        SelectProp(VIPropType._LINK_VirtualMachineFolder_);
                        SelectProp(VIPropType.LocationFolder);
                        SelectProp(VIPropType.VmwTagCategory);
                        SelectProp(VIPropType.Location_Path);
                        SelectProp(VIPropType.eviptVmHost);
                        break;
                    }
                case 90:
                    {
                        // Uses the CustomProperty template and adds the checkpoint age and time in
                        // place of the snapshot entries of code 3.
                        SelectPropCustomProp();
                        SelectProp(VIPropType._LINK_BackupJob_);
                        SelectProp(VIPropType.eviptBackupRPO);
                        SelectProp(VIPropType.eviptCheckpointAge);
                        SelectProp(VIPropType.eviptCheckpointCreateTime);
                        SelectProp(VIPropType.hostName);
                        SelectProp(VIPropType.CPU);
                        SelectProp(VIPropType.CpuFrequencyMHz);
                        SelectProp(VIPropType.DatastoreName);
                        SelectProp(VIPropType.Guest_OS);
                        SelectProp(VIPropType.eviptHasBackups);
                        SelectProp(VIPropType.eviptHasCheckpoints);
                        SelectProp(VIPropType.ipAddress);
                        SelectProp(VIPropType.eviptIsReplica);
                        SelectProp(VIPropType.eviptIsShielded);
                        SelectProp(VIPropType.LastRunDate);
                        SelectProp(VIPropType.Location);
                        SelectProp(VIPropType.Memory_MB);
                        SelectProp(VIPropType._LINK_Network_);
                        SelectProp(VIPropType.Power_State);
                        SelectProp(VIPropType.ReplicationJob);
                        SelectProp(VIPropType.eviptReplicationRPO);
                        SelectProp(VIPropType.VirtualDiskSummary);
                        SelectProp(VIPropType.Location_Path);
                        break;
                    }
                case 15: //CLUSTER
                    {
                        SelectPropCustomAttr();
                        SelectProp(VIPropType.CpuFrequencyMHz);
                        SelectProp(VIPropType.CPUOverallUsage);
                        SelectProp(VIPropType.eviptIsDRSEnabled);
                        SelectProp(VIPropType.Location);
                        SelectProp(VIPropType.Location_Path);
                        SelectProp(VIPropType.MemorySizeGB);
                        SelectProp(VIPropType.NumberOfHosts);
                        SelectProp(VIPropType.Processor_cores);
                        SelectProp(VIPropType.VMCount);
                        SelectProp(VIPropType.VmwTagCategory);
                        SelectProp(VIPropType.DatacenterName);
                        break;
                    }
                case 89:
                    {
                        SelectPropCustomProp();
                        SelectProp(VIPropType.Connection_State);
                        SelectProp(VIPropType.Location_Path);
                        SelectProp(VIPropType.CpuFrequencyMHz);
                        SelectProp(VIPropType.Location);
                        SelectProp(VIPropType.MemorySizeGB);
                        SelectProp(VIPropType.NumberOfHosts);
                        SelectProp(VIPropType.Processor_cores);
                        SelectProp(VIPropType.VMCount);
                        SelectProp(VIPropType.Version);
                        break;
                    }
                case 2:
                    {
                        // Compared with the code 15 list, this adds connection state, CPU sockets,
                        // model and power state, and leaves out the DRS flag and host count.
                        SelectPropCustomAttr();
                        SelectProp(VIPropType.Connection_State);
                        SelectProp(VIPropType.CPU_Sockets);
                        SelectProp(VIPropType.CpuFrequencyMHz);
                        SelectProp(VIPropType.CPUOverallUsage);
                        SelectProp(VIPropType.Location);
                        SelectProp(VIPropType.MemorySizeGB);
                        SelectProp(VIPropType.Model);
                        SelectProp(VIPropType.Power_State);
                        SelectProp(VIPropType.Processor_cores);
                        SelectProp(VIPropType.VMCount);
                        SelectProp(VIPropType.VmwTagCategory);
                        SelectProp(VIPropType.Location_Path);
                        SelectProp(VIPropType.DatacenterName);
                        break;
                    }
                case 88:
                    {
                        // Compared with the code 89 list, this adds CPU sockets and power state
                        // and leaves out the host count.
                        SelectPropCustomProp();
                        SelectProp(VIPropType.Connection_State);
                        SelectProp(VIPropType.CPU_Sockets);
                        SelectProp(VIPropType.CpuFrequencyMHz);
                        SelectProp(VIPropType.Location);
                        SelectProp(VIPropType.MemorySizeGB);
                        SelectProp(VIPropType.Power_State);
                        SelectProp(VIPropType.Processor_cores);
                        SelectProp(VIPropType.VMCount);
                        SelectProp(VIPropType.Version);
                        SelectProp(VIPropType.Location_Path);
                        break;
                    }
                case 1: //Datastore
                    {
                        SelectPropCustomAttr();
                        SelectProp(VIPropType.Capacity);
                        SelectProp(VIPropType._LINK_DatastoreCluster_);
                        SelectProp(VIPropType.Free_Space);
                        SelectProp(VIPropType.FS_type);
                        SelectProp(VIPropType.VMCount);
                        SelectProp(VIPropType.Type);
                        SelectProp(VIPropType.VmwTagCategory);
                        SelectProp(VIPropType.UsedSpace);
                        SelectProp(VIPropType.Location_Path);
                        SelectProp(VIPropType.DatacenterName);
                        break;
                    }
                case 93://Datastore host
                    {
                        // Uses the CustomProperty template and leaves out the datastore cluster,
                        // file system, tag and datacenter entries of code 1.
                        SelectPropCustomProp();
                        SelectProp(VIPropType.Capacity);
                        SelectProp(VIPropType.Free_Space);
                        SelectProp(VIPropType.VMCount);
                        SelectProp(VIPropType.Type);
                        SelectProp(VIPropType.UsedSpace);
                        SelectProp(VIPropType.Location_Path);
                        break;
                    }
                case 145://AGent Managed VM
                    {
                        // Neither this list nor the next adds a custom template, and both use the
                        // protected computers group and backup server links rather than the backup
                        // job link.
                        SelectProp(VIPropType._LINK_BpProtectedComputersGroup_);
                        SelectProp(VIPropType.eviptBackupRPO);
                        SelectProp(VIPropType._LINK_BackupServer_);
                        SelectProp(VIPropType.eviptAgentOperationMode);
                        SelectProp(VIPropType.eviptJobManagementMode);
                        SelectProp(VIPropType.eviptBpAgentPolicyName);
                        SelectProp(VIPropType.eviptClusterName);
                        SelectProp(VIPropType.eviptHasBackups);
                        SelectProp(VIPropType.eviptFQDN);
                        SelectProp(VIPropType.ipAddress);
                        SelectProp(VIPropType.LastRunDate);
                        SelectProp(VIPropType.Location);

                        break;
                    }
                case 167://Application Group
                    {
                        // Differs from the previous list by adding the plugin policy name and the
                        // data backup sessions flag in place of the agent mode, job mode, agent
                        // policy name, cluster name and backups flag.
                        SelectProp(VIPropType._LINK_BpProtectedComputersGroup_);
                        SelectProp(VIPropType.eviptBackupRPO);
                        SelectProp(VIPropType._LINK_BackupServer_);
                        SelectProp(VIPropType.eviptBpEpPluginPolicyName);
                        SelectProp(VIPropType.eviptHasDataBackupSessions);
                        SelectProp(VIPropType.eviptFQDN);
                        SelectProp(VIPropType.ipAddress);
                        SelectProp(VIPropType.LastRunDate);
                        SelectProp(VIPropType.Location);
                        break;
                    }

            }
            return;
        }
    }
}
