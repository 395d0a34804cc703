/*
 * Declares one public completion event per remote operation on a client proxy that talks SOAP over
 * HTTP, each typed by its own handler delegate, so a caller can subscribe to the outcome of
 * exactly one kind of call. These are field-like events: each backing delegate starts out null and
 * changes only when callers attach or detach handlers with += and -=. C# lets only the declaring
 * type invoke an event, so outside code can subscribe here but can never raise these events
 * itself. The file defines no methods and holds no state beyond these delegate fields.
 */
namespace Vim2Api {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;

    public partial class VimService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// A handler added twice is stored twice and runs twice each time the event is raised.
        /// Removing it once leaves one copy, and removing a handler that was never added changes
        /// nothing.
        /// </summary>
        public event ReadNextEventsCompletedEventHandler ReadNextEventsCompleted;

        public event ReadPreviousEventsCompletedEventHandler ReadPreviousEventsCompleted;

        /// <summary>
        /// Until a handler is attached, the backing delegate is null, so any code raising this
        /// event must check for null first or it will throw NullReferenceException when no one is
        /// subscribed.
        /// </summary>
        public event CreateCollectorForEventsCompletedEventHandler CreateCollectorForEventsCompleted;

        public event LogUserEventCompletedEventHandler LogUserEventCompleted;

        /// <summary>
        /// Handlers run in the order they were attached. If one throws during an ordinary delegate
        /// invocation, the handlers attached after it do not run for that raise.
        /// </summary>
        public event QueryEventsCompletedEventHandler QueryEventsCompleted;

        public event ReconfigureAutostartCompletedEventHandler ReconfigureAutostartCompleted;

        /// <summary>
        /// The event keeps a strong reference to each handler's target object, so a subscriber
        /// stays reachable for as long as this proxy does unless it detaches.
        /// </summary>
        public event AutoStartPowerOnCompletedEventHandler AutoStartPowerOnCompleted;

        public event AutoStartPowerOffCompletedEventHandler AutoStartPowerOffCompleted;

        public event EnableHyperThreadingCompletedEventHandler EnableHyperThreadingCompleted;

        public event DisableHyperThreadingCompletedEventHandler DisableHyperThreadingCompleted;

        /// <summary>
        /// The event name and its delegate type are separate identifiers. Renaming either means
        /// updating every += and -= site that names it, and the delegate's signature fixes what
        /// arguments subscribers receive.
        /// </summary>
        public event SearchDatastore_TaskCompletedEventHandler SearchDatastore_TaskCompleted;

        public event SearchDatastoreSubFolders_TaskCompletedEventHandler SearchDatastoreSubFolders_TaskCompleted;

        public event DeleteFileCompletedEventHandler DeleteFileCompleted;

        public event QueryAvailableDisksForVmfsCompletedEventHandler QueryAvailableDisksForVmfsCompleted;

        public event QueryVmfsDatastoreCreateOptionsCompletedEventHandler QueryVmfsDatastoreCreateOptionsCompleted;

        public event CreateVmfsDatastoreCompletedEventHandler CreateVmfsDatastoreCompleted;

        public event QueryVmfsDatastoreExtendOptionsCompletedEventHandler QueryVmfsDatastoreExtendOptionsCompleted;

        public event ExtendVmfsDatastoreCompletedEventHandler ExtendVmfsDatastoreCompleted;

        public event CreateNasDatastoreCompletedEventHandler CreateNasDatastoreCompleted;

        public event CreateLocalDatastoreCompletedEventHandler CreateLocalDatastoreCompleted;

        public event RemoveDatastoreCompletedEventHandler RemoveDatastoreCompleted;

        public event ConfigureDatastorePrincipalCompletedEventHandler ConfigureDatastorePrincipalCompleted;

        /// <summary>
        /// Each event has its own delegate type, so a handler written for one completion cannot be
        /// attached to another unless its signature matches that other delegate.
        /// </summary>
        public event QueryAvailablePartitionCompletedEventHandler QueryAvailablePartitionCompleted;

        public event SelectActivePartitionCompletedEventHandler SelectActivePartitionCompleted;

        public event QueryPartitionCreateOptionsCompletedEventHandler QueryPartitionCreateOptionsCompleted;

        public event QueryPartitionCreateDescCompletedEventHandler QueryPartitionCreateDescCompleted;

        public event CreateDiagnosticPartitionCompletedEventHandler CreateDiagnosticPartitionCompleted;

        public event UpdateDefaultPolicyCompletedEventHandler UpdateDefaultPolicyCompleted;

        public event EnableRulesetCompletedEventHandler EnableRulesetCompleted;

        public event DisableRulesetCompletedEventHandler DisableRulesetCompleted;

        public event RefreshFirewallCompletedEventHandler RefreshFirewallCompleted;

        public event CreateUserCompletedEventHandler CreateUserCompleted;

        public event UpdateUserCompletedEventHandler UpdateUserCompleted;

        public event CreateGroupCompletedEventHandler CreateGroupCompleted;

        public event RemoveUserCompletedEventHandler RemoveUserCompleted;

        public event RemoveGroupCompletedEventHandler RemoveGroupCompleted;

        public event AssignUserToGroupCompletedEventHandler AssignUserToGroupCompleted;

        public event UnassignUserFromGroupCompletedEventHandler UnassignUserFromGroupCompleted;

        /// <summary>
        /// Because the class is partial, every event name here must be unique across all
        /// declarations of VimService. A repeated name is a compile error, not an overload.
        /// </summary>
        public event ReconfigureServiceConsoleReservationCompletedEventHandler ReconfigureServiceConsoleReservationCompleted;

        public event UpdateNetworkConfigCompletedEventHandler UpdateNetworkConfigCompleted;

        public event UpdateDnsConfigCompletedEventHandler UpdateDnsConfigCompleted;

        public event UpdateIpRouteConfigCompletedEventHandler UpdateIpRouteConfigCompleted;

        public event UpdateConsoleIpRouteConfigCompletedEventHandler UpdateConsoleIpRouteConfigCompleted;

        public event AddVirtualSwitchCompletedEventHandler AddVirtualSwitchCompleted;

        public event RemoveVirtualSwitchCompletedEventHandler RemoveVirtualSwitchCompleted;

        public event UpdateVirtualSwitchCompletedEventHandler UpdateVirtualSwitchCompleted;

        public event AddPortGroupCompletedEventHandler AddPortGroupCompleted;

        public event RemovePortGroupCompletedEventHandler RemovePortGroupCompleted;

        public event UpdatePortGroupCompletedEventHandler UpdatePortGroupCompleted;

        public event UpdatePhysicalNicLinkSpeedCompletedEventHandler UpdatePhysicalNicLinkSpeedCompleted;

        public event QueryNetworkHintCompletedEventHandler QueryNetworkHintCompleted;

        public event AddVirtualNicCompletedEventHandler AddVirtualNicCompleted;

        public event RemoveVirtualNicCompletedEventHandler RemoveVirtualNicCompleted;

        public event UpdateVirtualNicCompletedEventHandler UpdateVirtualNicCompleted;

        public event AddServiceConsoleVirtualNicCompletedEventHandler AddServiceConsoleVirtualNicCompleted;

        public event RemoveServiceConsoleVirtualNicCompletedEventHandler RemoveServiceConsoleVirtualNicCompleted;

        public event UpdateServiceConsoleVirtualNicCompletedEventHandler UpdateServiceConsoleVirtualNicCompleted;

        public event RestartServiceConsoleVirtualNicCompletedEventHandler RestartServiceConsoleVirtualNicCompleted;

        /// <summary>
        /// Attaching handlers has no effect on whether a call is made. Subscribing only decides who
        /// receives the completion if the class raises it.
        /// </summary>
        public event RefreshNetworkSystemCompletedEventHandler RefreshNetworkSystemCompleted;

        public event UpdateServicePolicyCompletedEventHandler UpdateServicePolicyCompleted;

        public event StartServiceCompletedEventHandler StartServiceCompleted;

        public event StopServiceCompletedEventHandler StopServiceCompleted;

        public event RestartServiceCompletedEventHandler RestartServiceCompleted;

        public event UninstallServiceCompletedEventHandler UninstallServiceCompleted;

        public event RefreshServicesCompletedEventHandler RefreshServicesCompleted;

        public event CheckIfMasterSnmpAgentRunningCompletedEventHandler CheckIfMasterSnmpAgentRunningCompleted;

        public event UpdateSnmpConfigCompletedEventHandler UpdateSnmpConfigCompleted;

        public event RestartMasterSnmpAgentCompletedEventHandler RestartMasterSnmpAgentCompleted;

        public event StopMasterSnmpAgentCompletedEventHandler StopMasterSnmpAgentCompleted;

        public event RetrieveDiskPartitionInfoCompletedEventHandler RetrieveDiskPartitionInfoCompleted;

        public event ComputeDiskPartitionInfoCompletedEventHandler ComputeDiskPartitionInfoCompleted;

        /// <summary>
        /// New completion events follow the same pattern: one public event per operation, typed by
        /// a delegate whose name is the event name followed by EventHandler, as every declaration
        /// here is.
        /// </summary>
        public event UpdateDiskPartitionsCompletedEventHandler UpdateDiskPartitionsCompleted;
    }
}
