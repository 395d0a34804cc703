/*
 * Declares one method per remote operation, and most of them take a ManagedObjectReference naming
 * the server-side object to act on. Long-running operations return CSoapTask wrappers from the
 * Create...Task methods, while query and change methods return their result types directly.
 * Several groups share handles: custom-field definitions are addressed by an integer key, event
 * reading goes from a filter spec to a collector reference to paged reads, and update polling
 * passes a version string in and gets an UpdateSet back. ISoapService extends this interface, so a
 * service object carries all of these calls.
 */
using System;
using System.Collections.Generic;
using Cyleno.Visoap;
using Evteto.Calderex.Vim;

namespace VISoap.DataProvider.Interfaces
{
    /// <summary>
    /// Provides additional set of SOAP helper functions for <see cref="VimPortTypeClient"/> SOAP service.
    /// </summary>
    public interface IVim25ServiceClient
    {
        #region Methods
        /// <summary>
        /// Accepts every filter spec in one call, so several object and property selections can be
        /// batched together; log is a caller switch whose effect depends on the implementation.
        /// </summary>
        ObjectContent[] RetrieveProperties(PropertyFilterSpec[] specSet, bool log);

        /// <summary>
        /// Executes RetrieveUserGroups SOAP request.
        /// </summary>
        UserSearchResult[] RetrieveUserGroups(string domain, string searchStr, string belongsToGroup, string belongsToUser,
            bool exactMatch, bool findUsers, bool findGroups);

        /// <summary>
        /// BaseSoapContentClient.CurrentTime makes the same request against its fixed service
        /// instance.
        /// </summary>
        DateTime CurrentTime(ManagedObjectReference moRef);

        void LogUserEvent(ManagedObjectReference entity, string msg);

        void UpdateOptions(ManagedObjectReference moRef, OptionValue[] changedValue);

        void DeleteFile(ManagedObjectReference moRef, string datastorePath);

        void UnregisterVm(ManagedObjectReference moRef);

        void Reload(ManagedObjectReference moRef);

        DistributedVirtualPort[] FetchDvPorts(ManagedObjectReference moRef, DistributedVirtualSwitchPortCriteria criteria);

        /// <summary>
        /// Gets MKS (remote console) ticket for a managed object.
        /// </summary>
        VirtualMachineMksTicket AcquireMksTicket(ManagedObjectReference moRef);

        /// <summary>
        /// Acquires a service ticket that is a persistent credential to the service (Vcenter or HostAgent).  See EvtetoTicketType enum.  UserName and password credentials to the service are required.
        /// Currently we only support getServiceTicket.
        /// </summary>
        string GetVcTicket(string serviceKey);

        /// <summary>
        /// Returns OptionValue entries, the same type UpdateOptions accepts, so a read-modify-write
        /// of options goes through these two calls.
        /// </summary>
        OptionValue[] QueryOptions(       ManagedObjectReference moRef,        string optionValue);

        PhysicalNicHintInfo[] QueryNetworkHint(   ManagedObjectReference moRef,  string[] devices);

        /// <summary>
        /// Each Create...Task method returns a CSoapTask rather than the operation's own result, so
        /// callers must follow the task to learn the outcome.
        /// </summary>
        CSoapTask CreateRenameTask(       ManagedObjectReference moRef,        string newName);
        CSoapTask CreatePowerOnTask(      ManagedObjectReference moRef,        ManagedObjectReference host);
        CSoapTask CreatePowerOffTask(     ManagedObjectReference moRef);
        CSoapTask CreateRegisterVmTask(   ManagedObjectReference moRef,        string path,    string name,    bool asTemplate,        ManagedObjectReference pool,        ManagedObjectReference host);
        CSoapTask CreateReconfigVmTask(   ManagedObjectReference moRef,         VirtualMachineConfigSpec spec);
        CSoapTask CreateSnapshotTask(     ManagedObjectReference moRef,        string name,    string description,    bool memory,    bool quiesce);
        /// <summary>
        /// removeChildren selects whether snapshots below the one named by moRef are removed as
        /// well.
        /// </summary>
        CSoapTask CreateRemoveSnapshotTask(ManagedObjectReference moRef,       bool removeChildren);
        CSoapTask CreateRevertSnapshotTask(ManagedObjectReference moRef,       ManagedObjectReference host);
        CSoapTask CreateSearchDatastoreTask( ManagedObjectReference moRef,     string datastorePath, HostDatastoreBrowserSearchSpec searchSpec);
        CSoapTask CreateSearchDatastoreSubFoldersTask(ManagedObjectReference moRef, string datastorePath, HostDatastoreBrowserSearchSpec searchSpec);
        CSoapTask CreateCheckProfileComplianceTask( ManagedObjectReference moRef, ManagedObjectReference[] hosts);

        /// <summary>
        /// Takes the task's managed object reference, not a CSoapTask wrapper.
        /// </summary>
        void CancelTask( ManagedObjectReference moRef);
        /// <summary>
        /// key is the integer handle of a custom-field definition; RemoveCustomFieldDef and
        /// RenameCustomFieldDef identify definitions by the same kind of key.
        /// </summary>
        void SetField(        ManagedObjectReference entity,         int key,        string value);
        CustomFieldDef AddCustomFieldDef(        string name);

        void RemoveCustomFieldDef(        int key);
        void RenameCustomFieldDef(        int key,        string name);
        /// <summary>
        /// eventTypes narrows the filter to the listed event type names for entity.
        /// </summary>
        ManagedObjectReference CreateFilterForEvents(        ManagedObjectReference entity,        string[] eventTypes);

        ManagedObjectReference CreateFilterForTask(        ManagedObjectReference entity);

        /// <summary>
        /// The collector reference returned here is the kind ReadEventsFromCollector takes and
        /// reads pages from.
        /// </summary>
        ManagedObjectReference CreateCollectorForEvents(       EventFilterSpec eventFilterSpec);

        /// <summary>
        /// Reads events from the collector.
        /// </summary>
        /// <param name="collector">Managed object reference to the collector.</param>
        /// <param name="pageSize">Size of a page to retrieve.</param>
        /// <returns>Collection of <see cref="Event"/> object wrapped into .NET-friendly model.</returns>
        IList<CutEvent> ReadEventsFromCollector(    ManagedObjectReference collector,    int pageSize);

        void DestroyPropertyFilter(        ManagedObjectReference moRef);

        /// <summary>
        /// The time window and intervalId bound which metric ids are listed for entity.
        /// </summary>
        PerfMetricId[] QueryAvailablePerfMetric(        ManagedObjectReference entity,        DateTime beginTime,        DateTime endTime,        int intervalId);

        PerfProviderSummary QueryPerfProviderSummary(        ManagedObjectReference entity);

        PerfEntityMetricBase[] QueryPerf(       ManagedObjectReference moRef,        PerfQuerySpec[] querySpec);
        LicenseAvailabilityInfo[] QueryLicenseSourceAvailability(        ManagedObjectReference host);
        LicenseFeatureInfo[] QuerySupportedFeatures(        ManagedObjectReference host);
        LicenseUsageInfo QueryLicenseUsage(        ManagedObjectReference host);
        /// <summary>
        /// Unlike the three host-based license queries above it, this one addresses the licence
        /// assignment manager and selects the entity by an id string.
        /// </summary>
        LicenseAssignmentManagerLicenseAssignment[] QueryAssignedLicenses(        ManagedObjectReference licenseAssignmentManager,        string entityId);

        /// <summary>
        /// CheckForUpdates and WaitForUpdates both take a version string and return an UpdateSet;
        /// CancelWaitForUpdates takes no argument and names no particular wait.
        /// </summary>
        UpdateSet CheckForUpdates(        string version);
        UpdateSet WaitForUpdates(        string version);
        void CancelWaitForUpdates();
        #endregion
    }
}
