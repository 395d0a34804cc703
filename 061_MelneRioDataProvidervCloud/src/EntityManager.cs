/*
 * Loads the cloud director's inventory through blocking query and admin calls and keeps it in
 * memory as a set of moref entities for lookups by moref value. LoadEntities is the main pass: it
 * clears the caches, then reads provider VDCs, virtual centers, resource pool relations,
 * organizations, users, network pools, VDCs, vApps and VMs in an order where each parent map
 * exists before its children are linked. The other Load methods each run one query and wrap the
 * records, and some resolve entities through FindEntity, so they depend on a prior LoadEntities.
 * Local users open their own tenant or provider connections and, on each LoadEntities, add
 * permissions to the entities just loaded.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Runtime.CompilerServices;
using System.Xml;
using EvteTo.vCloud.Api.Schema;
using MelneRio.DataProvider.vCloud.DnParser;
using MelneRio.DataProvider.Api;
using MelneRio.DataProvider.Api.EntityInterfaces;
using MelneRio.DataProvider.Api.EntityInterfaces.EvteTo;
using MelneRio.DataProvider.Api.EntityInterfaces.vCloud;
using MelneRio.Enums;
using MelneRio.EvteTo.vCloud.Api;
using ApiException = MelneRio.EvteTo.vCloud.Api.ApiException;

namespace MelneRio.DataProvider.vCloud
{
   /// <summary>
   /// Every async client call is awaited with GetAwaiter().GetResult(), so each method blocks its
   /// caller until the query finishes, and query exceptions surface unwrapped.
   /// </summary>
   class EntityManager : IEntityManagerVcloud
   {
      private Service           m_Service;
      /// <summary>
      /// Lookups elsewhere build a MoRef with an empty type string and only a value, so finding an
      /// entity relies on this comparer matching on the value alone. Adding an entity whose value
      /// is already present leaves the first one in place.
      /// </summary>
      private HashSet<IMoRef>   m_Entities = new HashSet<IMoRef>(MoRefEqualityComparerByOnlyValue.Instance);
      /// <summary>
      /// Keyed by the virtual center href. LoadEntities fills General and SetVcenterCreds fills
      /// credentials, and neither clears the map, so credentials and connection state survive each
      /// reload.
      /// </summary>
      private Dictionary<string, VcInternalInfo> m_VirtualCenters = new Dictionary<string, VcInternalInfo>();

      public Connection Connection { get; }

      private int       m_AllowedTimeDiffInSec = 600;
      private bool      m_UseIntVcApi = true;

      /// <summary>
      /// The organization maps are rebuilt on every LoadEntities. The name map is used to parent
      /// VDCs and by FindOrgByName, and the moref-value map is used to attach LDAP users.
      /// </summary>
      private Dictionary<string, Organization>  m_OrgByName        = new Dictionary<string, Organization>();
      private Dictionary<string, Organization>  m_OrgByMorefValue  = new Dictionary<string, Organization>();
      private List<IVcdProviderVdcResourcePoolRelation> m_ProviderRpRelations
                                                = new List<IVcdProviderVdcResourcePoolRelation>();
      /// <summary>
      /// Cleared at the start of LoadEntities and refilled only by the local users' permission
      /// updates at its end, so the Users property reflects the last completed load.
      /// </summary>
      private List<IPermission>                 m_Users            = new List<IPermission>();
      private List<LocalUser>                   m_LocalUsers       = new List<LocalUser>();
      /// <summary>
      /// Snapshot of the organizations from the last load, read by LocalUser's constructor to find
      /// the organizations a user belongs to.
      /// </summary>
      private List<Organization>                m_UserOrganizations = new List<Organization>();

      /// <summary>
      /// Guards m_LocalUsers and m_UserOrganizations, which ImpersonateLocalVcdUser, LoadEntities
      /// and the LocalUser constructor all reach.
      /// </summary>
      private object                            m_LocalUsersGuard  = new object();

      private readonly string m_VcdLogin = string.Empty;
      private readonly string m_VcdPassword = string.Empty;

      /// <summary>
      /// The connection is taken from the service once here and is used for every query this
      /// manager makes.
      /// </summary>
      public EntityManager(Service i_Service, int i_AllowedTimeDiffInSec, bool i_UseIntVcApi,
         string i_VcdLogin, string i_VcdPassword)
      {
         m_Service        = i_Service;
         Connection       = i_Service.Connection;
         m_AllowedTimeDiffInSec = i_AllowedTimeDiffInSec;
         m_UseIntVcApi    = i_UseIntVcApi;
         m_VcdLogin       = i_VcdLogin;
         m_VcdPassword    = i_VcdPassword;     
      }
      /// <summary>
      /// Returns the live dictionary, not a copy, so callers see later reloads and credential
      /// changes.
      /// </summary>
      public Dictionary<string, VcInternalInfo> GetVcs()
      {          
         return m_VirtualCenters;
      }

      /// <summary>
      /// Each blocking task is linked to an entity through the task cache: the cached task's object
      /// href is turned into a moref value and looked up in the entity set. The entity stays null
      /// when the task isn't cached, has no object, or its entity wasn't loaded.
      /// </summary>
      public IVcdBlockingTask[] LoadBlockingTasks()
      {
         List<QueryResultBlockingTaskRecordType> tasks =
            Connection.Client
               .QueryService.QueryAllRecordsAsync<QueryResultBlockingTaskRecordType>("blockingTask")
               .GetAwaiter()
               .GetResult();

         var blockingTasks = new List<IVcdBlockingTask>(tasks.Count);
         foreach (var record in tasks)
         {
            IMoRef entity = null;

            var taskRecord = m_Service
               .TaskCache
               .TryGetTask(record.task);

            if (taskRecord != null && !string.IsNullOrEmpty(taskRecord._object))
            {
               // A MoRef with an empty type is enough here because the set matches on value.
               m_Entities.TryGetValue(new MoRef(string.Empty, GetMorefValueFromHref(taskRecord._object)), out entity);
            }

            blockingTasks.Add(
               new VcdBlockingTask(record, entity));
         }

         return blockingTasks.ToArray();
      }

      /// <summary>
      /// A record that fails to convert is logged by name and skipped, so one bad record doesn't
      /// lose the rest.
      /// </summary>
      public IVcdStrandedItem[] LoadStrandedItems()
      {
         List<QueryResultStrandedItemRecordType> tasks =
            Connection.Client
                      .QueryService.QueryAllRecordsAsync<QueryResultStrandedItemRecordType>("strandedItem")
                      .GetAwaiter()
                      .GetResult();

         var strandedItems = new List<IVcdStrandedItem>(tasks.Count);

         foreach (var record in tasks)
         {
            IVcdStrandedItem strandedItem = null;

            try
            {
               strandedItem = new VcdStrandedItem(record);
            }
            catch (Exception ex)
            {
               Log.Instance.Error(ex, "Failed to create stranded item object " + record.name);
               continue;
            }
            strandedItems.Add(strandedItem);
         }

         return strandedItems.ToArray();
      }

      /// <summary>
      /// Any query failure, including a failed connection, yields an empty list instead of an
      /// exception, so callers can't tell an error from no records.
      /// </summary>
      List<TRecord> queryRecords<TRecord>(string objectType) where TRecord : QueryResultRecordType
      {
         try
         {
            var list = Connection.Client.QueryService.QueryAllRecordsAsync<TRecord>(objectType)
                           .GetAwaiter().GetResult();
            return list;
         }
         catch (Exception)
         {
            return new List<TRecord>();
         }
      }

      /// <summary>
      /// Connection details of one virtual center taken from a query record; Id is the record href,
      /// which is also the key of m_VirtualCenters.
      /// </summary>
      public class VcloudVcInfo : IVcloudVcInfo
      {
         public VcloudVcInfo(QueryResultVirtualCenterRecordType record)
         {
            Id = record.href;
            Uri uri = new Uri(record.url);
            Hostname = uri.Host;
            Port = uri.Port;
            InstanceId = record.uuid;
         }
            
         public string Id { get; set; }
         public string Hostname { get; set; }
         public int    Port { get; set; }
         public string InstanceId { get; set; }
      }

      /// <summary>
      /// Per virtual center state: General is replaced on each entity load, while credentials and
      /// connection objects persist across loads.
      /// </summary>
      public class VcInternalInfo
      {
         public VcloudVcInfo General { get; set; }
         public List<ProviderVdc> Providers { get; protected set; }

         public string Username { get; set; }
         public string Password { get; set; }

         public bool PerfManagerInitialized { get; set; }
         public bool EventManagerInitialized { get; set; }
         public IService DataProvider { get; set; }
         public IEntityIncUpdater EntityUpdater { get; set; }

         public VcInternalInfo()
         {
            Providers = new List<ProviderVdc>();
         }

         /// <summary>
         /// Drops connection-derived state but keeps General, Username and Password.
         /// </summary>
         public void ClearConnectionData()
         {
            DataProvider = null;
            EntityUpdater = null;
            PerfManagerInitialized = false;
            EventManagerInitialized = false;
            Providers.Clear();
         }
      }

      /// <summary>
      /// Reads an entity's taskStatus and task attributes; when several taskStatus attributes
      /// appear, the last one wins. Values outside the five known words leave the status Unknown.
      /// The message stays empty unless the status is Unknown, Error or Warning and the task is in
      /// the cache.
      /// </summary>
      public static void GetEntityTaskStatus(
         IEnumerable<XmlAttribute> i_Attrs,
         TaskCache i_TaskCache,
         out VcdTaskStatus o_Status,
         out string o_Message)
      {
         o_Status = VcdTaskStatus.Unknown;
         o_Message = string.Empty;
         if (i_Attrs == null)
            return;

         string taskUrl = string.Empty;

         foreach (XmlAttribute attr in i_Attrs)
         {
            switch (attr.Name)
            {
               case "taskStatus":
                  switch (attr.Value)
                  {
                     case "success":
                        o_Status = VcdTaskStatus.Success;
                        break;
                     case "warning":
                        o_Status = VcdTaskStatus.Warning;
                        break;
                     case "error":
                        o_Status = VcdTaskStatus.Error;
                        break;
                     case "running":
                        o_Status = VcdTaskStatus.Running;
                        break;
                     case "aborted":
                        o_Status = VcdTaskStatus.Aborted;
                        break;
                     default:
                        o_Status = VcdTaskStatus.Unknown;
                        break;
                  }
                  break;

               case "task":
                  taskUrl = attr.Value;
                  break;
            }
         }

         // For Success, Running and Aborted no cache lookup is made and the message stays empty.
         switch (o_Status)
         {
            case VcdTaskStatus.Unknown:
            case VcdTaskStatus.Error:
            case VcdTaskStatus.Warning:
            {
               var taskRecord = i_TaskCache.TryGetTask(taskUrl);
               if (taskRecord != null)
               {
                  XmlAttribute attr =
                     taskRecord.AnyAttribute.FirstOrDefault(attr => attr.Name == "debugInformation");

                  // debugInformation is preferred; adminDetails is used only when debugInformation
                  // is absent or empty. The chosen text is trimmed.
                  if (attr == null || string.IsNullOrEmpty(attr.Value))
                  {
                     attr = taskRecord.AnyAttribute.FirstOrDefault(attr => attr.Name == "adminDetails");
                  }

                  if (attr != null && !string.IsNullOrEmpty(attr.Value))
                  {
                     o_Message = attr.Value.Trim();
                  }
               }
            }
               break;
         }
      }

      /// <summary>
      /// Steps run in dependency order: organizations before users and VDCs, network pools and
      /// admin VDCs before VDCs, VDCs before vApps, vApps before VMs, and entities before local
      /// user permissions. Any exception outside the per-item handlers is logged with the elapsed
      /// time and rethrown. The handle parameter isn't read.
      /// </summary>
      public IMoRef[] LoadEntities(IntPtr i_CancelEventHandle)
      {
         var stopwatch = new Stopwatch();
         stopwatch.Start();
         try
         {
            // The entity set is emptied first, so FindEntity calls made while loading only see
            // entities already added in this pass.
            m_Entities.Clear();
            m_OrgByName.Clear();
            m_OrgByMorefValue.Clear();
            m_ProviderRpRelations.Clear();
            m_Users.Clear();

            // The DNS domain name is derived only for Active Directory or OpenLDAP connectors with
            // a non-blank search base; otherwise organizations get an empty domain name.
            string domainName = string.Empty;
            var ldapSettings = Connection.Client.AdminService.ExtensionService.GetSystemSettingsAsync()
               .GetAwaiter().GetResult().LdapSettings;
            if (IsLdapTypeValid(ldapSettings.ConnectorType) && !string.IsNullOrWhiteSpace(ldapSettings.SearchBase))
            {
               DistinguishedName distinguishedName = new DistinguishedName(ldapSettings.SearchBase);
               domainName = distinguishedName.GetDNSDomainName();
            }

            foreach (var record in Connection.Client.QueryService
               .QueryAllRecordsAsync<QueryResultVMWProviderVdcRecordType>("providerVdc").GetAwaiter().GetResult())
            {
               var providerVdc = new ProviderVdc(m_Service, record);
               m_Entities.Add(providerVdc);
            }

            // Existing entries are reused so credentials set earlier by SetVcenterCreds stay
            // attached; only General is replaced.
            foreach (var record in Connection.Client.QueryService
               .QueryAllRecordsAsync<QueryResultVirtualCenterRecordType>("virtualCenter").GetAwaiter().GetResult())
            {
               VcInternalInfo vc;
               if (!m_VirtualCenters.TryGetValue(record.href, out vc))
               { vc = new VcInternalInfo(); }
               vc.General = new VcloudVcInfo(record);
               m_VirtualCenters[record.href] = vc;
            }
            foreach (var record in Connection.Client.QueryService
               .QueryAllRecordsAsync<QueryResultProviderVdcResourcePoolRelationRecordType>("providerVdcResourcePoolRelation")
               .GetAwaiter().GetResult())
            {
               m_ProviderRpRelations.Add(new VcdProviderVdcResourcePoolRelation(record));
            }

            // href2Vdc collects full admin VDC objects per href so the later VDC loop can read
            // their used network count.
            string systemOrgMorefValue = string.Empty;
            Dictionary<string, AdminVdcType> href2Vdc = new Dictionary<string, AdminVdcType>();
            {
               var adminVCloudType = Connection.Client.AdminService.GetAsync().GetAwaiter().GetResult();
               Dictionary<string, ReferenceType> allOrgs = new Dictionary<string, ReferenceType>();
               if (adminVCloudType != null
                   && adminVCloudType.OrganizationReferences != null
                   && adminVCloudType.OrganizationReferences.OrganizationReference != null)
               {
                  // Keyed by organization name; a duplicate name throws ArgumentException, which
                  // aborts the whole load.
                  foreach (OrganizationReferenceType orgnRef in adminVCloudType.OrganizationReferences
                     .OrganizationReference)
                  {
                     allOrgs.Add(orgnRef.name, orgnRef);
                  }

               }

               foreach (ReferenceType r in allOrgs.Values.ToList())
               {
                  // The system organization is matched case-insensitively by name, remembered by
                  // moref value and not added as an entity.
                  if (r.name.ToLower() == "system")
                  {
                     systemOrgMorefValue = Organization.HrefToMorefValue(r.href);
                     continue;
                  }

                  Organization org = null;

                  // If the organization itself can't be fetched, it is logged and skipped; a
                  // failing VDC inside it is logged and only that VDC is missing from href2Vdc.
                  try
                  {
                     var adminOrgRecord = Connection.Client
                        .GetResourceByReferenceAsync<AdminOrgType>(r)
                        .GetAwaiter()
                        .GetResult();

                     foreach (var vdcRef in adminOrgRecord.Vdcs.Vdc)
                     {
                        try
                        {
                           var vdcRecord =
                              Connection.Client
                                 .GetResourceByReferenceAsync<AdminVdcType>(vdcRef)
                                 .GetAwaiter()
                                 .GetResult();
                           href2Vdc[vdcRecord.href] = vdcRecord;
                        }
                        catch (Exception ex)
                        {
                           Log.Instance.Error(ex, $"Failed to get VDC {vdcRef.name} ({vdcRef.href}) for organization {r.name} ({r.href})");
                        }
                     }

                     org = new Organization(m_Service, adminOrgRecord, domainName);
                  }
                  catch (Exception ex)
                  {
                     Log.Instance.Error(ex, $"Failed to get organization {r.name} ({r.href})");
                     continue;
                  }

                  // Later organizations with the same name or moref value overwrite earlier map
                  // entries, while the entity set keeps the first.
                  m_OrgByName[org.Name] = org;
                  m_OrgByMorefValue[org.Value] = org;

                  m_Entities.Add(org);
               }

               // When no reference is named "system", the system organization is found through the
               // admin root's "down" link with the system organization media type.
               if (string.IsNullOrEmpty(systemOrgMorefValue))
               {
                  var systemOrgRef = Connection.Client.AdminService.GetAsync().GetAwaiter()
                     .GetResult().Link.FirstOrDefault(l => l.rel.Equals("down", StringComparison.Ordinal) && l.type.Equals(
                        "application/vnd.evteto.admin.systemOrganization+xml",
                        StringComparison.Ordinal));
                  var sysOrgRecord = Connection.Client
                     .GetResourceByReferenceAsync<AdminOrgType>(systemOrgRef).GetAwaiter()
                     .GetResult();
                  systemOrgMorefValue = Organization.HrefToMorefValue(sysOrgRecord.href);
               }
            }

            // Only users whose enabled and LDAP flags are both specified and true are attached,
            // and only to organizations that loaded successfully.
            var user_records = Connection.Client.QueryService
               .QueryAllRecordsAsync<QueryResultAdminUserRecordType>("adminUser").GetAwaiter().GetResult();

            foreach (var user_record in user_records)
            {
               if (!user_record.isEnabledSpecified
                   || !user_record.isEnabled
                   || !user_record.isLdapUserSpecified
                   || !user_record.isLdapUser)
               { continue; }

               string org_moref = Organization.HrefToMorefValue(user_record.org);
               Organization org;
               if (m_OrgByMorefValue.TryGetValue(org_moref, out org))
               { org.AddOrgUser(user_record.name); }
            }

            // Pools are keyed by the moref value of their href, the same form used to look them up
            // from each VDC record.
            List<QueryResultNetworkPoolRecordType> netPoolRecords = Connection.Client.QueryService
               .QueryAllRecordsAsync<QueryResultNetworkPoolRecordType>("networkPool").GetAwaiter().GetResult();
            Dictionary<string, NetworkPool> netPools = new Dictionary<string, NetworkPool>();
            foreach (var rec in netPoolRecords)
            {
               netPools[NetworkPool.GetMorefValueFromHref(rec.href)] = new NetworkPool(rec);
            }

            List<QueryResultAdminVdcRecordType> vdcRecords = Connection.Client.QueryService
               .QueryAllRecordsAsync<QueryResultAdminVdcRecordType>("adminOrgVdc").GetAwaiter().GetResult();
            Dictionary<string, OrganizationVdc>
               vdcsByName = new Dictionary<string, OrganizationVdc>();
            Dictionary<string, OrganizationVdc>
               vdcsByHref = new Dictionary<string, OrganizationVdc>();
            foreach (var vdcRecord in vdcRecords)
            {
               var vdc = new OrganizationVdc(m_Service, vdcRecord);
               vdcsByName[vdcRecord.name] = vdc;
               // The "/admin/" segment is replaced, for example ".../api/admin/vdc/7" becomes
               // ".../api/vdc/7", so the key matches the non-admin VDC href carried by vApp
               // records.
               vdcsByHref[vdcRecord.href.Replace(
                  "/admin/", "/")] = vdc;
               try
               {
                  NetworkPool pool;
                  // A VDC gets a pool only when its record names one that is in netPools; the used
                  // count comes from the admin VDC fetched earlier, and only when that count is
                  // specified. A failure here is logged and the VDC is still added.
                  if (!string.IsNullOrEmpty(vdcRecord.networkPool)
                      && netPools.TryGetValue(NetworkPool.GetMorefValueFromHref(vdcRecord.networkPool),
                         out pool))
                  {
                     // Clone is called before the used count is written, rather than the entry
                     // looked up from netPools being written to.
                     pool = pool.Clone();
                     AdminVdcType adminVdc;
                     if (href2Vdc.TryGetValue(vdcRecord.href, out adminVdc) && adminVdc.UsedNetworkCountSpecified)
                     {
                        pool.IpPoolAddressUsedCount = adminVdc.UsedNetworkCount;
                     }
                     vdc.NetworkPool = pool;
                  }
                  else
                  {
                     vdc.NetworkPool = null;
                  }
               }
               catch (Exception ex)
               {
                  Log.Instance.Error(ex, "Failed to org vdc " + vdcRecord.name + " networks");
               }

               // Parent is null when the VDC's organization name wasn't loaded.
               Organization org;
               m_OrgByName.TryGetValue(vdcRecord.orgName, out org);
               vdc.Parent = org;
               m_Entities.Add(vdc);
            }

            List<QueryResultAdminVAppRecordType> vAppRecords = Connection.Client.QueryService
               .QueryAllRecordsAsync<QueryResultAdminVAppRecordType>("adminVApp").GetAwaiter().GetResult();
            Dictionary<string, Vapp> vappsByHref = new Dictionary<string, Vapp>();
            foreach (var vappRecord in vAppRecords)
            {
               var vapp = new Vapp(m_Service, vappRecord);
               vappsByHref[vappRecord.href] = vapp;

               OrganizationVdc vdc;
               // The href match is tried first; the VDC name is the fallback, and the parent stays
               // null if neither matches.
               if (!vdcsByHref.TryGetValue(vappRecord.vdc, out vdc))
               { vdcsByName.TryGetValue(vappRecord.vdcName, out vdc); }
               vapp.Parent = vdc;
               m_Entities.Add(vapp);
            }

            // Holds VM names already logged, so repeated failures for one name are logged once per
            // load.
            HashSet<string> failedToAdd = new HashSet<string>();
            foreach (var record in Connection.Client.QueryService
               .QueryAllRecordsAsync<QueryResultAdminVMRecordType>("adminVM").GetAwaiter().GetResult())
            {
               Vm vm = null;
               try
               {
                  vm = new Vm(record);

                  Vapp vapp;
                  // A VM whose container isn't a loaded vApp is skipped without logging.
                  if (!vappsByHref.TryGetValue(record.container, out vapp))
                     continue;

                  vm.Parent = vapp;
               }
               catch (Exception e)
               {
                  if (!failedToAdd.Contains(record.name))
                  {
                     Log.Instance.Error(e, "Failed to create VM instance (" + record.name + ")");
                     failedToAdd.Add(record.name);
                  }

                  continue;
               }

               m_Entities.Add(vm);
            }

            // The organization snapshot and permission refresh run under the same lock that guards
            // m_LocalUsers, so a user added through ImpersonateLocalVcdUser during this step waits
            // until it ends.
            lock (m_LocalUsersGuard)
            {
               // A new list is assigned instead of the old one being changed, so a LocalUser
               // constructor holding the earlier reference keeps a stable list.
               m_UserOrganizations = m_OrgByName.Values.ToList();

               bool needCleanup = false;

               // Users with no connections left are skipped and removed afterwards. A failing
               // update is logged and the loop goes on, and that user's IsApplicable turns false.
               foreach (var user in m_LocalUsers)
               {
                  if (!user.IsAlive)
                  {
                     needCleanup = true;
                     continue;
                  }

                  try
                  {
                     user.UpdatePermissions();
                     Log.Instance.Info("Updated permissions for " + user.Localname + " account");
                  }
                  catch (Exception ex)
                  {
                     Log.Instance.Error("Failed to receive entities for " + user.Username + " account. " + ex.ToString());
                  }
               }

               if (needCleanup)
               {
                  m_LocalUsers.RemoveAll(x => !x.IsAlive);
               }
            }

            Log.Instance.Info($"Entities loaded in {stopwatch.ElapsedMilliseconds} ms");
         }
         catch (Exception ex)
         {
            Log.Instance.Error(ex, $"Failed to load entities. {stopwatch.ElapsedMilliseconds} ms");
            throw;
         }

         return m_Entities.ToArray();
      }

      /// <summary>
      /// A copy of the list built by the last load's permission updates.
      /// </summary>
      public IPermission[] Users
      {
         get
         {
            return m_Users.ToArray();
         }
      }

      private int ipToInt(IPAddress i_Ip)
      {
         return IPAddress.NetworkToHostOrder(BitConverter.ToInt32(i_Ip.GetAddressBytes(), 0));
      }

      /// <summary>
      /// Wraps a blocking task record; every property reads the record on access, and OrgMorefValue
      /// converts the originating organization href.
      /// </summary>
      public class VcdBlockingTask : IVcdBlockingTask
      {
         private QueryResultBlockingTaskRecordType m_Record;

         public VcdBlockingTask(QueryResultBlockingTaskRecordType i_Record, IMoRef i_Entity)
         {
            m_Record = i_Record;
            Entity = i_Entity;
         }

         public IMoRef Entity { get; }

         public string Operation { get { return m_Record.operationName; } }
         public DateTime CreatedTime { get { return m_Record.creationDate; } }
         public string Status { get { return m_Record.status; } }
         public string OwnerName { get { return m_Record.ownerName; } }
         public string OrgMorefValue { get { return Organization.HrefToMorefValue(m_Record.originatingOrg); } }
         public DateTime ExpirationTime { get { return m_Record.expirationTime; } }
         public string TimeoutAction { get { return m_Record.timeoutAction; } }
      }

      /// <summary>
      /// Read-only view of a stranded item record.
      /// </summary>
      public class VcdStrandedItem : IVcdStrandedItem
      {
         private QueryResultStrandedItemRecordType m_Record;

         public VcdStrandedItem(QueryResultStrandedItemRecordType i_Record)
         {
            m_Record = i_Record;
         }

         public string Href { get { return m_Record.href; } }

         public string EntityName { get { return m_Record.name; } }

         public DateTime DeletionTime { get { return m_Record.deletionDate; } }
      }

      /// <summary>
      /// Links a provider VDC, given as a moref value, to a resource pool moref value on a virtual
      /// center href.
      /// </summary>
      public class VcdProviderVdcResourcePoolRelation : IVcdProviderVdcResourcePoolRelation
      {
         private QueryResultProviderVdcResourcePoolRelationRecordType m_Record;

         public VcdProviderVdcResourcePoolRelation(QueryResultProviderVdcResourcePoolRelationRecordType i_Record)
         {
            m_Record = i_Record;
         }

         public string ProviderHref
         {
            get { return ProviderVdc.HrefToMorefValue(m_Record.providerVdc); }
         }

         public string RpVcHref
         {
            get { return m_Record.vc; }
         }

         public string RpMorefValue
         {
            get { return m_Record.resourcePoolMoref; }
         }
      }

      /// <summary>
      /// Builds an alert from a condition record and resolves its entity at construction time, so
      /// the entity set must already be loaded.
      /// </summary>
      public class VcdSystemAlert : IVcdSystemAlert
      {
         public VcdSystemAlert(EntityManager i_EntityManager, QueryResultConditionRecordType i_Record)
         {
            Details = i_Record.details;
            Summary = i_Record.summary;
            // When the occurrence date isn't specified, Time is DateTime.MinValue.
            if (i_Record.occurenceDateSpecified)
            {
               Time = i_Record.occurenceDate;
            }
            else
            {
               Time = DateTime.MinValue;
            }

            // Severity colours map exactly: yellow to Warning, orange to Minor, red to Alert; any
            // other value gives Unknown.
            switch (i_Record.severity)
            {
               case "yellow":
                  Severity = VcdSystemAlertSeverity.Warning;
                  break;
               case "red":
                  Severity = VcdSystemAlertSeverity.Alert;
                  break;
               case "orange":
                  Severity = VcdSystemAlertSeverity.Minor;
                  break;
               default:
                  Severity = VcdSystemAlertSeverity.Unknown;
                  break;
            }

            // Host alerts get a MoRef with a fixed type and the raw object string as value; all
            // others are resolved through FindEntity and get null when the entity isn't loaded.
            if (i_Record.objectType == "host")
            {
               Entity = new MoRef("CylenoVcdVcHostSystem", i_Record._object);
            }
            else
            {
               string moref = GetMorefValueFromHref(i_Record._object);
               var eref = new MoRef(string.Empty, moref);
               Entity = i_EntityManager.FindEntity(eref);
            }
         }

         public string Details { get; }
         public IMoRef Entity { get; }
         public DateTime Time { get; }
         int IVcdSystemAlert.Severity { get { return (int)Severity; } }
         public VcdSystemAlertSeverity Severity { get; }
         public string Summary { get; }
      }

      /// <summary>
      /// Records without an object, those whose entity can't be found, and those that throw are
      /// left out; only a failure of the query itself is logged and rethrown.
      /// </summary>
      public IVcdSystemAlert[] LoadSystemAlerts()
      {
         try
         {
            var systemAlerts = new List<IVcdSystemAlert>();

            foreach (var record in Connection.Client.QueryService
               .QueryAllRecordsAsync<QueryResultConditionRecordType>("condition").GetAwaiter().GetResult())
            {
               try
               {
                  if (record._object == null)
                  {
                     continue;
                  }

                  var alert = new VcdSystemAlert(this, record);
                  if (alert.Entity != null)
                  { systemAlerts.Add(alert); }
               }
               catch (Exception ex)
               {
                  Log.Instance.Error(ex, "Failed to create system alert instance");
               }
            }

            return systemAlerts.ToArray();
         }
         catch (Exception ex)
         {
            Log.Instance.Error(ex);
            throw;
         }
      }

      /// <summary>
      /// Exact, case-sensitive match against the two accepted connector type strings.
      /// </summary>
      public static bool IsLdapTypeValid(string i_Value)
      {
         return i_Value == "ACTIVE_DIRECTORY" || i_Value == "OPEN_LDAP";
      }

      public class VcdStorageProfile : IVcdStorageProfile
      {
         public VcdStorageProfile(QueryResultAdminOrgVdcStorageProfileRecordType record)
         {
            Href = record.href;
            Name = record.name;
            MorefValue = record.storageProfileMoref;
            VcHref = record.vc;
            VdcHref = record.vdc;
            OrgHref = record.org;
         }

         public string Href { get; }
         public string Name { get; }
         public string MorefValue { get; }
         public string VcHref { get; }
         public string VdcHref { get; }
         public string OrgHref { get; }
      }

      /// <summary>
      /// One storage profile wrapper per query record; errors are logged and rethrown.
      /// </summary>
      public IVcdStorageProfile[] LoadStorageProfiles()
      {
         try
         {
            var storageProfiles = Connection.Client.QueryService
               .QueryAllRecordsAsync<QueryResultAdminOrgVdcStorageProfileRecordType>("adminOrgVdcStorageProfile").GetAwaiter().GetResult();

            return storageProfiles
               .Select(record => new VcdStorageProfile(record))
               .Cast<IVcdStorageProfile>()
               .ToArray();
         }
         catch (Exception ex)
         {
            Log.Instance.Error(ex);
            throw;
         }
      }

      /// <summary>
      /// One host wrapper per query record; errors are logged and rethrown.
      /// </summary>
      public IVcdVcHostSystem[] LoadVcHostSystems()
      {
         try
         {
            var hosts = new List<IVcdVcHostSystem>();

            foreach (var record in Connection.Client.QueryService
               .QueryAllRecordsAsync<QueryResultHostRecordType>("host").GetAwaiter().GetResult())
            {
               hosts.Add(new VcHostSystem(m_Service, record));
            }

            return hosts.ToArray();
         }
         catch (Exception ex)
         {
            Log.Instance.Error(ex);
            throw;
         }
      }

      /// <summary>
      /// Each datastore gets the moref values of the provider VDCs whose relation record has the
      /// same datastore moref and the same virtual center href; both must match, since a moref
      /// value alone is repeated across virtual centers.
      /// </summary>
      public IVcdVcDatastore[] LoadVcDatastores()
      {
         try
         {
            var providerRelations = Connection.Client.QueryService.QueryAllRecordsAsync<QueryResultDatastoreProviderVdcRelationRecordType>("datastoreProviderVdcRelation").GetAwaiter().GetResult();

            var datastores = new List<IVcdVcDatastore>();
            foreach (var record in Connection.Client.QueryService.QueryAllRecordsAsync<QueryResultDatastoreRecordType>("datastore").GetAwaiter().GetResult())
            {
               datastores.Add(new VcDatastore(record,
                  (from x in providerRelations
                   where x.moref == record.moref && x.vc == record.vc
                   select ProviderVdc.HrefToMorefValue(x.providerVdc)).ToArray()));
            }
            return datastores.ToArray();
         }
         catch (Exception ex)
         {
            Log.Instance.Error(ex);
            throw;
         }
      }

      /// <summary>
      /// Returns a copy of the relations gathered by the last LoadEntities.
      /// </summary>
      public IVcdProviderVdcResourcePoolRelation[] GetProviderRpRelations()
      {
         try
         {
            return m_ProviderRpRelations.ToArray();
         }
         catch (Exception ex)
         {
            Log.Instance.Error(ex);
            throw;
         }
      }

      /// <summary>
      /// Returns null when no organization of that name was loaded.
      /// </summary>
      public Organization FindOrgByName(string i_Name)
      {
         Organization org;
         m_OrgByName.TryGetValue(i_Name, out org);
         return org;
      }

      /// <summary>
      /// Wraps the value in a MoRef with an empty type; the set's comparer does the matching.
      /// </summary>
      public IMoRef FindEntity(string i_EntityMorefValue)
      {
         IMoRef moref = new MoRef(string.Empty, i_EntityMorefValue);
         return FindEntity(moref);
      }

      /// <summary>
      /// Returns the stored instance, not the argument, so callers get the loaded entity object;
      /// null when none matches.
      /// </summary>
      public IMoRef FindEntity(IMoRef i_MoRef)
      {
         IMoRef moRef;
         if (!m_Entities.TryGetValue(i_MoRef, out moRef))
         {
            return null;
         }

         return moRef;
      }

      /// <summary>
      /// Runs a fresh query and doesn't touch m_VirtualCenters.
      /// </summary>
      public IVcloudVcInfo[] LoadVcenterInfos()
      {
         try
         {
            var vcenters = Connection.Client.QueryService
               .QueryAllRecordsAsync<QueryResultVirtualCenterRecordType>("virtualCenter").GetAwaiter().GetResult();

            return
               vcenters.Select(vc => new VcloudVcInfo(vc))
                  .Cast<IVcloudVcInfo>()
                  .ToArray();
         }
         catch (Exception ex)
         {
            Log.Instance.Error(ex);
            throw;
         }
      }

      /// <summary>
      /// Entries are keyed by cred.Id, which must be the virtual center href for LoadEntities to
      /// fill the same entry. An entry that already has a data provider is logged out, ignoring
      /// errors, and cleared, so no connection built with the previous credentials remains.
      /// </summary>
      public void SetVcenterCreds(IVcloudVcCred[] i_Creds)
      {
         try
         {
            foreach (var cred in i_Creds)
            {
               VcInternalInfo vc;
               if (!m_VirtualCenters.TryGetValue(cred.Id, out vc))
               { vc = new VcInternalInfo(); }
               m_VirtualCenters[cred.Id] = vc;

               vc.Username = cred.Username;
               vc.Password = cred.Password;

               if (vc.DataProvider != null)
               {
                  try
                  {
                     vc.DataProvider.Logout();
                  }
                  catch { }

                  vc.ClearConnectionData();
               }
            }
         }
         catch (Exception ex)
         {
            Log.Instance.Error(ex);
            throw;
         }
      }

      public IVmMksTicket LoadVmMksTicket(IMoRef i_Moref)
      {
         throw new NotImplementedException();
      }

      public IEntityIncUpdater CreateIncremetalUpdater()
      {
         throw new NotImplementedException();
      }

      public int LoadTimeoutSec
      {
         set { throw new NotImplementedException(); }
      }

      public static string GetMorefValueFromHref(string i_Href)
      {
         if (string.IsNullOrEmpty(i_Href))
         {
            throw new ArgumentNullException("i_Href");
         }

         // Searches the whole string from its end for the last '/'.
         int lastSeparatorIndex = i_Href.LastIndexOf('/', i_Href.Length - 1, i_Href.Length);
         if (lastSeparatorIndex < 1)
         {
            throw new ArgumentException("Invalid href string", i_Href);
         }

         // Searches only the part before the last '/' for the previous one.
         int prevSeparatorIndex = i_Href.LastIndexOf('/', lastSeparatorIndex - 1, lastSeparatorIndex);
         if (prevSeparatorIndex < 0)
         {
            throw new ArgumentException("Invalid href string", i_Href);
         }

         // Every '/' after the previous separator becomes '-', so a trailing '/' yields a trailing
         // '-', for example "a/b/" gives "b-".
         string moref = i_Href.Substring(prevSeparatorIndex + 1).Replace('/', '-');
         return moref;
      }

      public static string GetMorefValueFromHref(string i_Href, params string[] i_SearchPos)
      {
         if (string.IsNullOrEmpty(i_Href))
         {
            throw new ArgumentNullException("i_Href");
         }

         int sepIndex = -1;
         foreach (string searchPos in i_SearchPos)
         {
            sepIndex = i_Href.IndexOf(searchPos);
            if (sepIndex >= 0)
            {
               break;
            }
         }

         if (sepIndex < 0)
         {
            throw new InvalidOperationException($"Can not find {i_SearchPos} in {i_Href}.");
         }

         string moref = i_Href.Substring(sepIndex + 1).Replace('/', '-');
         return moref;
      }

      /// <summary>
      /// A tenant or provider login mapped to a local account. It holds one or more connections
      /// and, on each entity load, writes its access into the manager's entities and user list.
      /// After Logout it has no connections, so it is no longer alive and the next LoadEntities
      /// drops it.
      /// </summary>
      public class LocalUser : ILocalUser, IDisposable
      {
         EntityManager m_Manager;
         /// <summary>
         /// null means no update has run yet, true means the last update threw, false means it
         /// succeeded.
         /// </summary>
         private bool? m_LastUpdateFailed = null;

         /// <summary>
         /// Tries every connection and counts the update as done if any one succeeds; only when all
         /// fail is the last exception rethrown.
         /// </summary>
         void doUpdatePermissions()
         {
            List<Connection> localConnections;
            // The list is copied under the lock and then iterated without it, so Logout can run
            // while network calls are in flight without changing the collection being walked.
            lock (m_ConnectionsGuard)
            {
               if (m_Connections == null || m_Connections.Count == 0)
               {
                  throw new InvalidOperationException($"Failed to update permissions. There is no active connection for user: {Username} ({Localname})");
               }

               localConnections =
                  new List<Connection>(m_Connections);
            }

            bool success = false;
            Exception lastException = null;

            foreach (var connection in localConnections)
            {
               try
               {
                  // For an admin connection, the orgVdc query only has to succeed; its result is
                  // discarded and the user gets a single global permission entry.
                  if (connection.IsAdmin)
                  {
                     connection.Client.QueryService.QueryRecordsAsync("orgVdc").GetAwaiter().GetResult();

                     m_Manager.m_Users.Add(
                        new Permission(Localname, true, true, true)
                     );
                     success = true;
                     continue;
                  }

                  // Organization references come from the admin root; if that call fails, the
                  // regular organization list is used instead.
                  var allOrgsRefs = new List<ReferenceType>();

                  try
                  {
                     var vcloudContainer = connection.Client.AdminService.GetAsync().GetAwaiter().GetResult();

                     allOrgsRefs = vcloudContainer.OrganizationReferences.OrganizationReference
                        .Cast<ReferenceType>()
                        .ToList();

                  }
                  catch (Exception ex)
                  {
                     Log
                     .Instance
                     .Warning($"Failed to obtain admin org refs. {ex}");

                     var allOrgs = connection.Client.GetOrganizationsAsync().GetAwaiter().GetResult();

                     allOrgsRefs = allOrgs.Org
                        .ToList();
                  }

                  // Organizations and VDCs are matched by moref values built from "/org/" and
                  // "/vdc/" href segments; entities not loaded, or of another type, are skipped by
                  // the as-cast.
                  foreach (var r in allOrgsRefs)
                  {
                     var orgMoref = new MoRef(
                        Organization.type_name,
                        GetMorefValueFromHref(r.href, "/org/"));

                     (m_Manager.FindEntity(orgMoref) as Organization)?.AddUser(
                        new Permission(Localname, false, true, true));
                  }

                  var vdcRefs = connection.Client.QueryService.QueryAllRecordsAsync<QueryResultRecordType>("orgVdc").GetAwaiter().GetResult();
                  foreach (var r in vdcRefs)
                  {
                     var vdcMoref = new MoRef(
                        OrganizationVdc.type_name,
                        GetMorefValueFromHref(r.href, "/vdc/"));

                     (m_Manager.FindEntity(vdcMoref) as OrganizationVdc)?.AddUser(
                        new Permission(Localname, false, true, true));
                  }

                  // vApps use the "/vApp/" segment, and they and the VMs get a permission whose
                  // first flag is true, unlike organizations and VDCs.
                  var vappRefs = connection.Client.QueryService.QueryAllRecordsAsync<QueryResultRecordType>("vApp").GetAwaiter().GetResult();
                  foreach (var r in vappRefs)
                  {
                     var vappMoref = new MoRef(
                        Vapp.type_name,
                        GetMorefValueFromHref(r.href, "/vApp/"));

                     (m_Manager.FindEntity(vappMoref) as Vapp)?.AddUser(
                        new Permission(Localname, true, true, true));
                  }

                  var vmRefs = connection.Client.QueryService.
                     QueryAllRecordsAsync<QueryResultRecordType>("vm").GetAwaiter().GetResult();
                  foreach (var r in vmRefs)
                  {
                     // VMs are looked up by the moref value derived from the href.
                     var vmMoref = new MoRef(
                        Vm.type_name,
                        GetMorefValueFromHref(r.href)
                        );

                     (m_Manager.FindEntity(vmMoref) as Vm)?.AddUser(
                        new Permission(Localname, true, true, true));
                  }

                  // The user is also added once to the manager's user list for each successful
                  // non-admin connection.
                  m_Manager.m_Users.Add(
                     new Permission(Localname, false, true, true)
                  );
                  success = true;
               }
               catch (Exception ex)
               {
                  lastException = ex;

                  var errMsg = $"Failed to update permissions. Connection: {connection.Url}, user: {Username} ({Localname})";

                  Log.Instance.Error(ex, errMsg);
               }
            }

            if (!success && lastException != null)
            {
               throw lastException;
            }
         }

         /// <summary>
         /// Set to null by Logout; an empty or null list means the user is not alive.
         /// </summary>
         List<Connection> m_Connections = new List<Connection>();
         object m_ConnectionsGuard = new object();

         internal bool IsAlive
         {
            get
            {
               lock (m_ConnectionsGuard)
               {
                  return m_Connections != null && m_Connections.Count > 0;
               }
            }
         }

         /// <summary>
         /// Tries logins in turn until one succeeds: tenant login as user@org, provider login as
         /// user@org, provider login as user@system, then tenant logins to every organization from
         /// the last load whose user list contains the name, compared case-insensitively. Only
         /// Unauthorized errors are swallowed, so other failures abort construction. If no login
         /// works, it throws.
         /// </summary>
         internal LocalUser(EntityManager i_Manager, string i_Local, string i_Org, string i_Username, string i_Password)
         {
            m_Manager = i_Manager;
            Domain = i_Org;
            Username = i_Username;
            Password = i_Password;
            Localname = i_Local;

            try
            {
               m_Connections.Add(connectAs(i_Username + "@" + i_Org, false));
            }
            catch (Exception ex) when (ex is ApiException apiEx && apiEx.StatusCode == HttpStatusCode.Unauthorized)
            {
               /* skip */
            }

            if (m_Connections.Count == 0)
            {
               try
               {
                  m_Connections.Add(connectAs(i_Username + "@" + i_Org, true));
               }
               catch (Exception ex) when (ex is ApiException apiEx && apiEx.StatusCode == HttpStatusCode.Unauthorized)
               {
                  /* skip */
               }
            }

            if (m_Connections.Count == 0)
            {
               try
               {
                  m_Connections.Add(connectAs(i_Username + "@system", true));
               }
               catch (Exception ex) when (ex is ApiException apiEx && apiEx.StatusCode == HttpStatusCode.Unauthorized)
               {
                  /* skip */
               }
            }

            // Only this last step can add more than one connection, one per matching organization.
            if (m_Connections.Count == 0)
            {
               // The reference is read under the manager's lock; LoadEntities replaces rather than
               // changes the list, so iterating it afterwards without the lock is stable.
               List<Organization> allOrgs;
               lock (i_Manager.m_LocalUsersGuard)
               {
                  allOrgs = i_Manager.m_UserOrganizations;
               }

               foreach (var org in allOrgs)
               {
                  if (org.OrgUsers.Any(u => string.Equals(u, i_Username, StringComparison.OrdinalIgnoreCase)))
                  {
                     try
                     {
                        m_Connections.Add(connectAs(i_Username + "@" + org.Name, false));
                     }
                     catch (Exception ex) when (ex is ApiException apiEx && apiEx.StatusCode ==
                                                                      HttpStatusCode.Unauthorized)
                     {
                        /* skip */
                     }
                  }
               }
            }

            if (m_Connections.Count == 0)
            {
               throw new Exception("No mapped organizations for " + i_Local + " account");
            }

            Log.Instance.Info($"Account '{i_Local}' is mapped to {m_Connections.Count} tenants/orgs");
         }

         /// <summary>
         /// Logs in against the manager's url with this user's password and the service's network
         /// security policy; on failure the new connection is disposed before the exception is
         /// rethrown, so only logged-in connections are returned.
         /// </summary>
         Connection connectAs(string username, bool asProvider)
         {
            Connection newConnection = new Connection();

            try
            {
               newConnection.Login(
                  m_Manager.Connection.Url,
                  username,
                  Password,
                  asProvider,
                  m_Manager.m_Service.NetSecPolicy);

               Log.Instance.Info($"Logged in as tenant '{username}' (provider: {asProvider}");
            }
            catch
            {
               newConnection.Dispose();
               throw;
            }

            return newConnection;
         }

         public string Localname { get; }
         public string Domain { get; }
         public string Username { get; }
         public string Password { get; }

         /// <summary>
         /// True until an update fails, including before any update has run.
         /// </summary>
         public bool IsApplicable { get { return !(m_LastUpdateFailed ?? false); } }
         /// <summary>
         /// True once any update has finished, whether it succeeded or failed.
         /// </summary>
         public bool IsCollected { get { return m_LastUpdateFailed != null; } }

         /// <summary>
         /// Records the outcome for IsApplicable and IsCollected, and rethrows on failure so
         /// LoadEntities can log it.
         /// </summary>
         internal void UpdatePermissions()
         {
            try
            {
               doUpdatePermissions();
               m_LastUpdateFailed = false;
            }
            catch
            {
               m_LastUpdateFailed = true;
               throw;
            }
         }

         /// <summary>
         /// Logout errors on individual connections are ignored, and a second call does nothing
         /// once the list is null.
         /// </summary>
         public void Logout()
         {
            lock (m_ConnectionsGuard)
            {
               if (m_Connections != null)
               {
                  foreach (var connection in m_Connections)
                  {
                     try { connection.Logout(); }
                     catch { /* skip */ }
                  }

                  m_Connections = null;
               }
            }
         }

         /// <summary>
         /// Dispose only logs out.
         /// </summary>
         public void Dispose()
         {
            Logout();
            GC.SuppressFinalize(this);
         }
      }

      /// <summary>
      /// Construction failures of any kind are logged and yield a null return instead of an
      /// exception; only a created user is registered, under the lock, so later entity loads
      /// refresh its permissions.
      /// </summary>
      public ILocalUser ImpersonateLocalVcdUser(string i_Local, string i_Org, string i_User, string i_Password)
      {
         try
         {
            LocalUser user = null;
            try
            {
               user = new LocalUser(this, i_Local, i_Org, i_User, i_Password);
            }
            catch (Exception ex)
            {
               Log.Instance.Error(ex, "Failed to connect as " + i_User + "@" + i_Org);
            }

            if (user != null)
            {
               lock (m_LocalUsersGuard)
               {
                  m_LocalUsers.Add(user);
               }
            }

            return user;                  
         }
         catch (Exception ex)
         {
            Log.Instance.Error(ex);
            throw;
         }
      }
   }
}
