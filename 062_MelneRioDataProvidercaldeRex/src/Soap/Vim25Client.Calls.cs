using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.Threading;
using System.Threading.Tasks;
using System.Xml;
using Evteto.Calderex.Vim;
using NSspi.Contexts;
using NSspi.Credentials;
using EventFilterSpec = Evteto.Calderex.Vim.EventFilterSpec;
using TaskInfo = Evteto.Calderex.Vim.TaskInfo;

namespace MelneRio.DataProvider.caldeRex.Soap
{
   /// <summary>
   /// The vim25 calls of the provider: each one runs through ExecAsync (log lines, fault translation) with the
   /// client's cancellation unless the caller gives its own, and waits for the result.
   /// </summary>
   public partial class Vim25Client
   {
      private TResult Exec<TResult>(Func<VimPortTypeClient, Task<TResult>> func, TimeSpan? timeout = null, CancellationToken? cancel = null)
      {
         ThrowIfDisposed();
         return ExecAsync(func, timeout, cancel ?? _cancel).GetAwaiter().GetResult();
      }

      private void Exec(Func<VimPortTypeClient, Task> func, TimeSpan? timeout = null, CancellationToken? cancel = null)
      {
         Exec(async client =>
         {
            await func(client).ConfigureAwait(false);
            return true;
         }, timeout, cancel);
      }

      #region Session

      public ServiceContent RetrieveServiceContent(ManagedObjectReference serviceInstance) =>
         Exec(client => client.RetrieveServiceContentAsync(serviceInstance));

      public UserSession Login(ManagedObjectReference sessionManager, string userName, string password, string locale) =>
         Exec(client => client.LoginAsync(sessionManager, userName, password, locale));

      /// <summary>
      /// Logs in with the SAML token (from the SSO service) in the request's security header.
      /// </summary>
      public UserSession LoginByToken(ManagedObjectReference sessionManager, XmlElement token, string locale)
      {
         using (_wsTrustBehavior.SetTokenMode(token))
         {
            return Exec(client => client.LoginByTokenAsync(sessionManager, locale));
         }
      }

      /// <summary>
      /// Windows integrated login as the account the process runs under: a Negotiate exchange with the server's
      /// HOST/ principal, whose challenges come back as SSPIChallenge faults.
      /// </summary>
      public UserSession LoginBySspi(ManagedObjectReference sessionManager, string locale)
      {
         using (var credential = new ClientCurrentCredential(PackageNames.Negotiate))
         using (var context = new ClientContext(credential, "HOST/" + Url.Host, ContextAttrib.MutualAuth))
         {
            context.Init(null, out byte[] token);
            while (true)
            {
               try
               {
                  string base64Token = Convert.ToBase64String(token);
                  return Exec(client => client.LoginBySSPIAsync(sessionManager, base64Token, locale));
               }
               catch (FaultException<SSPIChallenge> challenge)
               {
                  context.Init(Convert.FromBase64String(challenge.Detail.base64Token), out token);
               }
            }
         }
      }

      public void Logout(ManagedObjectReference sessionManager) =>
         Exec(client => client.LogoutAsync(sessionManager));

      public string AcquireCloneTicket(ManagedObjectReference sessionManager) =>
         Exec(client => client.AcquireCloneTicketAsync(sessionManager));

      public DateTime CurrentTime(ManagedObjectReference serviceInstance) =>
         Exec(client => client.CurrentTimeAsync(serviceInstance));

      public OptionValue[] QueryOptions(ManagedObjectReference optionManager, string name) =>
         Exec(async client => (await client.QueryOptionsAsync(optionManager, name).ConfigureAwait(false)).returnval);

      #endregion

      #region Property collector

      /// <summary>
      /// All objects the specs select, page after page (RetrievePropertiesEx, then ContinueRetrievePropertiesEx
      /// while the server gives a token). The timeout applies to each call.
      /// </summary>
      public ObjectContent[] RetrieveProperties(ManagedObjectReference propertyCollector, PropertyFilterSpec[] specSet,
         TimeSpan? timeout = null, CancellationToken? cancel = null)
      {
         var objects = new List<ObjectContent>();
         RetrieveResult page = Exec(async client => (await client.RetrievePropertiesExAsync(propertyCollector, specSet, new RetrieveOptions())
            .ConfigureAwait(false)).returnval, timeout, cancel);
         while (page != null)
         {
            if (page.objects != null)
               objects.AddRange(page.objects);
            if (string.IsNullOrEmpty(page.token))
               break;
            string token = page.token;
            page = Exec(client => client.ContinueRetrievePropertiesExAsync(propertyCollector, token), timeout, cancel);
         }
         return objects.ToArray();
      }

      public ManagedObjectReference CreateFilter(ManagedObjectReference propertyCollector, PropertyFilterSpec spec, bool partialUpdates) =>
         Exec(client => client.CreateFilterAsync(propertyCollector, spec, partialUpdates));

      public void DestroyPropertyFilter(ManagedObjectReference filter) =>
         Exec(client => client.DestroyPropertyFilterAsync(filter));

      public UpdateSet CheckForUpdates(ManagedObjectReference propertyCollector, string version) =>
         Exec(client => client.CheckForUpdatesAsync(propertyCollector, version));

      /// <summary>
      /// Waits for the next changes after the version: up to maxWait on the server when it is given (null when
      /// none came), else until there are changes or the call is cancelled.
      /// </summary>
      public UpdateSet WaitForUpdatesEx(ManagedObjectReference propertyCollector, string version, TimeSpan? maxWait,
         CancellationToken? cancel = null)
      {
         WaitOptions options = maxWait.HasValue
            ? new WaitOptions { maxWaitSeconds = (int)maxWait.Value.TotalSeconds, maxWaitSecondsSpecified = true }
            : null;
         return Exec(client => client.WaitForUpdatesExAsync(propertyCollector, version, options), null, cancel);
      }

      #endregion

      #region Events, tasks and alarms

      public ManagedObjectReference CreateCollectorForEvents(ManagedObjectReference eventManager, EventFilterSpec filter, TimeSpan? timeout) =>
         Exec(client => client.CreateCollectorForEventsAsync(eventManager, filter), timeout);

      public ManagedObjectReference CreateCollectorForTasks(ManagedObjectReference taskManager, TaskFilterSpec filter, TimeSpan? timeout) =>
         Exec(client => client.CreateCollectorForTasksAsync(taskManager, filter), timeout);

      public void SetCollectorPageSize(ManagedObjectReference collector, int maxCount) =>
         Exec(client => client.SetCollectorPageSizeAsync(collector, maxCount));

      public void RewindCollector(ManagedObjectReference collector, TimeSpan? timeout) =>
         Exec(client => client.RewindCollectorAsync(collector), timeout);

      public Event[] ReadNextEvents(ManagedObjectReference collector, int maxCount) =>
         Exec(async client => (await client.ReadNextEventsAsync(collector, maxCount).ConfigureAwait(false)).returnval);

      public TaskInfo[] ReadNextTasks(ManagedObjectReference collector, int maxCount) =>
         Exec(async client => (await client.ReadNextTasksAsync(collector, maxCount).ConfigureAwait(false)).returnval);

      public void DestroyCollector(ManagedObjectReference collector) =>
         Exec(client => client.DestroyCollectorAsync(collector));

      public void CancelTask(ManagedObjectReference task) =>
         Exec(client => client.CancelTaskAsync(task));

      public ManagedObjectReference[] GetAlarm(ManagedObjectReference alarmManager, ManagedObjectReference entity) =>
         Exec(async client => (await client.GetAlarmAsync(alarmManager, entity).ConfigureAwait(false)).returnval);

      #endregion

      #region Performance, hosts, vSAN and switches

      public PerfProviderSummary QueryPerfProviderSummary(ManagedObjectReference perfManager, ManagedObjectReference entity) =>
         Exec(client => client.QueryPerfProviderSummaryAsync(perfManager, entity));

      public PerfEntityMetricBase[] QueryPerf(ManagedObjectReference perfManager, PerfQuerySpec[] querySpec, TimeSpan? timeout) =>
         Exec(async client => (await client.QueryPerfAsync(perfManager, querySpec).ConfigureAwait(false)).returnval, timeout);

      public void RefreshHealthStatusSystem(ManagedObjectReference healthStatusSystem) =>
         Exec(client => client.RefreshHealthStatusSystemAsync(healthStatusSystem));

      public DVSManagerDvsConfigTarget QueryDvsConfigTarget(ManagedObjectReference dvSwitchManager, ManagedObjectReference host,
         ManagedObjectReference dvs) =>
         Exec(client => client.QueryDvsConfigTargetAsync(dvSwitchManager, host, dvs));

      /// <summary>
      /// The host's vSAN statistics (JSON) for the labels, without waiting for them.
      /// </summary>
      public Task<string> QueryVsanStatisticsAsync(ManagedObjectReference vsanInternalSystem, string[] labels)
      {
         ThrowIfDisposed();
         return ExecAsync(async client => (await client.QueryVsanStatisticsAsync(vsanInternalSystem, labels).ConfigureAwait(false)).returnval,
            null, _cancel);
      }

      /// <summary>
      /// The host's vSAN cluster directory entries (JSON) for the queries, without waiting for them.
      /// </summary>
      public Task<string> QueryCmmdsAsync(ManagedObjectReference vsanInternalSystem, HostVsanInternalSystemCmmdsQuery[] queries)
      {
         ThrowIfDisposed();
         return ExecAsync(async client => (await client.QueryCmmdsAsync(vsanInternalSystem, queries).ConfigureAwait(false)).returnval,
            null, _cancel);
      }

      #endregion

      #region Virtual machines

      public VirtualMachineMksTicket AcquireMksTicket(ManagedObjectReference vm) =>
         Exec(client => client.AcquireMksTicketAsync(vm));

      public ManagedObjectReference VmPowerOn(ManagedObjectReference vm) =>
         Exec(client => client.PowerOnVM_TaskAsync(vm, null));

      public ManagedObjectReference VmPowerOff(ManagedObjectReference vm) =>
         Exec(client => client.PowerOffVM_TaskAsync(vm));

      public ManagedObjectReference VmReset(ManagedObjectReference vm) =>
         Exec(client => client.ResetVM_TaskAsync(vm));

      public ManagedObjectReference VmSuspend(ManagedObjectReference vm) =>
         Exec(client => client.SuspendVM_TaskAsync(vm));

      public void VmReboot(ManagedObjectReference vm) =>
         Exec(client => client.RebootGuestAsync(vm));

      public void VmShutdownGuest(ManagedObjectReference vm) =>
         Exec(client => client.ShutdownGuestAsync(vm));

      public ManagedObjectReference VmRename(ManagedObjectReference vm, string newName) =>
         Exec(client => client.Rename_TaskAsync(vm, newName));

      public ManagedObjectReference VmDelete(ManagedObjectReference vm) =>
         Exec(client => client.Destroy_TaskAsync(vm));

      public ManagedObjectReference VmSnapshotRemove(ManagedObjectReference snapshot, bool removeChildren, bool consolidate) =>
         Exec(client => client.RemoveSnapshot_TaskAsync(snapshot, removeChildren, consolidate));

      /// <summary>
      /// Disconnects the network cards now and at power on (one reconfiguration).
      /// </summary>
      public ManagedObjectReference VmDisconnectNetwork(ManagedObjectReference vm, List<VirtualEthernetCard> ethernetCards)
      {
         foreach (VirtualEthernetCard card in ethernetCards)
         {
            card.connectable ??= new VirtualDeviceConnectInfo();
            card.connectable.connected = false;
            card.connectable.startConnected = false;
         }
         return ReconfigureCards(vm, ethernetCards);
      }

      /// <summary>
      /// Attaches the network cards to the named network, connected now and at power on (one reconfiguration).
      /// </summary>
      public ManagedObjectReference VmSwitchNetwork(ManagedObjectReference vm, ManagedObjectReference network, string networkName,
         List<VirtualEthernetCard> ethernetCards)
      {
         foreach (VirtualEthernetCard card in ethernetCards)
         {
            card.backing = new VirtualEthernetCardNetworkBackingInfo { deviceName = networkName, network = network };
            card.connectable ??= new VirtualDeviceConnectInfo();
            card.connectable.connected = true;
            card.connectable.startConnected = true;
         }
         return ReconfigureCards(vm, ethernetCards);
      }

      private ManagedObjectReference ReconfigureCards(ManagedObjectReference vm, List<VirtualEthernetCard> ethernetCards)
      {
         var spec = new VirtualMachineConfigSpec
         {
            deviceChange = ethernetCards.ConvertAll(card => new VirtualDeviceConfigSpec
            {
               operation = VirtualDeviceConfigSpecOperation.edit,
               operationSpecified = true,
               device = card
            }).ToArray()
         };
         return Exec(client => client.ReconfigVM_TaskAsync(vm, spec));
      }

      #endregion
   }
}
