/*
 * Wraps a host query record from vCloud, exposing its flags, names, VM count and state. Task
 * status is read once at construction through the service's TaskCache, since the class has no
 * Update. Availability is worked out lazily by pinging the host name the first time IsAvailable is
 * read.
 */
using System;
using System.Net.NetworkInformation;
using EvteTo.vCloud.Api.Schema;
using MelneRio.DataProvider.Api.EntityInterfaces.vCloud;
using MelneRio.Enums;

namespace MelneRio.DataProvider.vCloud
{
    internal class VcHostSystem : IVcdVcHostSystem
    {
        readonly QueryResultHostRecordType m_Record;

        bool m_isAvailable;

        bool m_isPinged;

        VcdTaskStatus m_TaskStatus;

        string m_TaskStatusMessage = string.Empty;

        public VcHostSystem(Service i_Service, QueryResultHostRecordType i_Record)
        {
            m_Record = i_Record;
            String i_TaskStatusMessage;
            EntityManager.GetEntityTaskStatus(i_Record.AnyAttribute, i_Service.TaskCache, out m_TaskStatus, out i_TaskStatusMessage);
            m_TaskStatusMessage = i_TaskStatusMessage;
        }

        public bool IsBusy => m_Record.isBusy;

        public bool IsInMaintenanceMode => m_Record.isInMaintenanceMode;

        public bool IsEnabled => m_Record.isEnabled;

        public bool IsPrepared => m_Record.isPrepared;

        public bool IsSupported => m_Record.isSupported;

        /// <summary>
        /// Reads the record's cross-host flag under this name.
        /// </summary>
        public bool IsNetIsolationEnabled => m_Record.isCrossHostEnabled;

        public bool IsAvailable
        {
            get
            {
                // A completed ping is cached for the object's lifetime, whatever its result.
                if (!m_isPinged)
                    this.ping();

                return m_isAvailable;
            }
        }

        public string Href => m_Record.href;

        public string VcHref => m_Record.vc;

        public string Name => m_Record.name;

        public string VcName => m_Record.vcName;

        public int Status => m_Record.state;

        public int VmCount => m_Record.numberOfVMs;

        int IVcdVcHostSystem.TaskStatus => (int)m_TaskStatus;

        public string TaskStatusMessage => m_TaskStatusMessage;

        private void ping()
        {
            try
            {
                Ping p = new Ping();
                // Pings the host name with a 3000 ms timeout; only a Success reply counts as
                // available.
                PingReply pr = p.Send(this.Name, 3000);

                m_isAvailable = pr?.Status is IPStatus.Success;
                m_isPinged = true;
            }
            catch (Exception e)
            {
                // An exception reports the host as unavailable but leaves m_isPinged false, so the
                // next IsAvailable read pings again.
                Log.Instance.Error(e, $"Failed to get response from vcd host '{Name}'");
                m_isAvailable = false;
                return;
            }
        }
    }
}
