/*
 * Keeps a cache of wrapper objects for inventory read over the Vim SOAP service and starts VM
 * tasks on that inventory. A full load (LoadEntities) runs one RetrieveProperties call with the
 * infrastructure traversal filter, builds a wrapper for each returned object through
 * createEntityInstance, and replaces m_InternalEntityCache with the result. The nested
 * EntityIncUpdater registers the same filter on the server and passes each batch of object updates
 * to updateEntities, which edits that cache in place. Both paths then run afterEntitiesLoaded,
 * which links objects to their parents and datacenters, merges permissions and publishes a
 * snapshot as RoEntityCache for the lookup methods. MakeResultForCaller removes datastore and
 * network folders from what callers receive and refreshes the uplink flag of distributed
 * portgroups. Each VM operation builds a new TaskLauncher on the shared service and connection.
 */
using System;
using System.Collections.Generic;
using System.Management;
using MelneRio.DataProvider.Api;
using MelneRio.DataProvider.Api.EntityInterfaces;
using MelneRio.DataLoader;
using MelneRio.DataLoader.WMI;
using MelneRio.DataProvider.Api.EntityInterfaces.EvteTo;
using MelneRio.DataProvider.caldeRex.Soap;
using MelneRio.DataProvider.caldeRex.TaskLauncher;
using MelneRio.DataProvider.caldeRex.PerfHelper.VimSoap;
using MelneRio.DataProvider.caldeRex.PerfHelper.Sessions;
using MelneRio.Net;
using SelvoVio;
using VimPropertyFilterSpec = Evteto.Calderex.Vim.PropertyFilterSpec;
using VimObjectContent = Evteto.Calderex.Vim.ObjectContent;
using VimObjectUpdate = Evteto.Calderex.Vim.ObjectUpdate;
using VimObjectUpdateKind = Evteto.Calderex.Vim.ObjectUpdateKind;
using VimPropertySpec = Evteto.Calderex.Vim.PropertySpec;
using VimManagedObjectReference = Evteto.Calderex.Vim.ManagedObjectReference;
using SelectionSpec = Evteto.Calderex.Vim.SelectionSpec;
using TraversalSpec = Evteto.Calderex.Vim.TraversalSpec;
using VimObjectSpec = Evteto.Calderex.Vim.ObjectSpec;
using ObjectSpec = Evteto.Calderex.Vim.ObjectSpec;
using VimPropertyFilterUpdate = Evteto.Calderex.Vim.PropertyFilterUpdate;
using VimUpdateSet = Evteto.Calderex.Vim.UpdateSet;
using MoRef = MelneRio.DataProvider.caldeRex.PerfHelper.VimSoap.MoRef;

namespace MelneRio.DataProvider.caldeRex.PerfHelper
{
    /// <summary>
    /// EntityIncUpdater reaches updateEntities and RoEntityCache through m_Service.EntityManager,
    /// not through a reference of its own. The service must therefore expose this same instance
    /// before an updater's methods are called.
    /// </summary>
    public class EntityManager : IEntityManagerEvteto
    {
        private readonly ServiceImpl m_Service;
        private readonly Connection m_Connection;

        /// <summary>
        /// Working cache of wrappers. Its equality comes from MoRefEqualityComparer, so a fresh
        /// Api.MoRef or MoRef key with the same type and value finds the cached wrapper. It is null
        /// until the first LoadEntities or updateEntities call. LoadEntities replaces it with a
        /// whole new set, and updateEntities edits it in place.
        /// </summary>
        protected HashSet<IMoRef> m_InternalEntityCache;

        //----------------------------------------------------------------------------------------------

        internal HashSet<IMoRef> RoEntityCache { get; private set; } = new HashSet<IMoRef>(MoRefEqualityComparer.Instance);

        //----------------------------------------------------------------------------------------------

        public bool CollectSensors { get; set; }
        public bool CollectVclsVms { get; set; }

        /// <summary>
        /// Timeout handed to RetrieveProperties by LoadEntities and LoadVmNetworks. It defaults to
        /// ten minutes.
        /// </summary>
        private TimeSpan _loadTimeout = new TimeSpan(0, 10, 0);

        public int LoadTimeoutSec
        {
            get => (int)_loadTimeout.TotalSeconds;
            // Values below 600 are raised to 600, so the timeout is never shorter than ten
            // minutes. For example, 120 becomes 600, 900 stays 900, and a negative value also
            // becomes 600.
            set => _loadTimeout = new TimeSpan(0, 0, value < 600 ? 600 : value);
        }

        /// <summary>
        /// Kept for the life of the manager and used only by the guest disk step of
        /// afterEntitiesLoaded. That step gives it a key made of the host value, the VM value and
        /// "guestDisk", along with the typical update interval and a loader delegate.
        /// </summary>
        private readonly DataLoader.DataLoader _dataLoader = new DataLoader.DataLoader();

        //----------------------------------------------------------------------------------------------

        public EntityManager(ServiceImpl i_Service, Connection i_Connection)
        {
            m_Service = i_Service;
            m_Connection = i_Connection;
        }

        /// <summary>
        /// Only writes a log line when the garbage collector finalizes the instance; it releases
        /// nothing.
        /// </summary>
        ~EntityManager()
        {
            Log.Instance.Info("EntityManager has been finalized");
        }

        //----------------------------------------------------------------------------------------------

        public ILocalUser ImpersonateLocalVCUser(
            string i_Local,
            string i_Domain,
            string i_User,
            string i_Password)
        {
            // A null or empty domain leaves the bare user name. Otherwise domain and user are
            // joined with a backslash; for example, domain "CORP" and user "svc" give CORP\svc.
            string userName = string.IsNullOrEmpty(i_Domain) ? i_User : i_Domain + "\\" + i_User;
            var client = m_Connection.TryClientConnect(userName, i_Password);
            // A null client means the login did not succeed. The connection's last error text is
            // thrown as an exception when there is one; otherwise the caller just gets null.
            if (client is null)
            {
                if (!string.IsNullOrEmpty(m_Connection.LastConnectionError))
                    throw new Exception(m_Connection.LastConnectionError);

                return null;
            }

            // On success, the new client, the session manager, the unjoined domain and user, the
            // password and the local name are passed to m_Service.AddLocalUser, and its result is
            // returned unchanged.
            return m_Service.AddLocalUser(client, m_Connection.VimSic.sessionManager, i_Domain, i_User, i_Password, i_Local);
        }

        //----------------------------------------------------------------------------------------------

        public ITask VmPowerOn(string i_Moref)
        {
            // A launcher is built per call, so nothing in this class links one task request to the
            // next.
            var tskLauncher = new TaskLauncher.TaskLauncher(m_Service, m_Connection);
            return tskLauncher.VmPowerOn(i_Moref);
        }

        public ITask VmPowerOff(string i_Moref)
        {
            var tskLauncher = new TaskLauncher.TaskLauncher(m_Service, m_Connection);
            return tskLauncher.VmPowerOff(i_Moref);
        }

        /// <summary>
        /// Reboot and guest shutdown return no task, unlike the other power operations, so the
        /// caller has nothing to track for them.
        /// </summary>
        public void VmReboot(string i_Moref)
        {
            var tskLauncher = new TaskLauncher.TaskLauncher(m_Service, m_Connection);
            tskLauncher.VmReboot(i_Moref);
        }

        public ITask VmReset(string i_Moref)
        {
            var tskLauncher = new TaskLauncher.TaskLauncher(m_Service, m_Connection);
            return tskLauncher.VmReset(i_Moref);
        }

        public ITask VmSuspend(string i_Moref)
        {
            var tskLauncher = new TaskLauncher.TaskLauncher(m_Service, m_Connection);
            return tskLauncher.VmSuspend(i_Moref);
        }

        public void VmShutdownGuest(string i_Moref)
        {
            var tskLauncher = new TaskLauncher.TaskLauncher(m_Service, m_Connection);
            tskLauncher.VmShutdownGuest(i_Moref);
        }

        public ITask VmDisableNetwork(string moref)
        {
            // The string is wrapped as a VM reference. The VM's current ethernet cards are read
            // first and handed to the launcher together with that reference.
            var vmMoref = MoRef.CreateVimVmMoref(moref);
            var networks = LoadVmNetworks(vmMoref);
            var tskLauncher = new TaskLauncher.TaskLauncher(m_Service, m_Connection);
            return tskLauncher.VmDisconnectNetwork(vmMoref, networks);
        }

        public ITask VmSwitchNetwork(string vmMorefValue, string networkMorefValue, string networkName)
        {
            var vmMoref = MoRef.CreateVimVmMoref(vmMorefValue);
            // The target network is identified by its value alone. Its display name goes to the
            // launcher separately, together with the VM's current ethernet cards.
            var networkMoref = MoRef.CreateVimNetworkMoref(networkMorefValue);
            var networks = LoadVmNetworks(vmMoref);
            var tskLauncher = new TaskLauncher.TaskLauncher(m_Service, m_Connection);
            return tskLauncher.VmSwitchNetwork(vmMoref, networkMoref, networkName, networks);
        }

        /// <summary>
        /// Reads config.hardware.device of a single VM in one RetrieveProperties call bounded by
        /// _loadTimeout. Only devices that are VirtualEthernetCard instances are kept, in the order
        /// the service lists them.
        /// </summary>
        private List<Evteto.Calderex.Vim.VirtualEthernetCard> LoadVmNetworks(VimManagedObjectReference vmMoref)
        {
            var result = new List<Evteto.Calderex.Vim.VirtualEthernetCard>();

            VimPropertySpec[] propertySpecList = { new VimPropertySpec { type = "VirtualMachine", pathSet = new[] { "config.hardware.device" } } };
            // skip = false makes the collector report the VM itself. There is no selectSet, so no
            // other object is reached.
            VimObjectSpec[] objectSet = { new VimObjectSpec { obj = vmMoref, skip = false } };

            var objectFilterSpec = new VimPropertyFilterSpec
            {
                propSet = propertySpecList,
                objectSet = objectSet
            };

            var objContents = m_Connection.SoapService.RetrieveProperties(
                m_Connection.VimSic.propertyCollector,
                new[] { objectFilterSpec }, _loadTimeout);
            // A null or empty answer gives an empty list instead of an exception.
            if (objContents == null || objContents.Length == 0)
                return result;

            foreach (var objContent in objContents)
            {
                foreach (var propName in objContent.propSet)
                {
                    // Any other property that comes back in the set is ignored.
                    if (propName.name != "config.hardware.device")
                        continue;

                    // The value is cast to a device array, so a value of any other type makes this
                    // cast throw.
                    var deviceList = (Evteto.Calderex.Vim.VirtualDevice[])propName.val;
                    foreach (var device in deviceList)
                    {
                        if (device is Evteto.Calderex.Vim.VirtualEthernetCard card)
                            result.Add(card);
                    }
                }
            }

            return result;
        }

        public ITask VmRename(string i_Moref, string i_Name)
        {
            var tskLauncher = new TaskLauncher.TaskLauncher(m_Service, m_Connection);
            return tskLauncher.VmRename(i_Moref, i_Name);
        }

        public ITask VmDelete(string i_Moref)
        {
            var tskLauncher = new TaskLauncher.TaskLauncher(m_Service, m_Connection);
            return tskLauncher.VmDelete(i_Moref);
        }

        //----------------------------------------------------------------------------------------------

        public ITask VmSnapshotRemove(string i_SnapshotMoref, bool i_RemoveChildren)
        {
            var tskLauncher = new TaskLauncher.TaskLauncher(m_Service, m_Connection);
            return tskLauncher.VmSnapshotRemove(i_SnapshotMoref, i_RemoveChildren, true);
        }

        //----------------------------------------------------------------------------------------------

        private MoRef createEntityInstance(ObjectContentAccessor i_Content)
        {
            // Picks the wrapper class from the exact, case-sensitive Vim type string of a
            // retrieved object and builds it from the full content. Two names differ from their
            // wrappers: StoragePod becomes DatastoreCluster and Folder becomes VimFolder. Any type
            // not listed throws, and both callers catch that and drop the object.
            if (i_Content.VimObject.type == "VirtualMachine")
            {
                return new VirtualMachine(m_Service, i_Content);
            }
            else if (i_Content.VimObject.type == "HostSystem")
            {
                return new HostSystem(m_Service, i_Content);
            }
            else if (i_Content.VimObject.type == "ClusterComputeResource")
            {
                return new ClusterComputeResource(m_Service, i_Content);
            }
            else if (i_Content.VimObject.type == "ClusterResourcePool")
            {
                return new ClusterResourcePool(m_Service, i_Content);
            }
            else if (i_Content.VimObject.type == "ComputeResource")
            {
                return new ComputeResource(m_Service, i_Content);
            }
            else if (i_Content.VimObject.type == "Datacenter")
            {
                return new Datacenter(m_Service, i_Content);
            }
            else if (i_Content.VimObject.type == "Datastore")
            {
                return new Datastore(m_Service, i_Content);
            }
            else if (i_Content.VimObject.type == "Folder")
            {
                return new VimFolder(m_Service, i_Content);
            }
            else if (i_Content.VimObject.type == "ResourcePool")
            {
                return new ResourcePool(m_Service, i_Content);
            }
            else if (i_Content.VimObject.type == "VirtualApp")
            {
                return new VirtualApp(m_Service, i_Content);
            }
            else if (i_Content.VimObject.type == "StoragePod")
            {
                return new DatastoreCluster(m_Service, i_Content);
            }
            else if (i_Content.VimObject.type == "Network")
            {
                return new Network(m_Service, i_Content);
            }
            else if (i_Content.VimObject.type == "OpaqueNetwork")
            {
                return new OpaqueNetwork(m_Service, i_Content);
            }
            else if (i_Content.VimObject.type == "DistributedVirtualPortgroup")
            {
                return new DistributedVirtualPortgroup(m_Service, i_Content);
            }
            else if (i_Content.VimObject.type == "EvtetoDistributedVirtualSwitch")
            {
                return new DistributedVirtualSwitch(m_Service, i_Content);
            }
            else
            {
                throw new Exception("Unknown entity type");
            }
        }

        //----------------------------------------------------------------------------------------------

        private MoRef createEntityInstance(VimObjectUpdate i_Update)
        {
            // Same dispatch for an object that first shows up in an incremental update; the
            // wrapper is built from the update's change set rather than from a full content. An
            // unknown type throws, and updateEntities logs it and skips the object.
            if (i_Update.obj.type == "VirtualMachine")
            {
                return new VirtualMachine(m_Service, i_Update);
            }
            else if (i_Update.obj.type == "HostSystem")
            {
                return new HostSystem(m_Service, i_Update);
            }
            else if (i_Update.obj.type == "ClusterComputeResource")
            {
                return new ClusterComputeResource(m_Service, i_Update);
            }
            else if (i_Update.obj.type == "ClusterResourcePool")
            {
                return new ClusterComputeResource(m_Service, i_Update);
            }
            else if (i_Update.obj.type == "ComputeResource")
            {
                return new ComputeResource(m_Service, i_Update);
            }
            else if (i_Update.obj.type == "Datacenter")
            {
                return new Datacenter(m_Service, i_Update);
            }
            else if (i_Update.obj.type == "Datastore")
            {
                return new Datastore(m_Service, i_Update);
            }
            else if (i_Update.obj.type == "Folder")
            {
                return new VimFolder(m_Service, i_Update);
            }
            else if (i_Update.obj.type == "ResourcePool")
            {
                return new ResourcePool(m_Service, i_Update);
            }
            else if (i_Update.obj.type == "VirtualApp")
            {
                return new VirtualApp(m_Service, i_Update);
            }
            else if (i_Update.obj.type == "StoragePod")
            {
                return new DatastoreCluster(m_Service, i_Update);
            }
            else if (i_Update.obj.type == "Network")
            {
                return new Network(m_Service, i_Update);
            }
            else if (i_Update.obj.type == "OpaqueNetwork")
            {
                return new OpaqueNetwork(m_Service, i_Update);
            }
            else if (i_Update.obj.type == "DistributedVirtualPortgroup")
            {
                return new DistributedVirtualPortgroup(m_Service, i_Update);
            }
            else if (i_Update.obj.type == "EvtetoDistributedVirtualSwitch")
            {
                return new DistributedVirtualSwitch(m_Service, i_Update);
            }
            else
            {
                throw new Exception("Unknown entity type");
            }
        }

        //----------------------------------------------------------------------------------------------

        private void updateEntities(
            VimObjectUpdate[] i_Updates,
            out IUpdatedEntity[] o_UpdatedEntities)
        {
            // Applies one batch of object updates to m_InternalEntityCache and reports an outcome
            // for every cached object. The capacity hint is the current cache size, or the batch
            // length when no cache exists yet.
            var entityCacheCount = m_InternalEntityCache?.Count ?? i_Updates.Length;

            if (m_InternalEntityCache == null)
            {
                m_InternalEntityCache = new HashSet<IMoRef>(MoRefEqualityComparer.Instance);
            }

            var updatedEntities = new List<IUpdatedEntity>(entityCacheCount);
            // Every cached object starts as Unchanged, so the result lists all known entities and
            // not only those in the batch. Later steps only change these entries or append Create
            // entries.
            foreach (var moRef in m_InternalEntityCache)
            {
                updatedEntities.Add(new UpdatedEntity(UpdateType.Unchanged, moRef));
            }

            foreach (var objectUpdate in i_Updates)
            {
                // leave removes the object from the cache and marks its entry Remove. An object
                // that was never cached has no entry, so its leave adds nothing to the result.
                if (objectUpdate.kind == VimObjectUpdateKind.leave)
                {
                    m_InternalEntityCache.Remove(new Api.MoRef(objectUpdate.obj.type, objectUpdate.obj.Value));

                    int idx = findMorefIndex(updatedEntities, objectUpdate.obj);
                    if (idx >= 0)
                    {
                        ((UpdatedEntity)updatedEntities[idx]).UpdateType = UpdateType.Remove;
                    }
                }
                else if (objectUpdate.kind == VimObjectUpdateKind.enter || objectUpdate.kind == VimObjectUpdateKind.modify)
                {
                    bool updateFailed = false;
                    // The lookup key is built from type and value, and the comparer matches it to
                    // the cached wrapper, which becomes _obj.
                    if (!m_InternalEntityCache.TryGetValue(new Api.MoRef(objectUpdate.obj.type, objectUpdate.obj.Value), out var _obj))
                    {
                        // A modify for an object missing from the cache is ignored; only enter
                        // creates a wrapper. If creation throws, the object is logged and left out
                        // of both the cache and the result.
                        if (objectUpdate.kind != VimObjectUpdateKind.enter)
                            continue;

                        try
                        {
                            _obj = createEntityInstance(objectUpdate);
                        }
                        catch (Exception e)
                        {
                            Log.Instance.Error(e, "Failed to create entity "+ objectUpdate.obj.type+":"+ objectUpdate.obj.Value);
                            continue;
                        }

                        m_InternalEntityCache.Add(_obj);
                    }
                    else
                    {
                        // An existing wrapper applies the change set to itself. A failure is
                        // logged and flagged instead of thrown, so the rest of the batch is still
                        // applied.
                        try
                        {
                            ((ObjectWithContent)_obj).UpdateProperties(objectUpdate);
                        }
                        catch (Exception e)
                        {
                            Log.Instance.Error(e, $"Failed to create entity {objectUpdate.obj.type}:{objectUpdate.obj.Value} (update)");
                            updateFailed = true;
                        }
                    }

                    // The search is linear over the result list. For example, with cache {A,B} and
                    // batch [modify A, enter C, leave B], the result is A Modify, B Remove and C
                    // Create. A second update for C later in the same batch finds the Create entry
                    // and turns it into Modify.
                    int idx = findMorefIndex(updatedEntities, objectUpdate.obj);

                    if (idx < 0)
                    {
                        if (!updateFailed)
                        {
                            updatedEntities.Add(new UpdatedEntity(UpdateType.Create, _obj));
                        }
                    }
                    else
                    {
                        if (!updateFailed)
                        {
                            ((UpdatedEntity)updatedEntities[idx]).UpdateType = UpdateType.Modify;
                        }
                        else
                        {
                            ((UpdatedEntity)updatedEntities[idx]).UpdateType = UpdateType.Remove;
                            // An object whose update failed is evicted, so a later enter for it
                            // builds a fresh wrapper from full data.
                            m_InternalEntityCache.Remove(_obj);
                        }
                    }
                }
            }

            // Links parents and datacenters across the whole cache and republishes RoEntityCache
            // after every batch. This throws if the root folder is not in the cache.
            afterEntitiesLoaded(m_InternalEntityCache);

            o_UpdatedEntities = updatedEntities.ToArray();
        }

        //----------------------------------------------------------------------------------------------

        public Datastore FindDatastoreByName(string i_Name)
        {
            // Linear scan of the snapshot. Names are compared case-insensitively, the first match
            // in set order wins, and null is returned when nothing matches.
            if (RoEntityCache is not null)
            {
                foreach (var obj in RoEntityCache)
                {
                    if (obj is Datastore datastore)
                        if (string.Compare(datastore.Name, i_Name, true) == 0)
                            return datastore;
                }
            }

            return null;
        }

        //----------------------------------------------------------------------------------------------

        public IMoRef FindEntity(VimManagedObjectReference i_Obj)
            => FindEntity(new Api.MoRef(i_Obj.type, i_Obj.Value));
        /// <summary>
        /// Both overloads search the snapshot, so results reflect the last completed
        /// afterEntitiesLoaded. They return null when the reference is absent.
        /// </summary>
        public IMoRef FindEntity(IMoRef i_Obj)
        {
            RoEntityCache.TryGetValue(i_Obj, out var result);
            return result;
        }

        //----------------------------------------------------------------------------------------------

#nullable enable

        private int findMorefIndex(List<IMoRef?> i_Container, VimManagedObjectReference i_Obj)
            => findMorefIndex(i_Container, new MoRef(i_Obj));

        /// <summary>
        /// Returns the first index whose item equals the reference under MoRefEqualityComparer, or
        /// -1 when none does.
        /// </summary>
        private int findMorefIndex(List<IMoRef?> i_Container, IMoRef i_Obj)
        {
            int cnt = i_Container.Count;
            for (int i = 0; i < cnt; i++)
            {
                if (MoRefEqualityComparer.Instance.Equals(i_Container[i], i_Obj))
                    return i;
            }

            return -1;
        }

        /// <summary>
        /// Same linear search over update entries. The Vim reference is converted once, and each
        /// entry's Entity is compared against it.
        /// </summary>
        private int findMorefIndex(List<IUpdatedEntity> i_Container, VimManagedObjectReference i_Obj)
        {
            IMoRef objRef = new MoRef(i_Obj);
            int cnt = i_Container.Count;
            for (int i = 0; i < cnt; i++)
            {
                if (MoRefEqualityComparer.Instance.Equals(i_Container[i].Entity, objRef))
                    return i;
            }

            return -1;
        }

#nullable disable

        //----------------------------------------------------------------------------------------------

        public static VimPropertySpec CreateNetworkPropertySpec(ServiceImpl i_Service)
        {
            // Asks only for the name of Network objects. all = false with allSpecified = true
            // makes the explicit false part of the request, so pathSet alone chooses the
            // properties.
            VimPropertySpec propertySpec = new VimPropertySpec() { type = Network.type_name, all = false, allSpecified = true };
            List<string> propSet = new List<string>(["name"]);
            propertySpec.pathSet = propSet.ToArray();

            return propertySpec;
        }

        //----------------------------------------------------------------------------------------------

        private VimPropertyFilterSpec[] createFilterForLoadEsxes(VimManagedObjectReference i_RootFolder)
        {
            // Builds a traversal from the root folder through nested folders, datacenter host
            // folders, and cluster or standalone compute resources down to their hosts. The only
            // property spec is for HostSystem.
            TraversalSpec tsDataCenterHostFolderSkip = new TraversalSpec();
            tsDataCenterHostFolderSkip.type = Datacenter.type_name;
            tsDataCenterHostFolderSkip.path = "hostFolder";
            tsDataCenterHostFolderSkip.skip = false;

            //Recurse folders?
            tsDataCenterHostFolderSkip.selectSet = new SelectionSpec[] { new SelectionSpec() };
            // The selection points by name to the folder spec defined below, so host folders are
            // searched like any other folder.
            tsDataCenterHostFolderSkip.selectSet[0].name = "traverseChild";

            TraversalSpec tsHostCluster = new TraversalSpec();
            tsHostCluster.type = "ClusterComputeResource";
            tsHostCluster.path = "host";
            tsHostCluster.selectSet = new SelectionSpec[] { new SelectionSpec() };
            tsHostCluster.selectSet[0].name = "traverseChild";

            TraversalSpec tsHostResource = new TraversalSpec();
            tsHostResource.type = "ComputeResource";
            tsHostResource.path = "host";
            tsHostResource.selectSet = new SelectionSpec[] { new SelectionSpec() };
            tsHostResource.selectSet[0].name = "traverseChild";

            TraversalSpec tsFolderChildren = new TraversalSpec();
            tsFolderChildren.type = VimFolder.type_name;
            tsFolderChildren.name = "traverseChild";
            tsFolderChildren.path = "childEntity";
            // skip = true means folders reached through childEntity are walked into but not
            // reported themselves.
            tsFolderChildren.skip = true;
            // The first entry refers back to this spec by name, which makes nesting of folders to
            // any depth work. The other entries are the hops taken from a folder's children.
            tsFolderChildren.selectSet = new SelectionSpec[] { new SelectionSpec(), tsDataCenterHostFolderSkip, tsHostCluster, tsHostResource };
            tsFolderChildren.selectSet[0].name = tsFolderChildren.name;

            //Define ObjectSpec
            ObjectSpec ospec = new ObjectSpec();
            ospec.obj = i_RootFolder;
            ospec.selectSet = new SelectionSpec[] { tsFolderChildren };

            VimPropertySpec propertySpec8 = HostSystem.CreatePropertySpec(m_Service);

            //Merge filterspecs
            VimPropertyFilterSpec filterSpec = new VimPropertyFilterSpec()
            {
                propSet = new[] { propertySpec8 },
                objectSet = new[] { ospec },
            };

            return new[] { filterSpec };
        }

        /// <summary>
        /// Loads hosts only, without a timeout argument and without touching any cache; the result
        /// is built fresh on each call. Objects without properties, without a reference or of
        /// another type are skipped, and so are hosts whose wrapper fails to build, without
        /// logging.
        /// </summary>
        public IMoRef[] LoadEsxes()
        {
            var result = new List<IMoRef>();

            var objectContent = m_Connection.SoapService.RetrieveProperties(
                m_Connection.VimSic.propertyCollector,
                createFilterForLoadEsxes(m_Connection.VimSic.rootFolder));

            foreach (VimObjectContent oc in objectContent)
            {
                if (oc.propSet == null || oc.obj == null || oc.obj.type != HostSystem.type_name)
                {
                    continue;
                }

                MoRef entity;
                try
                {
                    entity = createEntityInstance(new ObjectContentAccessor(oc));
                }
                catch
                {
                    continue;
                }

                result.Add(entity);
            }

            return result.ToArray();
        }

#nullable enable

        /// <summary>
        /// Full reload. The native event handle is turned into a token that can cancel
        /// RetrieveProperties, and each returned object becomes a wrapper. The new set then
        /// replaces m_InternalEntityCache before afterEntitiesLoaded links it and refreshes
        /// RoEntityCache.
        /// </summary>
        public IMoRef[] LoadEntities(nint i_CancelEventHandle)
        {
            using var cancem = new NativeCancellationTokenAdapter(i_CancelEventHandle);
            var newEntityCache = new HashSet<IMoRef>(MoRefEqualityComparer.Instance);
            var serverTime = m_Connection.SoapService.CurrentTime(m_Connection.VimServiceInstance);
            var filterSpec = CreateFilterForLoadInfrastructure(m_Connection.VimSic.rootFolder);
            var objectContent = m_Connection.SoapService.RetrieveProperties(
                m_Connection.VimSic.propertyCollector, filterSpec, _loadTimeout, cancem.Token);

            foreach (VimObjectContent oc in objectContent)
            {
                // Objects returned with no property set are not cached.
                if (oc.propSet == null)
                {
                    continue;
                }

                MoRef entity;
                try
                {
                    entity = createEntityInstance(new ObjectContentAccessor(oc));
                }
                catch (Exception e)
                {
                    // A type that cannot be built is logged with its type and value and then
                    // skipped; the rest of the load continues.
                    Log.Instance.Error(e, "Failed to create entity " + oc.obj.type + ":" + oc.obj.Value);
                    continue;
                }

                newEntityCache.Add(entity);
            }

            // The cache is swapped before post-processing. If afterEntitiesLoaded throws because
            // the root folder is missing, the new cache stays in place but RoEntityCache keeps the
            // previous snapshot.
            m_InternalEntityCache = newEntityCache;
            afterEntitiesLoaded(newEntityCache);
            // The caller gets the cache minus datastore and network folders; the cache itself
            // keeps those folders.
            return MakeResultForCaller(m_Service, m_InternalEntityCache);
        }
#nullable disable

        //----------------------------------------------------------------------------------------------

        public IPermission[] Users { get; private set; }

        //----------------------------------------------------------------------------------------------

        private Datacenter findDatacenterByParents(HashSet<IMoRef> i_Entities, ObjectWithContent i_Entity)
        {
            // Walks parent links inside the given set until it reaches a Datacenter. For example,
            // a network under a folder under datacenter DC returns DC. It returns null when a
            // parent property is absent or null, or when a parent is not in the set. The walk has
            // no depth limit.
            ObjectWithContent dc = null;
            while (true)
            {
                if (i_Entity.Type == Datacenter.type_name)
                {
                    dc = i_Entity;
                    break;
                }

                VimManagedObjectReference parent = null;
                if (!i_Entity.FindProperty("parent", ref parent, false) || parent == null)
                {
                    return null;
                }

                if (!i_Entities.TryGetValue(new MoRef(parent), out var entity))
                {
                    return null;
                }

                i_Entity = (ObjectWithContent)entity;
            }

            return (Datacenter)dc;
        }

        /// <summary>
        /// Post-processing shared by full and incremental loads, run over the whole set each time.
        /// It needs every wrapper to exist, because it resolves links between objects. It sets
        /// network datacenters, host and pool parents through compute resources, datastore
        /// datacenters and cluster figures, storage pod datacenters and permissions. It then
        /// publishes RoEntityCache and, when enabled, refreshes guest disks.
        /// </summary>
        private void afterEntitiesLoaded(HashSet<IMoRef> i_Entities)
        {
#nullable enable
            // Without the root folder the method throws before changing anything. Its Users become
            // this manager's Users.
            if (!i_Entities.TryGetValue(new Api.MoRef(m_Connection.VimSic.rootFolder.type, m_Connection.VimSic.rootFolder.Value), out IMoRef? rootFolder))
                throw new Exception("Root folder object was not found");

            VimFolder rootVimFolder = (VimFolder)rootFolder;
            Users = rootVimFolder.Users;
#nullable disable
            HashSet<IMoRef> dsClusters = new HashSet<IMoRef>(MoRefEqualityComparer.Instance);
            Dictionary<IMoRef, Datacenter> dsToDcMap = new Dictionary<IMoRef, Datacenter>(MoRefEqualityComparer.Instance);
            // Capacity hint of one tenth of the set for the datastore list.
            List<Datastore> dsToProcess = new List<Datastore>(i_Entities.Count / 10);
            foreach (var entityBase in i_Entities)
            {
                // Each of the four network kinds gets the datacenter found by walking its parents,
                // or null when the walk breaks.
                if (entityBase is Network network)
                {
                    network.Datacenter = findDatacenterByParents(i_Entities, network);
                }
                if (entityBase is OpaqueNetwork opNetwork)
                {
                    opNetwork.Datacenter = findDatacenterByParents(i_Entities, opNetwork);
                }
                if (entityBase is DistributedVirtualPortgroup dvPortgroup)
                {
                    dvPortgroup.Datacenter = findDatacenterByParents(i_Entities, dvPortgroup);
                }
                if (entityBase is DistributedVirtualSwitch dvswitch)
                {
                    dvswitch.Datacenter = findDatacenterByParents(i_Entities, dvswitch);
                }

                // Datacenters list their datastores, which fills the direct
                // datastore-to-datacenter map. A datastore listed by two datacenters keeps the one
                // visited last.
                if (entityBase is Datacenter dc)
                {
                    foreach (var ds in dc.Datastores)
                    {
                        dsToDcMap[new MoRef(ds)] = dc;
                    }
                }

                // A host's parent skips over standalone ComputeResource wrappers. For example,
                // host, then ComputeResource CR1, then Folder F gives Parent F, while a host in a
                // ClusterComputeResource keeps the cluster. A ComputeResource missing from the set
                // stays as the parent.
                if (entityBase is HostSystem)
                {
                    var hs = (HostSystem)entityBase;
                    IMoRef parent = hs.OriginalParent;
#nullable enable
                    while (parent is not null && parent.Type == "ComputeResource")
                    {
                        i_Entities.TryGetValue(parent, out var vimParent);
                        if (vimParent is null)
                            break;

                        ComputeResource c = (ComputeResource)vimParent;
                        parent = c.Parent;
                    }
#nullable disable

                    hs.Parent = parent;
                }

                // A pool whose parent is a ComputeResource is given that resource's Host as its
                // parent, and this repeats while the new parent is again a ComputeResource. It
                // stops when the resource is missing or has no Host.
                if (entityBase is ResourcePool)
                {
                    ResourcePool rp = (ResourcePool)entityBase;

                    while (rp.Parent is not null && rp.Parent.Type == "ComputeResource")
                    {
                        i_Entities.TryGetValue(rp.Parent, out var vimCR);
                        if (vimCR is null)
                            break;

                        ComputeResource cr = (ComputeResource)vimCR;

                        if (cr.Host is null)
                            break;

                        rp.Parent = cr.Host;
                    }
                }

                if (entityBase is Datastore)
                {
                    var ds = (Datastore)entityBase;
                    dsToProcess.Add(ds);
                }

                if (entityBase is DatastoreCluster)
                {
                    var ds = (DatastoreCluster)entityBase;
                    dsClusters.Add(ds);
                }

                // Merge receives this manager and runs in the same pass, before RoEntityCache is
                // refreshed. Any lookup it makes through FindEntity therefore sees the previous
                // snapshot.
                if (entityBase is IParentPermisionsMerger)
                {
                    var obj = (IParentPermisionsMerger)entityBase;
                    obj.Merge(this);
                }

                // Errors are logged per object, so one failure does not stop the pass.
                if (entityBase is ObjectWithContent)
                {
                    var obj = (ObjectWithContent)entityBase;
                    try
                    {
                        obj.AppendLocalPermissions();
                    }
                    catch (Exception e)
                    {
                        Log.Instance.Error(e, "AppendLocalPermissions failed");
                    }
                }
            }

            // Runs only after every wrapper in the set has had the chance to append local
            // permissions.
            m_Service.MarkLocalUserCollected();

            foreach (var datastore in dsToProcess)
            {
                // A datastore listed by a datacenter takes that datacenter directly. Others walk
                // up from their Vim parent through folders and datastore clusters until they reach
                // a datacenter. They are left unset when the walk hits a missing object or any
                // other type.
                if (dsToDcMap.TryGetValue(datastore, out var dc))
                {
                    datastore.SetParentDatacenter(dc);
                }
                else
                {
#nullable enable
                    // Try to resolve name through it's parent
                    IMoRef pDs = datastore.VimParent;
                    while (true)
                    {
                        i_Entities.TryGetValue(pDs, out var ent);
                        if (ent is null)
                            break;

                        if (ent is Datacenter pDc)
                        {
                            datastore.SetParentDatacenter(pDc);
                            break;
                        }

                        if (ent is VimFolder fol)
                        {
                            pDs = fol.Parent;
                            continue;
                        }

                        if (ent is DatastoreCluster pDsc)
                        {
                            pDs = pDsc.VimParent;
                            continue;
                        }

                        break;
                    }
#nullable disable
                }

                // When the datastore's Parent is a datastore cluster in this set, the cluster
                // keeps the largest free space seen, starting from its current value, and takes
                // the datastore's type. For example, members with 20 and 50 free give 50, and the
                // type of the member processed last wins.
                if (dsClusters.TryGetValue(datastore.Parent, out var parent))
                {
                    DatastoreCluster cluster = (DatastoreCluster)parent;

                    if (datastore.DatastoreFreeSpace > cluster.DatastoreLargestFreeSpaceBytes)
                    {
                        cluster.SetLargestFreeSpace(datastore.DatastoreFreeSpace);
                    }

                    cluster.SetDatastoreType(datastore.DatastoreType);
                }
            }

            // Each storage pod gets as its parent the datacenter found by skipping the folders
            // above it. Any other end of the walk leaves Parent null. For example, pod, then
            // Folder, then DC gives DC, while pod, then a folder missing from the set, gives null.
            foreach (var dsCluster in dsClusters)
            {
#nullable enable
                IMoRef pStoragePod = ((DatastoreCluster)dsCluster).Parent;
                while (true)
                {
                    // The same variable is reused: it becomes the cached wrapper, or null when the
                    // reference is not in the set.
                    i_Entities.TryGetValue(pStoragePod, out pStoragePod);
                    if (pStoragePod is not VimFolder)
                        break;

                    VimFolder fol = (VimFolder)pStoragePod;
                    pStoragePod = fol.Parent;
                }

                if (pStoragePod is not Datacenter)
                    pStoragePod = null;

                ((DatastoreCluster)dsCluster).Parent = pStoragePod;
            }
#nullable disable

            // The snapshot is copied from m_InternalEntityCache after all linking; both callers
            // pass that same set as i_Entities.
            RoEntityCache = new HashSet<IMoRef>(m_InternalEntityCache, MoRefEqualityComparer.Instance);

            // Only when the setting is on, every VM's GuestDisks is cleared first. A VM that is
            // not powered on, has no host or has no guest host name therefore reports no disks.
            if (MonitorServiceSettings.VwVmWmiGuestDisk)
            {
                var guestQueryTimeoutSec = MonitorServiceSettings.VmGuestQueryTimeoutSec;
                var guestUpdateIntervalTypicalSec = MonitorServiceSettings.VmGuestUpdateIntervalTypicalSec;
                foreach (var entity in m_InternalEntityCache)
                {
                    if (entity is VirtualMachine vm)
                    {
                        vm.GuestDisks = null;
                        if (vm.HostSystem is not null && !string.IsNullOrEmpty(vm.GuestHostName) && vm.PowerState == VmPowerState.poweredOn)
                        {
                            var propertyId = new DataLoader.DataLoader.PropertyId(vm.HostSystem.Value, vm.Value, "guestDisk");
                            // TryLoadNoWait gets the key, the typical interval and the loader. Its
                            // result is cast to the list type the loader returns, and a null
                            // result leaves GuestDisks null.
                            var disksList = (List<IVmGuestDisk>)_dataLoader.TryLoadNoWait(propertyId, guestUpdateIntervalTypicalSec, () =>
                            {
                                try
                                {
                                    using var timer = new MelneRio.DataProvider.Api.TimerLog($"Updating guest disk space for vm {vm.Name} (dns: {vm.GuestHostName})", Log.Instance);
                                    var logicalDisks = new List<IVmGuestDisk>();
                                    var invoker = m_Service.WmiConnections.GetInvoker(vm.GuestHostName, WmiNamespace.CIMV2);
                                    var diskQueryStr = "SELECT * FROM Win32_LogicalDisk WHERE DriveType = 3";
                                    // Each returned disk is copied into a VmGuestDisk. A disk
                                    // whose fields fail to convert is logged and skipped, and the
                                    // others are kept.
                                    foreach (ManagementObject logDisk in invoker.Invoke(diskQueryStr, guestQueryTimeoutSec))
                                    {
                                        var logicalDisk = new VmGuestDisk();
                                        try
                                        {
                                            logicalDisk._FreeSpace = Convert.ToInt64(logDisk["FreeSpace"]);
                                            logicalDisk.Capacity = Convert.ToInt64(logDisk["Size"]);
                                            logicalDisk.Path = logDisk["Caption"].ToString();
                                            logicalDisks.Add(logicalDisk);
                                        }
                                        catch(Exception ex)
                                        {
                                            Log.Instance.Error(ex, "Failed to create hv guest disk instance");
                                        }
                                    }

                                    return logicalDisks;
                                }
                                catch (Exception e)
                                {
                                    Log.Instance.Error(e, $"Failed to get logical disk info for VM {vm.Name} (dns: {vm.GuestHostName})");
                                    return null;
                                }
                            });

                            vm.GuestDisks = disksList?.ToArray();
                        }
                    }
                }
            }
        }
        
        //----------------------------------------------------------------------------------------------

        public IEntityIncUpdater CreateIncremetalUpdater()
        {
            // The updater gets the same traversal and property filter as LoadEntities, so both
            // load paths cover the same objects. The filter is registered on the server only in
            // InitialUpdate.
            return new EntityIncUpdater(
                m_Service, m_Connection,
                CreateFilterForLoadInfrastructure(m_Connection.VimSic.rootFolder));
        }

        //----------------------------------------------------------------------------------------------

        public IVmMksTicket LoadVmMksTicket(IMoRef i_Moref)
        {
            // The API reference becomes a Vim reference, and the ticket the service acquires for
            // it is wrapped for the caller.
            var vimMoref = MoRef.CreateVimMoRef(i_Moref);
            return new VirtualMachine.VmMksTicket(m_Connection.SoapService.AcquireMksTicket(vimMoref));
        }

        //----------------------------------------------------------------------------------------------

        private static bool shouldReturnEntity(IMoRef i_Entity)
        {
            // Only datastore and network folders are held back from callers. They stay in the
            // caches, where the parent walks in afterEntitiesLoaded still use them.
            if (i_Entity is VimFolder folder)
            {
                if (folder.IsDatastoreFolder || folder.IsNetworkFolder)
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Builds the caller's list. Each distributed portgroup's IsUplink is refreshed from
        /// DvpInfoMonitor when the monitor knows that value, and datastore and network folders are
        /// dropped. The flag is written on the wrapper, which the caches share.
        /// </summary>
        public static IMoRef[] MakeResultForCaller(ServiceImpl i_Service, IEnumerable<IMoRef> i_Source)
        {
            var result = new List<IMoRef>();
            foreach (var entity in i_Source)
            {
                if (entity.Type == DistributedVirtualPortgroup.type_name)
                {
                    var dvpInfo = i_Service.DvpInfoMonitor.Find(entity.Value);
                    if (dvpInfo != null)
                    {
                        ((DistributedVirtualPortgroup)entity).IsUplink = dvpInfo.uplinkPortgroup;
                    }
                }

                if (shouldReturnEntity(entity))
                {
                    result.Add(entity);
                }
            }
            return result.ToArray();
        }

        /// <summary>
        /// Update variant. Besides refreshing the portgroup flag and dropping folders, it changes
        /// update types in place, so the input array's entries change too. A Modify on a
        /// ComputeResource promotes every host whose OriginalParent has the same value, because
        /// hosts take their parent from it. For example, CR1 Modify and an Unchanged host H under
        /// CR1 give H Modify.
        /// </summary>
        public static IUpdatedEntity[] MakeResultForCaller(ServiceImpl i_Service, IUpdatedEntity[] i_Source)
        {
            var result = new List<IUpdatedEntity>();
            foreach (IUpdatedEntity entity in i_Source)
            {
                if (entity.UpdateType == UpdateType.Modify && entity.Entity.Type == ComputeResource.type_name)
                {
                    // The whole array is scanned for each modified compute resource, so hosts are
                    // promoted whether they come before or after it.
                    foreach (var hostUpd in i_Source)
                    {
                        if (hostUpd.Entity.Type == HostSystem.type_name)
                        {
                            var hs = (HostSystem)hostUpd.Entity;
                            var cr = (ComputeResource)entity.Entity;

                            // Hosts whose original compute resource was modified are reported as modified too
                            if (hs.OriginalParent is not null && cr is not null && hs.OriginalParent.Value == cr.Value)
                            {
                                hostUpd.UpdateType = UpdateType.Modify;
                            }
                        }
                    }
                }

                // A portgroup whose flag was unset or differs from the monitor gets the new flag.
                // An Unchanged entry then becomes Modify so callers see the change, while Create
                // and Remove entries keep their type.
                if (entity.Entity.Type == DistributedVirtualPortgroup.type_name)
                {
                    var dvpInfo = i_Service.DvpInfoMonitor.Find(entity.Entity.Value);
                    if (dvpInfo != null)
                    {
                        var dvp = (DistributedVirtualPortgroup)entity.Entity;
                        if (dvp.IsUplink == null || (bool)dvp.IsUplink != dvpInfo.uplinkPortgroup)
                        {
                            dvp.IsUplink = dvpInfo.uplinkPortgroup;
                            if (entity.UpdateType == UpdateType.Unchanged)
                            {
                                entity.UpdateType = UpdateType.Modify;
                            }
                        }
                    }
                }

                if (shouldReturnEntity(entity.Entity))
                {
                    result.Add(entity);
                }
            }
            return result.ToArray();
        }

        //----------------------------------------------------------------------------------------------

        public IHostErrorInfo[] RefreshHealthStatusSystem(IMoRef i_Host)
        {
            // Returns null rather than an empty array in three cases: when connected to a single
            // host, when the service runs in the cloud, and before any load has filled
            // m_InternalEntityCache.
            if (m_Service.About.HostType != HostTypes.VirtualCenter) // client connected to an ESX host
                return null;
            if (m_Service.InCloud)
            {
                Log.Instance.Warning("["+ m_Service.m_ConnectionOption_Host+"] Sensors refresh task skipped (cloud vCenter)");
                return null;
            }

            List<IHostErrorInfo> result = new List<IHostErrorInfo>();

            if (m_InternalEntityCache == null)
            {
                return null;
            }

            List<HostSystem> hostsToRefresh = new List<HostSystem>();

            // A given host is looked up in the snapshot and refreshed alone if it is a HostSystem;
            // otherwise the result is an empty array. With no host given, every HostSystem in the
            // working cache is refreshed.
            if (i_Host != null)
            {
                var host = FindEntity(i_Host);
                if (host != null && host is HostSystem hs)
                    hostsToRefresh.Add(hs);
            }
            else
            {
                foreach (var _entity in m_InternalEntityCache)
                {
                    if (_entity.Type != HostSystem.type_name)
                        continue;

                    hostsToRefresh.Add((HostSystem)_entity);
                }
            }

            foreach (var host in hostsToRefresh)
            {
                // Hosts without a health status system reference get no entry. A failed refresh is
                // recorded with its message instead of stopping the remaining hosts.
                if (host.HealthStatusSystem != null)
                {
                    try
                    {
                        m_Connection.SoapService.RefreshHealthStatusSystem(host.HealthStatusSystem);
                        result.Add(new HostErrorInfo(host, ErrorInfoExceptionCodes.Success, null));
                    }
                    catch (Exception e)
                    {
                        result.Add(new HostErrorInfo(host, ErrorInfoExceptionCodes.SomeException, e.Message));
                    }
                }
            }

            return result.ToArray();
        }

        //----------------------------------------------------------------------------------------------

        public VimPropertyFilterSpec[] CreateFilterForLoadInfrastructure(VimManagedObjectReference i_RootFolder)
        {
            //--- Filter spec for a traversal of the rootfolder.
            // roots we care about...

            TraversalSpec tsDataCenterHostFolderSkip = new TraversalSpec();
            // Traversal for the full inventory from the root folder. Folders recurse through the
            // spec named traverseChild, and datacenters open their host, datastore, VM and network
            // folders. Compute resources lead to hosts and resource pools, pools recurse into
            // pools and virtual apps, and hosts lead to their VMs.
            tsDataCenterHostFolderSkip.type = "Datacenter";
            tsDataCenterHostFolderSkip.path = "hostFolder";
            // skip = true walks into the host folder without reporting it, and the VM folder below
            // is handled the same way. The network folder sets skip to false, and the datastore
            // folder leaves skip at its default, so both of those folders are reported.
            tsDataCenterHostFolderSkip.skip = true;
            tsDataCenterHostFolderSkip.selectSet = new SelectionSpec[] { new SelectionSpec() };
            tsDataCenterHostFolderSkip.selectSet[0].name = "traverseChild";

            TraversalSpec tsNetowrkFolder = new TraversalSpec();
            tsNetowrkFolder.type = "Datacenter";
            tsNetowrkFolder.path = "networkFolder";
            tsNetowrkFolder.skip = false;
            tsNetowrkFolder.selectSet = new SelectionSpec[] { new SelectionSpec() };
            tsNetowrkFolder.selectSet[0].name = "traverseChild";

            TraversalSpec tsDataCenterDatastoreFolder = new TraversalSpec();
            tsDataCenterDatastoreFolder.type = "Datacenter";
            tsDataCenterDatastoreFolder.path = "datastoreFolder";
            tsDataCenterDatastoreFolder.selectSet = new SelectionSpec[] { new SelectionSpec() };
            tsDataCenterDatastoreFolder.selectSet[0].name = "traverseChild";


            TraversalSpec tsDataCenterVmFolder = new TraversalSpec();
            tsDataCenterVmFolder.type = "Datacenter";
            tsDataCenterVmFolder.path = "vmFolder";
            tsDataCenterVmFolder.skip = true;
            tsDataCenterVmFolder.selectSet = new SelectionSpec[] { new SelectionSpec() };
            tsDataCenterVmFolder.selectSet[0].name = "traverseChild";


            TraversalSpec tsHostSystemVmSkip = new TraversalSpec();
            tsHostSystemVmSkip.type = "HostSystem";
            tsHostSystemVmSkip.path = "vm";
            tsHostSystemVmSkip.selectSet = new SelectionSpec[] { new SelectionSpec() };
            tsHostSystemVmSkip.selectSet[0].name = "traverseChild";

            //--- Clusters
            TraversalSpec tsClusterResourceHost = new TraversalSpec();
            tsClusterResourceHost.type = "ClusterComputeResource";
            tsClusterResourceHost.path = "host";
            // The cluster and standalone host hops both go on to the host-to-VM spec, so VMs are
            // also reached through their hosts and not only through VM folders.
            tsClusterResourceHost.selectSet = new SelectionSpec[] { tsHostSystemVmSkip };

            //--- Standalone
            TraversalSpec tsComputeResourceHost = new TraversalSpec();
            tsComputeResourceHost.type = "ComputeResource";
            tsComputeResourceHost.path = "host";
            tsComputeResourceHost.selectSet = new SelectionSpec[] { tsHostSystemVmSkip };

            //--- Resource pools
            TraversalSpec tsResourcePoolRP = new TraversalSpec();
            // The pool and virtual app specs each refer to themselves by name, so nested pools and
            // apps are followed to any depth.
            tsResourcePoolRP.name = "rp2rp";
            tsResourcePoolRP.type = "ResourcePool";
            tsResourcePoolRP.path = "resourcePool";
            tsResourcePoolRP.selectSet = new SelectionSpec[] { new SelectionSpec() };
            tsResourcePoolRP.selectSet[0].name = "rp2rp";
            TraversalSpec tsResourcePoolVA = new TraversalSpec();
            tsResourcePoolVA.name = "rp2va";
            tsResourcePoolVA.type = "VirtualApp";
            tsResourcePoolVA.path = "resourcePool";
            tsResourcePoolVA.selectSet = new SelectionSpec[] { new SelectionSpec() };
            tsResourcePoolVA.selectSet[0].name = "rp2va";
            TraversalSpec tsComputeResourceRP = new TraversalSpec();
            tsComputeResourceRP.type = "ComputeResource";
            tsComputeResourceRP.path = "resourcePool";
            tsComputeResourceRP.selectSet = new SelectionSpec[] { new SelectionSpec(), tsResourcePoolRP, tsResourcePoolVA };
            tsComputeResourceRP.selectSet[0].name = "traverseChild";

            //--- Folders
            TraversalSpec tsFolderChildren = new TraversalSpec();
            tsFolderChildren.type = "Folder";
            tsFolderChildren.name = "traverseChild";
            tsFolderChildren.path = "childEntity";
            tsFolderChildren.skip = true;
            tsFolderChildren.selectSet = new SelectionSpec[]
                {
                    new SelectionSpec(),
                    tsDataCenterHostFolderSkip,
                    tsDataCenterDatastoreFolder,
                    tsDataCenterVmFolder,
                    tsClusterResourceHost,
                    tsComputeResourceHost,
                    tsComputeResourceRP,
                    tsHostSystemVmSkip,
                    tsNetowrkFolder
                };
            // The self-reference by name makes folder traversal recursive; the other entries are
            // the hops available from a folder's children.
            tsFolderChildren.selectSet[0].name = tsFolderChildren.name;

            //Define ObjectSpec
            VimObjectSpec ospec = new VimObjectSpec();
            ospec.obj = i_RootFolder;
            ospec.selectSet = new SelectionSpec[] { tsFolderChildren };

            //--- Define Properties we are interested in
            VimPropertySpec propertySpec1 = ComputeResource.CreatePropertySpec();
            VimPropertySpec propertySpec8 = HostSystem.CreatePropertySpec(m_Service);
            VimPropertySpec propertySpec2 = ClusterComputeResource.CreatePropertySpec();
            VimPropertySpec propertySpec3 = ClusterResourcePool.CreatePropertySpec();
            VimPropertySpec propertySpec4 = ResourcePool.CreatePropertySpec();
            VimPropertySpec propertySpec5 = VirtualApp.CreatePropertySpec();
            VimPropertySpec propertySpec6 = VirtualMachine.CreatePropertySpec();
            VimPropertySpec propertySpec7 = VimFolder.CreatePropertySpec();
            VimPropertySpec propertySpec9 = Datacenter.CreatePropertySpec();
            VimPropertySpec propertySpec10 = Datastore.CreatePropertySpec();
            VimPropertySpec propertySpec11 = DatastoreCluster.CreatePropertySpec();
            VimPropertySpec propertySpec12 = Network.CreatePropertySpec();
            VimPropertySpec propertySpec13 = DistributedVirtualPortgroup.CreatePropertySpec();
            VimPropertySpec propertySpec14 = OpaqueNetwork.CreatePropertySpec();
            VimPropertySpec propertySpec15 = DistributedVirtualSwitch.CreatePropertySpec();

            //Merge filterspecs
            return
            [
                new()
                {
                    // There is one filter spec holding one object spec. EntityIncUpdater registers
                    // only element 0, so any addition must go into this spec for incremental
                    // updates to see it.
                    propSet = new[]
                    {
                        propertySpec8, propertySpec4, propertySpec5, propertySpec6,
                        propertySpec2, propertySpec7, propertySpec9,
                        propertySpec1, propertySpec10, propertySpec11, propertySpec12,
                        propertySpec13, propertySpec14, propertySpec15
                    },
                    objectSet = [ospec],
                },
            ];
        }

        //----------------------------------------------------------------------------------------------

        private class UpdatedEntity : IUpdatedEntity
        {
            internal UpdatedEntity(UpdateType i_Type, IMoRef i_Entity)
            {
                UpdateType = i_Type;
                Entity = i_Entity;
            }

            /// <summary>
            /// Settable because updateEntities and MakeResultForCaller rewrite the type after the
            /// entry has been created.
            /// </summary>
            public UpdateType UpdateType { get; set; }

            public IMoRef Entity { get; }
        }

        //----------------------------------------------------------------------------------------------
        private class EntityIncUpdater : IEntityIncUpdater
        {
            private readonly ServiceImpl m_Service;
            private readonly Connection m_Connection;

            /// <summary>
            /// Server-side filter created by InitialUpdate. Update sets are matched to it by value,
            /// so it must exist before WaitForUpdates or GetUpdates runs.
            /// </summary>
            protected VimManagedObjectReference m_VimInfFilter;
            protected readonly VimPropertyFilterSpec[] m_FilterSpec;
            /// <summary>
            /// Version token from the last update set. An empty value asks the collector for a
            /// complete initial set, and the catch blocks reset it so the next call starts over.
            /// </summary>
            protected string m_InfVersion = string.Empty;

            protected string m_IncUpdateNotSupp = "Host does not support incremental update";

            public EntityIncUpdater(
                ServiceImpl i_Service, Connection i_Connection,
                VimPropertyFilterSpec[] i_FilterSpec)
            {
                m_Service = i_Service;
                m_Connection = i_Connection;

                m_FilterSpec = i_FilterSpec;
            }

            /// <summary>
            /// Registers the filter and then reads CheckForUpdates from an empty version. The
            /// resulting complete set goes through the manager's updateEntities, and the caller
            /// gets the refreshed snapshot.
            /// </summary>
            public IMoRef[] InitialUpdate()
            {
                m_VimInfFilter = m_Connection.SoapService.CreateFilter(
                    m_Connection.VimSic.propertyCollector, m_FilterSpec[0], false);

                m_InfVersion = string.Empty;

                VimObjectUpdate[] update = null;

                var updates = new List<VimObjectUpdate>();
                VimUpdateSet result;
                // The loop continues while the set reports itself as truncated, collecting every
                // page under the advancing version before anything is applied.
                do
                {
                    result = m_Connection.SoapService.CheckForUpdates(
                        m_Connection.VimSic.propertyCollector, m_InfVersion);

                    // A null set or null filterSet means nothing is pending and ends collection.
                    if (result?.filterSet == null)
                    {
                        break;
                    }

                    // The version is stored before the filter lookup, so the next page or call
                    // continues from it.
                    m_InfVersion = result.version;

                    VimPropertyFilterUpdate filter = null;
                    foreach (var filterUpdate in result.filterSet)
                    {
                        if (filterUpdate.filter.Value == m_VimInfFilter.Value)
                        {
                            filter = filterUpdate;
                            break;
                        }
                    }

                    // Here, a page without objects for this filter ends collection; WaitForUpdates
                    // and GetUpdates instead keep looping while pages are truncated.
                    if (filter?.objectSet == null)
                    {
                        break;
                    }

                    //Result
                    updates.AddRange(filter.objectSet);
                } while (result.truncatedSpecified && result.truncated);
                update = updates.ToArray();

                // The per-entity outcomes are not used here; callers of InitialUpdate get the full
                // snapshot after folder filtering.
                m_Service.EntityManager.updateEntities(update, out var updatedEntities);

                return MakeResultForCaller(m_Service, m_Service.EntityManager.RoEntityCache);
            }

            /// <summary>
            /// Blocks in WaitForUpdatesEx, with no options, from the stored version until changes
            /// arrive or the native handle signals cancellation. It then gathers the truncated
            /// pages, applies them and returns the per-entity outcomes.
            /// </summary>
            public IUpdatedEntity[] WaitForUpdates(nint i_CancelWait)
            {
                using (var cancem = new NativeCancellationTokenAdapter(i_CancelWait))
                {
                    try
                    {
                        VimObjectUpdate[] update = null;

                        var updates = new List<VimObjectUpdate>();
                        VimUpdateSet result;
                        do
                        {
                            result = m_Connection.SoapService.WaitForUpdatesEx
                                (m_Connection.VimSic.propertyCollector, m_InfVersion, null, cancem.Token);

                            if (result?.filterSet == null)
                            {
                                break;
                            }

                            m_InfVersion = result.version;

                            VimPropertyFilterUpdate filter = null;
                            foreach (var filterUpdate in result.filterSet)
                            {
                                if (filterUpdate.filter.Value == m_VimInfFilter.Value)
                                {
                                    filter = filterUpdate;
                                    break;
                                }
                            }

                            if (filter?.objectSet != null)
                            {
                                updates.AddRange(filter.objectSet);
                            }
                        } while (result.truncatedSpecified && result.truncated);
                        update = updates.ToArray();

                        m_Service.EntityManager.updateEntities(update, out var updatedEntities);

                        return MakeResultForCaller(m_Service, updatedEntities);
                    }
                    catch
                    {
                        // Any failure, including cancellation, resets the version so the next call
                        // gets a complete set again, and the exception is rethrown.
                        m_InfVersion = string.Empty;
                        throw;
                    }
                }
            }
            
            /// <summary>
            /// Non-blocking counterpart that uses CheckForUpdates. An empty batch still returns
            /// every cached entity as Unchanged, apart from portgroups whose uplink flag changed.
            /// </summary>
            public IUpdatedEntity[] GetUpdates()
            {
                try
                {
                    VimObjectUpdate[] update = null;

                    var updates = new List<VimObjectUpdate>();
                    VimUpdateSet result;
                    do
                    {
                        result = m_Connection.SoapService.CheckForUpdates(
                            m_Connection.VimSic.propertyCollector, m_InfVersion);

                        if (result?.filterSet == null)
                        {
                            break;
                        }

                        m_InfVersion = result.version;

                        VimPropertyFilterUpdate filter = null;
                        foreach (var filterUpdate in result.filterSet)
                        {
                            if (filterUpdate.filter.Value == m_VimInfFilter.Value)
                            {
                                filter = filterUpdate;
                                break;
                            }
                        }

                        if (filter?.objectSet != null)
                        {
                            updates.AddRange(filter.objectSet);
                        }
                    } while (result.truncatedSpecified && result.truncated);
                    update = updates.ToArray();

                    m_Service.EntityManager.updateEntities(update, out var updatedEntities);

                    return MakeResultForCaller(m_Service, updatedEntities);
                }
                catch
                {
                    // Same reset as in WaitForUpdates: after a failure, the next call starts from
                    // a complete set.
                    m_InfVersion = string.Empty;
                    throw;
                }
            }
        }
    }

}
