using Microsoft.EntityFrameworkCore;
using System.Threading.Tasks;
using System;
using System.Collections.Generic;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Entities.Monitor.Backup;
using Cyleno.Reporter.Shared.Infos.PublicAPI.Backup;
using Cyleno.Reporter.Shared.Interfaces.PublicAPI;
using System.Linq;

namespace Cyleno.Reporter.Service.Managers.PublicAPI
{
    public partial class VbrManager: IVbrManager
    {
        /// <summary>
        /// Mirrors the integer transport mode stored on session tasks. Values must match the stored
        /// numbers, because the query result is cast straight to this type.
        /// </summary>
        private enum BackupProxyTransportModeRaw
        {
            Unknown = 0,
            Automatic = 1,
            San = 2,
            HotAdd = 3,
            Network = 4,
            OnHost = 5,
            HardwareOffhost = 6,
            SmbOffhost = 7,
        }

        private enum InternalRepositoryType
        {
            Unknown = 0,     // Save points with unknown repository type or replicas

            Windows = 1,     //** Save point stored in a repository hosted by a Microsoft Windows server;

            Linux = 2,       //** Save points stored in a repository hosted by a Linux server;

            Share = 3,       //** Save points stored in a network shared folder such as CIFS or NFS exported via Windows\Linux Servers;

            EmcDataDomain = 4, //** Save points stored in a cloud EMC Data Domain appliance that is used as target location for backup files;

            HpStoreOnce = 5, // Save points stored in a repository hosted by a HP StoreOnce device;

            ExaGrid = 6, // Save points stored in a cloud ExaGrid appliance that is used as target location for backup files;

            Cloud = 7, // Save points stored in cloud repository;

            Foreign = 8, // Save points stored in a repository managed by a different VBR instance;

            Sso = 9, // Save points stored in backup repository[moved to object storage storage];

            ExtendableRepository = 10, // Repository that has subordinate extents on different storage infrastructures;

            HpStoreOnceIntegration = 11, // Save points stored in a repository hosted by a HP StoreOnce device with embedded HP Catalyst plug-in;

            AmazonS3 = 12, // Backup Chain Amazon S3;

            AzureStorage = 13, // Backup Chain Azure Object Storage;

            AmazonS3Compatible = 14, // Backup Chain Amazon S3 Compatible;

            AmazonS3External = 15, // External (off-site) Backup Chain Amazon S3;

            AzureExternal = 16, // External (off-site) Backup Chain Azure Object Storage;

            IbmCloudStorage = 17, // Backup Chain IBM Cloud Object;

            QuantumDXi = 18, // Save points stored in a cloud Quantum DXi storage appliance;

            Nfs = 19,

            ExternalPlatform = 20,

            GoogleCloud = 21, // Backup Chain Google Cloud Object;
            AmazonS3Glacier = 22, // Archive Chain Amazon Glacier (AWS S3 Glacier);
            AzureArchiveBlob = 23, // Archive Chain Azure Archive;
            GoogleCloudExternal = 24, // External Backup Chain Google Cloud;

            VoodooS3 = 25,

            AmazonS3GlacierExternal = 26, // External Archive Chain Amazon Glacier (AWS S3 Glacier);
            GoogleArchiveStorageExternal = 27, // External Archive Chain Google Archive Storage;
            AzureArchiveStorageExternal = 28, // External Archive Chain Azure Archive Blob Storage.
        }

        /// <summary>
        /// Returns one entry per valid proxy that appears as a source or target proxy on a session
        /// task started in the last eight days. A proxy with no such task is left out of the
        /// dictionary rather than given a default, so callers must handle missing keys.
        /// </summary>
        public async Task<Dictionary<Guid, BackupProxyTransportMode>>
            GetSuccessfulBackupsProxiesTransportModesAsync(ReporterDbContext context)
        {
            // The proxy set is applied in both queries below, so a task whose proxy is not in this
            // set never contributes a mode.
            var proxyUids = await GetValidBackupProxyUidsAsync(context);

            // The window uses the local clock, so the cutoff moves with the server's time zone.
            // For example, running at 10:00 on the 9th keeps tasks started after 10:00 on the 1st.
            var timeAgo = DateTime.Now.AddDays(-8);
            // Null checks on both mode and proxy let the later Value reads be translated safely.
            // The list contains test is sent to the database as an IN filter.
            var srcTransportModes = await context.BpSessionTask.AsNoTracking()
                .Where(t => t.StartTime > timeAgo
                    && t.SrcTransportMode != null && t.SrcProxyUid != null && proxyUids.Contains(t.SrcProxyUid.Value))
                .Select(t => new
                {
                    proxyUid = t.SrcProxyUid.Value,
                    transportMode = t.SrcTransportMode.Value
                })
                .ToArrayAsync();
            // Same filter applied to the target side of each task, so one task can contribute up
            // to two rows.
            var dstTransportModes = await context.BpSessionTask.AsNoTracking()
                .Where(t => t.StartTime > timeAgo
                    && t.TargetTransportMode != null && t.TargetProxyUid != null && proxyUids.Contains(t.TargetProxyUid.Value))
                .Select(t => new
                {
                    proxyUid = t.TargetProxyUid.Value,
                    transportMode = t.TargetTransportMode.Value
                })
                .ToArrayAsync();

            // Source and target rows are merged before grouping, so a proxy that worked on both
            // sides of a task has both its modes counted together in one group. Lookup keys are
            // unique and no group is empty, so First and ToDictionary cannot fail here.
            var result = srcTransportModes.Concat(dstTransportModes).ToLookup(m => m.proxyUid)
                .Select(l => new
                {
                    proxyUid = l.Key,
                    rawTransportMode = (BackupProxyTransportModeRaw)l.GroupBy(m => m.transportMode)
                        .Select(t => new
                        {
                            transModeType = (int)t.Key,
                            count = t.Count()
                        })
                        .OrderByDescending(t => t.count)
                        .First().transModeType
                })
                .Select(rtm => {
                    // Raw values outside the named members, including Unknown, fall back to
                    // Automatic. Both off-host variants map to the single OffHost value, so the
                    // raw distinction is lost in the result.
                    BackupProxyTransportMode translatedMode = rtm.rawTransportMode switch
                    {
                        BackupProxyTransportModeRaw.Unknown => BackupProxyTransportMode.AutomaticProcessingMode,
                        BackupProxyTransportModeRaw.Automatic => BackupProxyTransportMode.AutomaticProcessingMode,
                        BackupProxyTransportModeRaw.San => BackupProxyTransportMode.DirectSANAccessProxy,
                        BackupProxyTransportModeRaw.HotAdd => BackupProxyTransportMode.HotAddProxy,
                        BackupProxyTransportModeRaw.Network => BackupProxyTransportMode.NetworkProxy,
                        BackupProxyTransportModeRaw.OnHost => BackupProxyTransportMode.OnHostProxy,
                        BackupProxyTransportModeRaw.HardwareOffhost => BackupProxyTransportMode.OffHostProxy,
                        BackupProxyTransportModeRaw.SmbOffhost => BackupProxyTransportMode.OffHostProxy,
                        _ => BackupProxyTransportMode.AutomaticProcessingMode
                    };
                    return new
                    {
                        proxyUid = rtm.proxyUid,
                        transportMode = translatedMode
                    };
                })
                .ToDictionary(kv => kv.proxyUid, kv => kv.transportMode);

            return result;
        }
    }
}
