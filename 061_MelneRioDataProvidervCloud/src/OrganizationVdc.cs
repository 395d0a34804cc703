/*
 * Wraps one admin VDC query record as an organization VDC entity, exposing its name, href,
 * resource figures and allocation model, and collecting the networks and permissions other code
 * attaches to it. The constructor and Update run the same refresh. It takes the entity id from the
 * '/vdc/' segment of the href and the parent provider id from the '/providervdc/' segment, maps
 * the numeric allocation model, and reads task status through the service's TaskCache. Networks
 * and users are added one at a time and handed out as array copies, and Update does not clear
 * them.
 */
using System;
using System.Collections.Generic;
using EvteTo.vCloud.Api.Schema;
using MelneRio.DataProvider.Api;
using MelneRio.DataProvider.Api.EntityInterfaces.vCloud;
using MelneRio.Enums;

namespace MelneRio.DataProvider.vCloud
{
    internal class OrganizationVdc : MoRef, IVcdOrganizationVdc
    {
        internal static string type_name = "CylenoVcdOrganizationVdc";
        private Service m_Service;

        private QueryResultAdminVdcRecordType m_Record;

        private VcdTaskStatus m_TaskStatus;

        private List<IVcdNetwork> m_Networks = new();

        private string m_TaskStatusMessage = string.Empty;

        private List<IPermission> m_Users = new();

        public IVcdNetworkPool NetworkPool { get; set; }

        public OrganizationVdc(Service i_Service, QueryResultAdminVdcRecordType i_Source)
        {
            m_Service = i_Service;
            // Update needs m_Service to be assigned already, because it reads m_Service.TaskCache.
            this.Update(i_Source);
        }

        public void Update(QueryResultAdminVdcRecordType i_Source)
        {
            base.Type = type_name;
            base.Value = EntityManager.GetMorefValueFromHref(i_Source.href, "/vdc/");
            ProviderVdcMorefValue = EntityManager.GetMorefValueFromHref(i_Source.providerVdc, "/providervdc/");
            m_Record = i_Source;
            // Uses the typed field when the record marks it as specified, otherwise looks for an
            // 'allocationModel' property by name, and falls back to 0. A record with neither ends
            // up as AllocationPool.
            long l = m_Record.allocationModelSpecified ? m_Record.allocationModel : ObjectContentAccessor.FindPropertyInt(m_Record, "allocationModel", out long allocationModel) ? allocationModel : 0;
            switch (l)
            {
                case VcdAllocationModelValues.AllocationPool:
                    AllocationModel = VcdAllocationModel.AllocationPool;
                    break;
                case VcdAllocationModelValues.PayAsYouGo:
                    AllocationModel = VcdAllocationModel.PayAsYouGo;
                    break;
                case VcdAllocationModelValues.Flex:
                    AllocationModel = VcdAllocationModel.Flex;
                    break;
                case VcdAllocationModelValues.ReservationPool:
                    AllocationModel = VcdAllocationModel.ReservationPool;
                    break;
                case VcdAllocationModelValues.Other:
                    AllocationModel = VcdAllocationModel.Other;
                    break;
                // An unknown code such as 7 is logged, and AllocationModel keeps what it held
                // before, which is the enum default on first construction.
                default:
                    Log.Instance.Error($"Unknown org vdc allocation model - {l}");
                    break;
            }
            String i_TaskStatusMessage;
            // Task status and message are looked up from the record's extra XML attributes using
            // the service's task cache.
            EntityManager.GetEntityTaskStatus(m_Record.AnyAttribute, m_Service.TaskCache, out m_TaskStatus, out i_TaskStatusMessage);
            m_TaskStatusMessage = i_TaskStatusMessage;
        }

        public string Name => m_Record.name;

        public IMoRef Parent { get; set; }

        /// <summary>
        /// The interface sees the allocation model as its integer enum value.
        /// </summary>
        int IVcdOrganizationVdc.AllocationModel => (int)this.AllocationModel;
        public VcdAllocationModel AllocationModel { get; private set; }

        /// <summary>
        /// Each resource figure reads 0 when the record leaves the field unspecified, so 0 can mean
        /// either absent or a real zero.
        /// </summary>
        public long CpuAllocationMhz => !(m_Record.cpuAllocationMhzSpecified) ? 0 : m_Record.cpuAllocationMhz;

        public long CpuLimitMhz => !(m_Record.cpuLimitMhzSpecified) ? 0 : m_Record.cpuLimitMhz;

        public long CpuUsedMhz => !(m_Record.cpuUsedMhzSpecified) ? 0 : m_Record.cpuUsedMhz;

        public long MemoryAllocationMb => !(m_Record.memoryAllocationMBSpecified) ? 0 : m_Record.memoryAllocationMB;

        public long MemoryLimitMb => !(m_Record.memoryLimitMBSpecified) ? 0 : m_Record.memoryLimitMB;

        public long MemoryUsedMb => !(m_Record.memoryUsedMBSpecified) ? 0 : m_Record.memoryUsedMB;

        public long StorageAllocationMb => !(m_Record.storageAllocationMBSpecified) ? 0 : m_Record.storageAllocationMB;

        public long StorageLimitMb => !(m_Record.storageLimitMBSpecified) ? 0 : m_Record.storageLimitMB;

        public long StorageUsedMb => !(m_Record.storageUsedMBSpecified) ? 0 : m_Record.storageUsedMB;

        public string ProviderVdcMorefValue { get; private set; }

        /// <summary>
        /// Returns a copy, so callers cannot change the internal list; duplicates added through
        /// AddNetwork are kept.
        /// </summary>
        public IVcdNetwork[] GetNetworks()
        {
            return m_Networks.ToArray();
        }

        public void AddNetwork(IVcdNetwork i_Network)
        {
            m_Networks.Add(i_Network);
        }

        public string Href => m_Record.href;

        int IVcdOrganizationVdc.TaskStatus => (int)m_TaskStatus;

        public string TaskStatusMessage => m_TaskStatusMessage;

        public void AddUser(IPermission i_Value)
        {
            m_Users.Add(i_Value);
        }

        public IPermission[] Users
        {
            get
            {
                // Returns a snapshot array; the null branch yields an empty array.
                return m_Users == null ? [] : m_Users.ToArray();
            }
        }

        /// <summary>
        /// Pairs a network query record with IP pool used and total counts passed in by the caller;
        /// name and href come from the record.
        /// </summary>
        public class VcdNetwork : IVcdNetwork
        {
            QueryResultOrgVdcNetworkRecordType m_Record;

            public VcdNetwork(QueryResultOrgVdcNetworkRecordType i_Record, int i_IpPoolAddressUsedCount, int i_IpPoolAddressTotalCount)
            {
                m_Record = i_Record;
                IpPoolAddressUsedCount = i_IpPoolAddressUsedCount;
                IpPoolAddressTotalCount = i_IpPoolAddressTotalCount;
            }

            public int IpPoolAddressUsedCount { get; set; }

            public int IpPoolAddressTotalCount { get; set; }

            public string Name => m_Record.name;

            public string Href => m_Record.href;
        }
    }
}
