/*
 * Wraps one admin vApp query record as an entity exposing name, href, resource figures, expiry,
 * power state, task status, auto-delete and auto-undeploy times, and the permissions attached to
 * it. The constructor and Update run the same refresh. It first resets the derived fields so that
 * a record lacking a value does not inherit the previous one. It then maps the status string to a
 * power state, reads task status through the service's TaskCache and parses the two date
 * attributes. Users are added through AddUser, handed out as an array copy, and not cleared by
 * Update.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using EvteTo.vCloud.Api.Schema;
using MelneRio.DataProvider.Api;
using MelneRio.DataProvider.Api.EntityInterfaces.vCloud;
using MelneRio.Enums;

namespace MelneRio.DataProvider.vCloud
{
    internal class Vapp : MoRef, IVcdVapp
    {
        internal static string type_name = "CylenoVcdVapp";
        private Service m_Service;

        private QueryResultAdminVAppRecordType m_Record;

        private VcdTaskStatus m_TaskStatus;

        private string m_TaskStatusMessage = string.Empty;

        /// <summary>
        /// DateTime.MinValue marks a vApp with no auto-delete date or one that failed to parse;
        /// AutoUndeployTime uses the same convention.
        /// </summary>
        public DateTime AutoDeleteTime { get; private set; } = DateTime.MinValue;

        public DateTime AutoUndeployTime { get; private set; } = DateTime.MinValue;

        private List<IPermission> m_Users = new();

        public Vapp(Service i_Service, QueryResultAdminVAppRecordType i_Source)
        {
            m_Service = i_Service;
            this.Update(i_Source);
        }

        public void Update(QueryResultAdminVAppRecordType i_Source)
        {
            base.Type = type_name;
            base.Value = EntityManager.GetMorefValueFromHref(i_Source.href, "/vApp/");
            m_Record = i_Source;
            // These resets are overwritten below wherever the record supplies a value.
            m_TaskStatus = VcdTaskStatus.Success;
            AutoDeleteTime = DateTime.MinValue;
            AutoUndeployTime = DateTime.MinValue;
            m_TaskStatusMessage = string.Empty;
            // IsExpired is true only when the record both specifies the flag and sets it.
            IsExpired = i_Source.isExpiredSpecified && i_Source.isExpired;

            if (!string.IsNullOrEmpty(m_Record.status))
            {
                // The comparison ignores case, so 'powered_on' also maps to POWERED_ON. RESOLVED
                // is treated as powered off, and unknown or empty statuses give NONE.
                if (String.Compare(m_Record.status, VappStatus.PoweredOn, StringComparison.OrdinalIgnoreCase) == 0)
                    PowerState = VcdVappPowerState.POWERED_ON;
                else if (String.Compare(m_Record.status, VappStatus.PoweredOff, StringComparison.OrdinalIgnoreCase) == 0)
                    PowerState = VcdVappPowerState.POWERED_OFF;
                else if (String.Compare(m_Record.status, VappStatus.Resolved, StringComparison.OrdinalIgnoreCase) == 0)
                    PowerState = VcdVappPowerState.POWERED_OFF;
                else if (String.Compare(m_Record.status, VappStatus.Suspended, StringComparison.OrdinalIgnoreCase) == 0)
                    PowerState = VcdVappPowerState.SUSPENDED;
                else if (String.Compare(m_Record.status, VappStatus.Mixed, StringComparison.OrdinalIgnoreCase) == 0)
                    PowerState = VcdVappPowerState.MIXED;
                else if (String.Compare(m_Record.status, VappStatus.InconsistentState, StringComparison.OrdinalIgnoreCase) == 0)
                    PowerState = VcdVappPowerState.INCONSISTENT_STATE;
                else
                    PowerState = VcdVappPowerState.NONE;
            }
            else
            {
                PowerState = VcdVappPowerState.NONE;
            }

            String i_TaskStatusMessage;
            // Replaces the Success default set above with the status found from the record's extra
            // attributes and the task cache.
            EntityManager.GetEntityTaskStatus(i_Source.AnyAttribute, m_Service.TaskCache, out m_TaskStatus, out i_TaskStatusMessage);
            m_TaskStatusMessage = i_TaskStatusMessage;

            // Scans the same extra attributes for the two date fields by exact, case-sensitive
            // name; other attributes are ignored.
            foreach (XmlAttribute attribute in i_Source.AnyAttribute)
            {
                switch (attribute.Name)
                {
                    case "autoDeleteDate":
                        try
                        {
                            // Parsed with XmlConvert in UTC mode; a malformed value throws and is
                            // caught below.
                            AutoDeleteTime = XmlConvert.ToDateTime(attribute.Value, XmlDateTimeSerializationMode.Utc);
                        }
                        catch (Exception e)
                        {
                            AutoDeleteTime = DateTime.MinValue;
                            Log.Instance.Error(e, $"Failed to convert autodelete date '{attribute.Value}'");
                        }
                        break;
                    case "autoUndeployDate":
                        try
                        {
                            AutoUndeployTime = XmlConvert.ToDateTime(attribute.Value, XmlDateTimeSerializationMode.Utc);
                        }
                        catch (Exception e)
                        {
                            AutoUndeployTime = DateTime.MinValue;
                            Log.Instance.Error(e, $"Failed to convert autodelete date '{attribute.Value}'");
                        }
                        break;
                }
            }
        }

        public string Name => m_Record.name;

        public IMoRef Parent { get; set; }

        /// <summary>
        /// Unlike the VDC classes, these read the record directly without checking a Specified
        /// flag.
        /// </summary>
        public int CpuAllocationMhz => m_Record.cpuAllocationMhz;

        public int MemoryAllocationMb => m_Record.memoryAllocationMB;

        public long StorageKb => m_Record.storageKB;

        int IVcdVapp.TaskStatus => (int)m_TaskStatus;

        public string TaskStatusMessage => m_TaskStatusMessage;

        public bool IsExpired { get; private set; }

        public string Href => m_Record.href;

        int IVcdVapp.PowerState => (int)PowerState;

        public VcdVappPowerState PowerState { get; private set; }

        public void AddUser(IPermission i_Value)
        {
            m_Users.Add(i_Value);
        }

        public IPermission[] Users
        {
            get
            {
                return m_Users == null ? [] : m_Users.ToArray();
            }
        }
    }
}
