/*
 * Gives callers one long-lived object for calls to the management service, backed by a SoapSession
 * that the field initializer opens while the object is being constructed. Most public methods
 * forward their arguments unchanged to the current session's Vim25 client and return its result.
 * Reconnect discards the session and builds a new one from the stored connection spec and policy.
 * close and Dispose tear the session down and leave the object without one until the next
 * Reconnect.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Cyleno.Caching;
using MelneRio.NetSec;
using Cyleno.Visoap;
using VISoap.DataProvider.Interfaces;
using VISoap.DataProvider.Models;
using Utilities;
using System.Threading;
using Evteto.Calderex.Vim;
using Type = System.Type;


// ReSharper disable once CheckNamespace
namespace VISoap.DataProvider
{
    public class SoapService(string host, int port, string username, string password, TimeSpan timeout, INetSecPolicy netSecPolicy)
        : CachableObject, ISoapService
    {
        /// <summary>
        /// Kept so that Reconnect can build the replacement session with the same policy.
        /// </summary>
        private readonly INetSecPolicy _netSecPolicy = netSecPolicy;
        /// <summary>
        /// Runs during construction, so creating a SoapService performs the network login, and a
        /// failed login throws from the constructor.
        /// </summary>
        private SoapSession _session = SoapSession.CreateSoapSession(new CServiceConnSpec(host, port, username, password, timeout), netSecPolicy);

        /// <summary>
        /// Resolved through _session on every access, so forwarded calls follow the new session
        /// after a Reconnect. After close, _session is null and any forwarded call throws
        /// NullReferenceException.
        /// </summary>
        private IVim25ServiceClient Vim25Client => _session.Vim25Client;
        /// <summary>
        /// Username, Password, Host and Port keep the constructor values; Reconnect does not change
        /// them.
        /// </summary>
        public string Username { get; } = username;
        public string Password { get; } = password;
        public string Host { get; } = host;
        public int Port { get; } = port;
        /// <summary>
        /// Read from the current session's connection, so it reports only values set through
        /// UpdateTimeout.
        /// </summary>
        public TimeSpan Timeout => _session.Timeout;
        /// <summary>
        /// Reused by every Reconnect. Its timeout is the constructor value, so a new session starts
        /// from that timeout even after UpdateTimeout changed the old one.
        /// </summary>
        public CServiceConnSpec ConnSpec { get; } = new CServiceConnSpec(host, port, username, password, timeout);
        /// <summary>
        /// ApiVersion, Content and ClientConfig come from the SessionInfo captured when the current
        /// session was created and are refreshed only by Reconnect.
        /// </summary>
        public CApiVersion ApiVersion => _session.SessionInfo.ClientConfig.ApiVersion;
        public ServiceContent Content => _session.SessionInfo.ServiceContent;
        public CClientConfig ClientConfig => _session.SessionInfo.ClientConfig;

        /// <summary>
        /// The timeout argument is a delay in milliseconds before logging in again; for example,
        /// 5000 closes the session, waits five seconds and then opens a new one, while 0 reconnects
        /// at once.
        /// </summary>
        public void Reconnect(int timeout)
        {
            BaseLog.WriteLog("Reconnecting session...");
            // The old session is logged out before the wait, so no session is held while the
            // thread sleeps.
            close();
            if(timeout != 0)
            {
                BaseLog.WriteLog("Waiting {0} ms before reconnect", timeout);
                // Blocks the calling thread. Thread.Sleep treats -1 as an infinite wait and throws
                // ArgumentOutOfRangeException for other negative values.
                Thread.Sleep(timeout);
            }

            // If this throws, _session stays null from the close above, and forwarded calls fail
            // until a later Reconnect succeeds.
            _session = SoapSession.CreateSoapSession(ConnSpec , _netSecPolicy);
        }

        /// <summary>
        /// Changes only the current session's binding; the next Reconnect starts again from the
        /// timeout stored in ConnSpec.
        /// </summary>
        public void UpdateTimeout(TimeSpan timeout)
        {
            _session.UpdateTimeout(timeout);
        }

        /// <summary>
        /// The log flag is passed on unchanged; this class adds no logging of its own.
        /// </summary>
        public ObjectContent[] RetrieveProperties(PropertyFilterSpec[] specSet, bool log)
        {
            return Vim25Client.RetrieveProperties(specSet, log);
        }

        public UserSearchResult[] RetrieveUserGroups(string domain, string searchStr, string belongsToGroup, string belongsToUser,
            bool exactMatch, bool findUsers, bool findGroups)
        {
            return Vim25Client.RetrieveUserGroups(domain, searchStr, belongsToGroup, belongsToUser, exactMatch, findUsers, findGroups);
        }

        public DateTime CurrentTime(ManagedObjectReference moRef)
        {
            return Vim25Client.CurrentTime(moRef);
        }

        public void LogUserEvent(ManagedObjectReference entity, string msg)
        {
            Vim25Client.LogUserEvent(entity, msg);
        }

        public void UpdateOptions(ManagedObjectReference moRef, OptionValue[] changedValue)
        {
            Vim25Client.UpdateOptions(moRef, changedValue);
        }

        public void DeleteFile(ManagedObjectReference moRef, string datastorePath)
        {
            Vim25Client.DeleteFile(moRef, datastorePath);
        }

        public void UnregisterVm(ManagedObjectReference moRef)
        {
            Vim25Client.UnregisterVm(moRef);
        }

        public void Reload(ManagedObjectReference moRef)
        {
            Vim25Client.Reload(moRef);
        }

        public DistributedVirtualPort[] FetchDvPorts(ManagedObjectReference moRef, DistributedVirtualSwitchPortCriteria criteria)
        {
            return Vim25Client.FetchDvPorts(moRef, criteria);
        }

        public VirtualMachineMksTicket AcquireMksTicket(ManagedObjectReference moRef)
        {
            return Vim25Client.AcquireMksTicket(moRef);
        }

        public string GetVcTicket(string serviceKey)
        {
            return Vim25Client.GetVcTicket(serviceKey);
        }

        public OptionValue[] QueryOptions(ManagedObjectReference moRef, string optionValue)
        {
            return Vim25Client.QueryOptions(moRef, optionValue);
        }

        public PhysicalNicHintInfo[] QueryNetworkHint(ManagedObjectReference moRef, string[] devices)
        {
            return Vim25Client.QueryNetworkHint(moRef, devices);
        }

        public CSoapTask CreateRenameTask(ManagedObjectReference moRef, string newName)
        {
            return Vim25Client.CreateRenameTask(moRef, newName);
        }

        public CSoapTask CreatePowerOnTask(ManagedObjectReference moRef, ManagedObjectReference host)
        {
            return Vim25Client.CreatePowerOnTask(moRef, host);
        }

        public CSoapTask CreatePowerOffTask(ManagedObjectReference moRef)
        {
            return Vim25Client.CreatePowerOffTask(moRef);
        }

        public CSoapTask CreateRegisterVmTask(ManagedObjectReference moRef, string path, string name, bool asTemplate, ManagedObjectReference pool,
            ManagedObjectReference host)
        {
            return Vim25Client.CreateRegisterVmTask(moRef, path, name, asTemplate, pool, host);
        }

        public CSoapTask CreateReconfigVmTask(ManagedObjectReference moRef, VirtualMachineConfigSpec spec)
        {
            return Vim25Client.CreateReconfigVmTask(moRef, spec);
        }

        public CSoapTask CreateSnapshotTask(ManagedObjectReference moRef, string name, string description, bool memory, bool quiesce)
        {
            return Vim25Client.CreateSnapshotTask(moRef, name, description, memory, quiesce);
        }

        public CSoapTask CreateRemoveSnapshotTask(ManagedObjectReference moRef, bool removeChildren)
        {
            return Vim25Client.CreateRemoveSnapshotTask(moRef, removeChildren);
        }

        public CSoapTask CreateRevertSnapshotTask(ManagedObjectReference moRef, ManagedObjectReference host)
        {
            return Vim25Client.CreateRevertSnapshotTask(moRef, host);
        }

        public CSoapTask CreateSearchDatastoreTask(ManagedObjectReference moRef, string datastorePath, HostDatastoreBrowserSearchSpec searchSpec)
        {
            return Vim25Client.CreateSearchDatastoreTask(moRef, datastorePath, searchSpec);
        }

        public CSoapTask CreateSearchDatastoreSubFoldersTask(ManagedObjectReference moRef, string datastorePath, HostDatastoreBrowserSearchSpec searchSpec)
        {
            return Vim25Client.CreateSearchDatastoreSubFoldersTask(moRef, datastorePath, searchSpec);
        }

        public CSoapTask CreateCheckProfileComplianceTask(ManagedObjectReference moRef, ManagedObjectReference[] hosts)
        {
            return Vim25Client.CreateCheckProfileComplianceTask(moRef, hosts);
        }

        public void CancelTask(ManagedObjectReference moRef)
        {
            Vim25Client.CancelTask(moRef);
        }

        public void SetField(ManagedObjectReference entity, int key, string value)
        {
            Vim25Client.SetField(entity, key, value);
        }

        public CustomFieldDef AddCustomFieldDef(string name)
        {
            return Vim25Client.AddCustomFieldDef(name);
        }

        public void RemoveCustomFieldDef(int key)
        {
            Vim25Client.RemoveCustomFieldDef(key);
        }

        public void RenameCustomFieldDef(int key, string name)
        {
            Vim25Client.RenameCustomFieldDef(key, name);
        }

        public ManagedObjectReference CreateFilterForEvents(ManagedObjectReference entity, string[] eventTypes)
        {
            return Vim25Client.CreateFilterForEvents(entity, eventTypes);
        }

        public ManagedObjectReference CreateFilterForTask(ManagedObjectReference entity)
        {
            return Vim25Client.CreateFilterForTask(entity);
        }

        public ManagedObjectReference CreateCollectorForEvents(EventFilterSpec eventFilterSpec)
        {
            return Vim25Client.CreateCollectorForEvents(eventFilterSpec);
        }

        /// <summary>
        /// pageSize is passed on as given; this class adds no paging or limits.
        /// </summary>
        public IList<CutEvent> ReadEventsFromCollector(ManagedObjectReference collector, int pageSize)
        {
            return Vim25Client.ReadEventsFromCollector(collector, pageSize);
        }

        public void DestroyPropertyFilter(ManagedObjectReference moRef)
        {
            Vim25Client.DestroyPropertyFilter(moRef);
        }

        public PerfMetricId[] QueryAvailablePerfMetric(ManagedObjectReference entity, DateTime beginTime, DateTime endTime, int intervalId)
        {
            return Vim25Client.QueryAvailablePerfMetric(entity, beginTime, endTime, intervalId);
        }

        public PerfProviderSummary QueryPerfProviderSummary(ManagedObjectReference entity)
        {
            return Vim25Client.QueryPerfProviderSummary(entity);
        }

        public PerfEntityMetricBase[] QueryPerf(ManagedObjectReference moRef, PerfQuerySpec[] querySpec)
        {
            return Vim25Client.QueryPerf(moRef, querySpec);
        }

        public LicenseAvailabilityInfo[] QueryLicenseSourceAvailability(ManagedObjectReference host)
        {
            return Vim25Client.QueryLicenseSourceAvailability(host);
        }

        public LicenseFeatureInfo[] QuerySupportedFeatures(ManagedObjectReference host)
        {
            return Vim25Client.QuerySupportedFeatures(host);
        }

        public LicenseUsageInfo QueryLicenseUsage(ManagedObjectReference host)
        {
            return Vim25Client.QueryLicenseUsage(host);
        }

        public LicenseAssignmentManagerLicenseAssignment[] QueryAssignedLicenses(ManagedObjectReference licenseAssignmentManager, string entityId)
        {
            return Vim25Client.QueryAssignedLicenses(licenseAssignmentManager, entityId);
        }

        /// <summary>
        /// CheckForUpdates, WaitForUpdates and CancelWaitForUpdates all use the same client of the
        /// current session.
        /// </summary>
        public UpdateSet CheckForUpdates(string version)
        {
            return Vim25Client.CheckForUpdates(version);
        }

        public UpdateSet WaitForUpdates(string version)
        {
            return Vim25Client.WaitForUpdates(version);
        }

        public void CancelWaitForUpdates()
        {
            Vim25Client.CancelWaitForUpdates();
        }

        /// <summary>
        /// The null-conditional call lets close run again after an earlier close. The
        /// null-forgiving assignment only silences the nullable warning, so the field really is
        /// null afterwards.
        /// </summary>
        public override void close()
        {
            _session?.Dispose();
            _session = null!;
        }

        /// <summary>
        /// Same as close; the session's Dispose is what logs out.
        /// </summary>
        public void Dispose()
        {
            close();
        }
    }
}
