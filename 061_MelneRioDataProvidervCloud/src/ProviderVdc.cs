/*
 * Wraps one provider VDC query record as an entity exposing its name, href, CPU, memory and
 * storage figures, and task status. The constructor delegates to Update, which sets the entity
 * type and id, keeps the record and reads task status from the record's extra attributes through
 * the service's TaskCache. For that reason the service must be assigned before Update runs.
 */
using System;
using EvteTo.vCloud.Api.Schema;
using MelneRio.DataProvider.Api;
using MelneRio.DataProvider.Api.EntityInterfaces.vCloud;
using MelneRio.Enums;

namespace MelneRio.DataProvider.vCloud
{
    internal class ProviderVdc : MoRef, IVcdProviderVdc
    {
        internal static string type_name = "CylenoVcdProviderVdc";
        private Service m_Service;

        private QueryResultVMWProviderVdcRecordType m_Record;

        private VcdTaskStatus m_TaskStatus;

        private string m_TaskStatusMessage = string.Empty;

        public ProviderVdc(Service i_Service, QueryResultVMWProviderVdcRecordType i_Record)
        {
            m_Service = i_Service;
            this.Update(i_Record);
        }

        public void Update(QueryResultVMWProviderVdcRecordType i_Source)
        {
            base.Type = type_name;
            base.Value = HrefToMorefValue(i_Source.href);
            // Replacing the record changes every property below, since each one reads it on
            // access.
            m_Record = i_Source;
            String i_TaskStatusMessage;
            EntityManager.GetEntityTaskStatus(i_Source.AnyAttribute, m_Service.TaskCache, out m_TaskStatus, out i_TaskStatusMessage);
            m_TaskStatusMessage = i_TaskStatusMessage;
        }

        /// <summary>
        /// Takes the '/providervdc/' segment of an href, which is the same rule OrganizationVdc
        /// uses for its ProviderVdcMorefValue, so a provider's id matches the value stored on its
        /// org VDCs.
        /// </summary>
        public static string HrefToMorefValue(string i_Href)
        {
            return EntityManager.GetMorefValueFromHref(i_Href, "/providervdc/");
        }

        public string Name => m_Record.name;

        /// <summary>
        /// Figures the record leaves unspecified read as 0.
        /// </summary>
        public long CpuAllocationMhz => !(m_Record.cpuAllocationMhzSpecified) ? 0 : m_Record.cpuAllocationMhz;

        public long CpuLimitMhz => !(m_Record.cpuLimitMhzSpecified) ? 0 : m_Record.cpuLimitMhz;

        public long CpuUsedMhz => !(m_Record.cpuUsedMhzSpecified) ? 0 : m_Record.cpuUsedMhz;

        public long MemoryAllocationMb => !(m_Record.memoryAllocationMBSpecified) ? 0 : m_Record.memoryAllocationMB;

        public long MemoryLimitMb => !(m_Record.memoryLimitMBSpecified) ? 0 : m_Record.memoryLimitMB;

        public long MemoryUsedMb => !(m_Record.memoryUsedMBSpecified) ? 0 : m_Record.memoryUsedMB;

        public long StorageAllocationMb => !(m_Record.storageAllocationMBSpecified) ? 0 : m_Record.storageAllocationMB;

        public long StorageLimitMb => !(m_Record.storageLimitMBSpecified) ? 0 : m_Record.storageLimitMB;

        public long StorageUsedMb=> !(m_Record.storageUsedMBSpecified) ? 0 : m_Record.storageUsedMB;

        public string Href => m_Record.href;

        /// <summary>
        /// The interface sees the task status as its integer enum value.
        /// </summary>
        int IVcdProviderVdc.TaskStatus => (int)m_TaskStatus;

        public string TaskStatusMessage => m_TaskStatusMessage;
    }
}
