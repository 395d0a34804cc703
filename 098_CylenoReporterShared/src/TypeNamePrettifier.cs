/*
 * Produces human-readable display names for types, chiefly the API info types listed in
 * PrettyMapping. GetPrettyName first looks for an exact entry in that table. Failing that, it uses
 * the Name of a CustomSwaggerSchemaAttribute on the type, and finally the bare Type.Name. Paired
 * versions of a type, such as an ...Info and ...Info2 class, map to one label so both read the
 * same. The table is built once by the static initializer and is shared by every call.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace Cyleno.Reporter.Shared
{
    /// <summary>
    /// The class is static so that GetPrettyName can be called as an extension method on any Type.
    /// </summary>
    public static class TypeNamePrettifier
    {
        /// <summary>
        /// Matching is by exact type. A subclass or generic instance not listed in PrettyMapping
        /// does not get its base's table label; it falls through to the attribute and name checks.
        /// A null type is not handled, because the dictionary lookup throws ArgumentNullException.
        /// E.g. BackupProxyInfo resolves from the table, an unlisted attributed type resolves from
        /// its attribute, and any other type resolves to its short name.
        /// </summary>
        public static string GetPrettyName(this Type type)
        {
            // The table takes precedence over the attribute, so a type that is both listed and
            // attributed shows the table label. E.g. BackupProxyInfo2 yields "Backup proxy"
            // whatever its attribute says.
            if (PrettyMapping.TryGetValue(type, out var pretty))
            {
                // The label is returned exactly as stored, with no trimming or formatting applied.
                return pretty;
            }
            
            // GetCustomAttribute<T> also searches base classes, and the attribute declares no
            // AttributeUsage, so it is inheritable and single-use. An unlisted derived type
            // therefore takes its base's attribute name. The call returns null when the attribute
            // is absent, and the null-conditional below turns that into the fallback.
            var customSwaggerSchemaAttribute = type.GetCustomAttribute<CustomSwaggerSchemaAttribute>();
            // Null, empty and whitespace-only names all fall back to Type.Name. That is the short
            // name without a namespace and, for generics, includes the arity suffix, e.g.
            // "List`1". A Name of "  " on a class FooInfo therefore yields "FooInfo" rather than
            // blanks.
            return string.IsNullOrWhiteSpace(customSwaggerSchemaAttribute?.Name) ? type.Name : customSwaggerSchemaAttribute.Name;
        }

        /// <summary>
        /// Keys use the default Type equality, so only the exact runtime type matches. The
        /// collection initializer calls Add for each pair. Listing a type twice therefore throws
        /// during type initialization and makes the whole class unusable, while labels may repeat
        /// freely. The field is readonly but the dictionary is not. Code can add or replace entries
        /// through IDictionary, and every later GetPrettyName call sees the change.
        /// </summary>
        public static readonly IDictionary<Type, string> PrettyMapping = new Dictionary<Type, string>
        {
            { typeof(Infos.PublicAPI.Alarms.AlarmTemplateInfo), "Alarm template" },
            { typeof(Infos.PublicAPI.Vb365.Vb365BackupProxyPoolInfo), "Backup proxy pool" },
            { typeof(Infos.PublicAPI.Backup.BackupProxyInfo), "Backup proxy" },
            { typeof(Infos.PublicAPI.Backup.BackupProxyInfo2), "Backup proxy" },
            { typeof(Infos.PublicAPI.Backup.BackupServerInfo), "Cyleno Backup & Replication server" },
            { typeof(Infos.PublicAPI.BusinessView.BusinessViewCategoryInfo), "Business View category" },
            { typeof(Infos.PublicAPI.BusinessView.BusinessViewGroupInfo), "Business View group" },
            { typeof(Infos.PublicAPI.CloudDirector.CloudDirectorObjectRelationsInfo), "EvteTo Cloud Director infrastructure object" },
            { typeof(Infos.PublicAPI.CloudDirector.CloudDirectorVAppInfo), "EvteTo Cloud Director vApp" },
            { typeof(Infos.PublicAPI.CloudConnect.CloudGatewayInfo), "Cloud gateway" },
            { typeof(Infos.PublicAPI.CloudConnect.CloudGatewayPoolInfo), "Cloud gateway pool" },
            { typeof(Infos.PublicAPI.Backup.EnterpriseManagerServerInfo), "Cyleno Backup Enterprise Manager server" },
            { typeof(Infos.PublicAPI.HyperV.HyperVFileServerInfo), "Microsoft Hyper-V file server" },
            { typeof(Infos.PublicAPI.HyperV.HyperVFileShareInfo), "Microsoft Hyper-V file share" },
            { typeof(Infos.PublicAPI.HyperV.HyperVHostGroupInfo), "Microsoft Hyper-V host group" },
            { typeof(Infos.PublicAPI.HyperV.HyperVObjectRelationsInfo), "Microsoft Hyper-V infrastructure object" },
            { typeof(Infos.PublicAPI.HyperV.HyperVPhysicalDiskInfo), "Microsoft Hyper-V physical disk" },
            { typeof(Infos.PublicAPI.HyperV.HyperVVmInfo), "Microsoft Hyper-V VM" },
            { typeof(Infos.PublicAPI.CloudDirector.OrganizationInfo), "Organization" },
            { typeof(Infos.PublicAPI.CloudDirector.OrganizationVdcInfo), "Organization VDC" },
            { typeof(Infos.PublicAPI.ProtectedData.CloudVm.ProtectedCloudVmInfo), "Protected cloud VM" },
            { typeof(Infos.PublicAPI.ProtectedData.CloudVm.ProtectedCloudVmInfo2), "Protected cloud VM" },
            { typeof(Infos.PublicAPI.CloudDirector.ProviderVdcInfo), "Provider VDC" },
            { typeof(Infos.PublicAPI.Backup.TapeServerInfo), "Tape server" },
            { typeof(Infos.PublicAPI.CloudConnect.TenantInfo), "Tenant" },
            { typeof(Infos.PublicAPI.CloudConnect.TenantQuotasInfo), "Tenant quota" },
            { typeof(Infos.PublicAPI.Alarms.TriggeredAlarmInfo), "Triggered alarm" },
            { typeof(Infos.PublicAPI.Backup.VbrObjectRelationsInfo), "Cyleno Backup & Replication infrastructure object" },
            { typeof(Infos.PublicAPI.Backup.WanAcceleratorInfo), "WAN accelerator" },
            { typeof(Infos.PublicAPI.VbrJobs.AgentBackupJobInfo), "Cyleno backup agent job" },
            { typeof(Infos.PublicAPI.VbrJobs.AgentBackupJobInfo2), "Cyleno backup agent job" },
            { typeof(Infos.PublicAPI.VbrJobs.AgentPolicyInfo), "Cyleno backup agent policy" },
            { typeof(Infos.PublicAPI.VbrJobs.AgentPolicyInfo2), "Cyleno backup agent policy" },
            { typeof(Infos.PublicAPI.VbrJobs.ApplicationBackupJobInfo), "Enterprise application backup job" },
            { typeof(Infos.PublicAPI.VbrJobs.ApplicationBackupJobInfo2), "Enterprise application backup job" },
            { typeof(Infos.PublicAPI.Applications.ApplicationInfo), "Enterprise application" },
            { typeof(Infos.PublicAPI.Repositories.ArchiveTierExtentInfo), "Archive tier extent" },
            { typeof(Infos.PublicAPI.BackupAgent.BackupAgentInfo), "Cyleno backup agent" },
            { typeof(Infos.PublicAPI.VbrJobs.BackupCopyJobInfo), "Backup copy job" },
            { typeof(Infos.PublicAPI.VbrJobs.BackupCopyJobInfo2), "Backup copy job" },
            { typeof(Infos.PublicAPI.Repositories.BackupRepositoryInfo), "Backup repository" },
            { typeof(Infos.PublicAPI.VbrJobs.BackupToTapeJobInfo), "Backup to tape job" },
            { typeof(Infos.PublicAPI.VbrJobs.BackupToTapeJobInfo2), "Backup to tape job" },
            { typeof(Infos.PublicAPI.Repositories.CapacityTierExtentInfo), "Capacity tier extent" },
            { typeof(Infos.PublicAPI.VbrJobs.CdpPolicyInfo), "CDP policy" },
            { typeof(Infos.PublicAPI.VbrJobs.CdpPolicyInfo2), "CDP policy" },
            { typeof(Infos.PublicAPI.PublicCloud.CloudBackupPolicyInfo), "Cloud backup policy" },
            { typeof(Infos.PublicAPI.VbrJobs.CloudDirectorBackupJobInfo), "EvteTo Cloud Director backup job" },
            { typeof(Infos.PublicAPI.VbrJobs.CloudDirectorBackupJobInfo2), "EvteTo Cloud Director backup job" },
            { typeof(Infos.PublicAPI.CloudDirector.CloudDirectorInfo), "EvteTo Cloud Director server" },
            { typeof(Infos.PublicAPI.VbrJobs.CloudDirectorReplicationJobInfo), "EvteTo Cloud Director replication job" },
            { typeof(Infos.PublicAPI.VbrJobs.CloudDirectorReplicationJobInfo2), "EvteTo Cloud Director replication job" },
            { typeof(Infos.PublicAPI.VbrJobs.FailoverPlanInfo), "Failover plan job" },
            { typeof(Infos.PublicAPI.VbrJobs.FileBackupJobInfo), "File backup job" },
            { typeof(Infos.PublicAPI.VbrJobs.FileBackupJobInfo2), "File backup job" },
            { typeof(Infos.PublicAPI.VbrJobs.FileCopyJobInfo), "File copy job" },
            { typeof(Infos.PublicAPI.VbrJobs.FileCopyJobInfo2), "File copy job" },
            { typeof(Infos.PublicAPI.VbrJobs.FileToTapeJobInfo), "File to tape job" },
            { typeof(Infos.PublicAPI.VbrJobs.FileToTapeJobInfo2), "File to tape job" },
            { typeof(Infos.PublicAPI.VbrJobs.ObjectToTapeJobInfo), "Object to tape backup job" },
            { typeof(Infos.PublicAPI.HyperV.HyperVClusterInfo), "Hyper-V cluster" },
            { typeof(Infos.PublicAPI.HyperV.HyperVCsvInfo), "Hyper-V CSV" },
            { typeof(Infos.PublicAPI.HyperV.HyperVHostInfo), "Hyper-V host" },
            { typeof(Infos.PublicAPI.HyperV.HyperVScVmmServerInfo), "SCVMM server" },
            { typeof(Infos.PublicAPI.Repositories.ExternalRepositoryInfo), "External backup repository" },
            { typeof(Infos.PublicAPI.Repositories.ObjectStorageInfo), "Object storage" },
            { typeof(Infos.PublicAPI.Repositories.PerformanceTierExtentInfo), "Performance tier extent" },
            { typeof(Infos.PublicAPI.ProtectedData.Applications.ProtectedApplicationInfo), "Protected enterprise application" },
            { typeof(Infos.PublicAPI.ProtectedData.Applications.ProtectedApplicationInfo2), "Protected enterprise application" },
            { typeof(Infos.PublicAPI.ProtectedData.Computer.ProtectedComputerInfo), "Protected computer" },
            { typeof(Infos.PublicAPI.ProtectedData.Computer.ProtectedComputerInfo2), "Protected computer" },
            { typeof(Infos.PublicAPI.ProtectedData.UnstructuredData.FileShare.ProtectedFileShareInfo), "Protected file share" },
            { typeof(Infos.PublicAPI.ProtectedData.UnstructuredData.FileShare.ProtectedFileShareInfo2), "Protected file share" },
            { typeof(Infos.PublicAPI.ProtectedData.Vm.ProtectedVmInfo), "Protected VM" },
            { typeof(Infos.PublicAPI.ProtectedData.Vm.ProtectedVmInfo2), "Protected VM" },
            { typeof(Infos.PublicAPI.Repositories.ScaleoutRepositoryInfo), "Scale-out repository" },
            { typeof(Infos.PublicAPI.VbrJobs.SureBackupJobInfo), "Sure backup job" },
            { typeof(Infos.PublicAPI.VbrJobs.SureBackupJobInfo2), "Sure backup job" },
            { typeof(Infos.PublicAPI.Vb365Jobs.Vb365BackupJob), "Cyleno Backup for Microsoft 365 backup job" },
            { typeof(Infos.PublicAPI.Vb365.Vb365BackupProxyInfo), "Cyleno Backup for Microsoft 365 backup proxy" },
            { typeof(Infos.PublicAPI.Vb365.Vb365BackupRepositoryInfo), "Cyleno Backup for Microsoft 365 backup repository" },
            { typeof(Infos.PublicAPI.Vb365Jobs.Vb365CopyJob), "Cyleno Backup for Microsoft 365 backup copy job" },
            { typeof(Infos.PublicAPI.Vb365.Vb365GroupInfo), "Microsoft 365 group" },
            { typeof(Infos.PublicAPI.Vb365.Vb365ObjectRelationsInfo), "Cyleno Backup for Microsoft 365 object" },
            { typeof(Infos.PublicAPI.Vb365.Vb365ObjectStorageRepositoryInfo), "Cyleno Backup for Microsoft 365 object storage repository" },
            { typeof(Infos.PublicAPI.Vb365.Vb365OrganizationInfo), "Microsoft 365 organization" },
            { typeof(Infos.PublicAPI.Vb365.Vb365ServerInfo), "Cyleno Backup for Microsoft 365 server" },
            { typeof(Infos.PublicAPI.Vb365.Vb365SiteInfo), "Microsoft 365 site" },
            { typeof(Infos.PublicAPI.Vb365.Vb365TeamInfo), "Microsoft Teams team" },
            { typeof(Infos.PublicAPI.Vb365.Vb365UserInfo), "Microsoft 365 user" },
            { typeof(Infos.PublicAPI.CaldeRex.VCenterServerInfo), "vCenter Server" },
            { typeof(Infos.PublicAPI.VbrJobs.VmBackupJobInfo), "VM backup job" },
            { typeof(Infos.PublicAPI.VbrJobs.VmBackupJobInfo2), "VM backup job" },
            { typeof(Infos.PublicAPI.VbrJobs.VmCopyJobInfo), "VM copy job" },
            { typeof(Infos.PublicAPI.VbrJobs.VmCopyJobInfo2), "VM copy job" },
            { typeof(Infos.PublicAPI.VbrJobs.VmReplicationJobInfo), "VM replication job" },
            { typeof(Infos.PublicAPI.VbrJobs.VmReplicationJobInfo2), "VM replication job" },
            { typeof(Infos.PublicAPI.VbrJobs.VmSnapshotOnlyJobInfo), "VM snapshot-only job" },
            { typeof(Infos.PublicAPI.VbrJobs.VmSnapshotOnlyJobInfo2), "VM snapshot-only job" },
            { typeof(Infos.PublicAPI.CaldeRex.CaldeRexDatastoreClusterInfo), "EvteTo caldeRex datastore cluster" },
            { typeof(Infos.PublicAPI.CaldeRex.CaldeRexDatastoreInfo), "EvteTo caldeRex datastore" },
            { typeof(Infos.PublicAPI.CaldeRex.CaldeRexHostAndClusterFolderInfo), "EvteTo caldeRex host and cluster folder" },
            { typeof(Infos.PublicAPI.CaldeRex.CaldeRexHostClusterInfo), "EvteTo caldeRex cluster" },
            { typeof(Infos.PublicAPI.CaldeRex.CaldeRexHostInfo), "EvteTo caldeRex host" },
            { typeof(Infos.PublicAPI.CaldeRex.CaldeRexObjectRelationsInfo), "EvteTo caldeRex infrastructure object" },
            { typeof(Infos.PublicAPI.CaldeRex.CaldeRexResourcePoolInfo), "EvteTo caldeRex resource pool" },
            { typeof(Infos.PublicAPI.CaldeRex.CaldeRexVAppInfo), "EvteTo caldeRex vApp" },
            { typeof(Infos.PublicAPI.CaldeRex.CaldeRexVmInfo), "EvteTo caldeRex VM" },
            { typeof(Infos.PublicAPI.ProtectedData.Vb365.Vb365ProtectedUserInfo), "Microsoft 365 protected user" },
            { typeof(Infos.PublicAPI.ProtectedData.Vb365.Vb365ProtectedUserInfo2), "Microsoft 365 protected user" },
            { typeof(Infos.PublicAPI.ProtectedData.Vb365.Vb365ProtectedTeamInfo), "Microsoft Teams protected team" },
            { typeof(Infos.PublicAPI.ProtectedData.Vb365.Vb365ProtectedTeamInfo2), "Microsoft Teams protected team" },
            { typeof(Infos.PublicAPI.ProtectedData.Vb365.Vb365ProtectedSiteInfo), "Microsoft 365 protected site" },
            { typeof(Infos.PublicAPI.ProtectedData.Vb365.Vb365ProtectedSiteInfo2), "Microsoft 365 protected site" },
            { typeof(Infos.PublicAPI.ProtectedData.Vb365.Vb365ProtectedGroupInfo), "Microsoft 365 protected group" },
            { typeof(Infos.PublicAPI.ProtectedData.Vb365.Vb365ProtectedGroupInfo2), "Microsoft 365 protected group" },
            { typeof(Infos.PublicAPI.CloudDirector.CloudDirectorDatastoreInfo), "EvteTo Cloud Director datastore" },
            { typeof(Infos.PublicAPI.PublicCloud.CloudVmInfo), "Cloud VM" },
            { typeof(Infos.PublicAPI.VbrJobs.TransactionLogBackupJobInfo), "Transaction log backup job" },
            { typeof(Infos.PublicAPI.VbrJobs.TransactionLogBackupJobInfo2), "Transaction log backup job" },
            { typeof(Infos.PublicAPI.PublicCloud.CloudVmPolicyInfo), "Cloud VM policy" },
            { typeof(Infos.PublicAPI.PublicCloud.CloudFileSharePolicyInfo), "Cloud file share policy" },
            { typeof(Infos.PublicAPI.PublicCloud.CloudDatabasePolicyInfo), "Cloud database policy" },
            { typeof(Infos.PublicAPI.PublicCloud.CloudNetworkPolicyInfo), "Cloud network policy" },
            { typeof(Infos.PublicAPI.VbrJobs.ObjectStorageBackupJobInfo), "Object storage backup job" },
            {
                typeof(Infos.PublicAPI.ProtectedData.UnstructuredData.ObjectStorage.ProtectedObjectStorageBackupInfo),
                "Object storage backup"
            },
            {
                typeof(Infos.PublicAPI.ProtectedData.UnstructuredData.ObjectStorage.ProtectedObjectStorageBackupRestorePointInfo),
                "Object storage backup restore point"
            },
            {
                typeof(Infos.PublicAPI.ProtectedData.UnstructuredData.ObjectStorage.ProtectedObjectStorageInfo),
                "Object storage backup"
            }
        };
    }
}
