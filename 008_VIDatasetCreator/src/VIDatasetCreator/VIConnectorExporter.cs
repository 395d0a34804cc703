/*
 * Writes managed objects, their properties and parent/child links into a dataset through the
 * shared context's mDSProxy. Every method reads from VIContext: object properties, parents, child
 * objects, the key generator and the type converter. It then pushes the results as AddObject,
 * AddProperty or AddLinkProperty calls. Loops catch exceptions per item, log them and go on, but
 * SQL, thread-abort and cancellation exceptions are rethrown so the whole run stops.
 * ExportMOFields and most link methods build keys with GenerateMoRefKey, so link endpoints match
 * the keys of exported object records.
 */
using System;
using Utilities;
using Cyleno.Visoap;

namespace VIDatasetCreator
{
    public class VIConnectorExporter
    {
        #region private fields

        /// <summary>
        /// Set once in the constructor; every method reads inventory data and writes dataset rows
        /// through it.
        /// </summary>
        private VIContext _context;
        
        #endregion

        #region private properties

        /// <summary>
        /// Read from the context on each access; ExportMOFields uses its IsESX flag.
        /// </summary>
        private VIInfo _info
        {
            get { return _context.Info; }
        }

        #endregion

        #region constructors
        
        public VIConnectorExporter(VIContext context)
        {
            _context = context;
        }

        #endregion

        #region public methods

        
        /// <summary>
        /// Returns true only when GetObjectParent yields a datacenter; a null parent or any other
        /// parent type gives false.
        /// </summary>
        public bool IsPseudoFolder(Evteto.Calderex.Vim.ManagedObjectReference objMoRef)
        {
            var parentMORef = _context.GetObjectParent(objMoRef);
            if (parentMORef != null)
            {
                if (parentMORef.IsDatacenter())
                    return true;
            }
            return false;
        }


        /// <summary>
        /// Links the virtual machines of every host below the datacenter to the datacenter.
        /// </summary>
        /// <param name="objMoRef">Datacenter MoRef</param>
        public void ConnectVMsToDatacenter(Evteto.Calderex.Vim.ManagedObjectReference objMoRef)
        {
            if (objMoRef == null)
            {
                BaseLog.WriteError("VIConnectorExporter.ConnectVMsToDatacenterAndExportComputeResourceProperties: input parameter (objMoRef) is null");
                return;
            }

            // Only host-system children are used; each is handed to the private overload, which
            // reads that host's "vm" property.
            var childObjects = _context.GetChildObjectsFromRoot(objMoRef);

            foreach (var child in childObjects)
            {
                // A failure on one host is logged and the loop moves on to the next child.
                try
                {
                    if (child.obj.IsHostSystem())
                    {
                        var hostObject = child.obj;
                        ConnectVMsToDatacenter(objMoRef, hostObject);
                    }
                }
                catch (Exception ex)
                {
                    BaseLog.WriteError(ex);
                    // These three exception kinds abort the export instead of being swallowed.
                    if (ex is Microsoft.Data.SqlClient.SqlException || ex is System.Threading.ThreadAbortException || ex is OperationCanceledException) throw;
                }
            }
        }
        #endregion

        #region private methods

        
        /// <summary>
        /// Links each VM listed on the host directly to the datacenter, with the datacenter as the
        /// "in" side and the VM as the "out" side. Keys come from GenerateDatacenterKey and
        /// GenerateVirtualMachineKey rather than GenerateMoRefKey.
        /// </summary>
        private void ConnectVMsToDatacenter(Evteto.Calderex.Vim.ManagedObjectReference datacenterMoRef, Evteto.Calderex.Vim.ManagedObjectReference hostMoRef)
        {
            if (datacenterMoRef == null) return;

            if (hostMoRef == null) return;

            // A null array logs a warning and returns without links; an empty array simply adds
            // none.
            var vms = _context.GetObjectProperties(hostMoRef, "vm").GetMORArraybyDynamicProperty();

            if (vms == null)
            {
                BaseLog.WriteWarn("VIConnectorExporter.ConnectVMsToDatacenter: vms is null");
                return;
            }

            foreach (var vm in vms)
            {
                try
                {
                    // The datacenter key and type depend only on datacenterMoRef but are computed
                    // on each pass.
                    var DatacenterKey = _context.ObjectKeyGenerator.GenerateDatacenterKey(datacenterMoRef);
                    var VMKey = _context.ObjectKeyGenerator.GenerateVirtualMachineKey(vm);

                    DataSets.VIObjectType inVIObjectType = _context.ObjectTypeConverter.ConvertFromMobTypeToVIObjectType(datacenterMoRef);
                    DataSets.VIObjectType outVIObjectType = _context.ObjectTypeConverter.ConvertFromMobTypeToVIObjectType(vm);

                    _context.mDSProxy.AddLinkProperty(DatacenterKey, VMKey, inVIObjectType, outVIObjectType);
                }
                catch (Exception ex)
                {
                    // The VM's Value is logged so the failing VM can be identified.
                    BaseLog.WriteError("VIConnectorExporter.ConnectVMsToDatacenter: connect vm " + vm.Value + " to datacenter error occurred");
                    BaseLog.WriteError(ex);
                    if (ex is Microsoft.Data.SqlClient.SqlException || ex is System.Threading.ThreadAbortException || ex is OperationCanceledException) throw;
                }
            }
        }

        #endregion

        #region new linking methods

        /// <summary>
        /// Links an object to the parent returned by GetValidParent, with the parent key first. No
        /// link is added when there is no valid parent, or when IsDatacentersFolder reports the
        /// parent as the datacenters folder.
        /// </summary>
        public void ConnectToParent(Evteto.Calderex.Vim.ManagedObjectReference objMoRef)
        {
            var parent = _context.GetValidParent(objMoRef);
            if (parent != null)
            {
                if (VIDataSetGenerator.IsDatacentersFolder(parent)) { return; }

                try
                {
                    string objKey = _context.ObjectKeyGenerator.GenerateMoRefKey(parent);
                    string dependKey = _context.ObjectKeyGenerator.GenerateMoRefKey(objMoRef);

                    DataSets.VIObjectType inVIObjType = _context.ObjectTypeConverter.ConvertFromMobTypeToVIObjectType(parent);
                    DataSets.VIObjectType outVIObjType = _context.ObjectTypeConverter.ConvertFromMobTypeToVIObjectType(objMoRef);

                   _context.mDSProxy.AddLinkProperty(objKey, dependKey, inVIObjType, outVIObjType);
                }
                catch (Exception ex)
                {
                    // Both references are null-guarded for the message; only objMoRef can actually
                    // be null here.
                    BaseLog.WriteError("VIConnectExporter.ConnectToParent: connecting obj " + (objMoRef != null ? objMoRef.Value : "obj moref is null")
                        + " to parent " + (parent != null ? parent.Value : "parent moref is null") + " error occurred");
                    BaseLog.WriteError(ex);
                    if (ex is Microsoft.Data.SqlClient.SqlException || ex is System.Threading.ThreadAbortException || ex is OperationCanceledException) throw;
                }
            }
        }

        /// <summary>
        /// Links every host-system child to objMoRef with the fixed types VIHostActive and
        /// HostSystem, whatever objMoRef's real type is. The key generation and child lookup run
        /// before any try, so an exception there reaches the caller.
        /// </summary>
        public void ConnectHostChilds(Evteto.Calderex.Vim.ManagedObjectReference objMoRef)
        {
            string objKey = _context.ObjectKeyGenerator.GenerateMoRefKey(objMoRef);
            var childObjects = _context.GetChildObjectsFromRoot(objMoRef);

            foreach (var child in childObjects)
            {
                try
                {
                    if (child.obj.IsHostSystem())
                    {
                        string dependKey = _context.ObjectKeyGenerator.GenerateMoRefKey(child.obj);
                        _context.mDSProxy.AddLinkProperty(objKey, dependKey, DataSets.VIObjectType.VIHostActive, DataSets.VIObjectType.HostSystem);
                    }
                }
                catch (Exception ex)
                {
                    BaseLog.WriteError("VIConnectorExporter.ConnectHostChilds: connecting child to host " + objKey + " error occurred");
                    BaseLog.WriteError(ex);
                    if (ex is Microsoft.Data.SqlClient.SqlException || ex is System.Threading.ThreadAbortException || ex is OperationCanceledException) throw;
                }
            }
        }

        /// <summary>
        /// Links every VM in the object's "vm" property to the object, whose converted type becomes
        /// the "in" side. The outer try covers reading that property. A null array makes the
        /// foreach throw, which the outer handler then logs.
        /// </summary>
        public void ConnectVMsToObject(Evteto.Calderex.Vim.ManagedObjectReference objMoRef)
        {
            if (objMoRef == null) return;
            
            try
            {
                var objKey = _context.ObjectKeyGenerator.GenerateMoRefKey(objMoRef);
                var vmMoRefs = _context.GetObjectProperties(objMoRef, "vm").GetMORArraybyDynamicProperty();
                
                foreach (var vmMoRef in vmMoRefs)
                {
                    // A failing VM is logged and skipped while the remaining VMs are still linked.
                    try
                    {
                        var vmKey = _context.ObjectKeyGenerator.GenerateMoRefKey(vmMoRef);
                        
                        var inVIObjectType = _context.ObjectTypeConverter.ConvertFromMobTypeToVIObjectType(objMoRef);
                        var outVIObjectType = _context.ObjectTypeConverter.ConvertFromMobTypeToVIObjectType(vmMoRef);

                        _context.mDSProxy.AddLinkProperty(objKey, vmKey, inVIObjectType, outVIObjectType);
                    }
                    catch (Exception ex)
                    {
                        BaseLog.WriteError(ex);
                        if (ex is Microsoft.Data.SqlClient.SqlException || ex is System.Threading.ThreadAbortException || ex is OperationCanceledException) throw;
                    }
                }
            }
            catch (Exception ex)
            {
                BaseLog.WriteError(ex);
                if (ex is Microsoft.Data.SqlClient.SqlException || ex is System.Threading.ThreadAbortException || ex is OperationCanceledException) throw;
            }
        }

        #endregion

        #region new methods

        /// <summary>
        /// Sends MoRef fields to the proxy.
        /// </summary>
        /// <param name="objMoRef">Mob object representing a single entity</param>
        public void ExportMOFields(Evteto.Calderex.Vim.ManagedObjectReference objMoRef)
        {
            // Adds one object record and then its properties. Any exception after the null check
            // is logged, and the three abort kinds are rethrown.
            if (objMoRef == null)
            {
                BaseLog.WriteWarn("VIConnectorExporter.ExportMOFields: objMoRef is null");
                return;
            }
            try
            {
                // The name is read before the ESX check, so it is fetched even for folders that
                // are then skipped.
                var objName = _context.GetObjectProperties(objMoRef, "name").GetStringbyDynamicProperty();
                var objKey = _context.ObjectKeyGenerator.GenerateMoRefKey(objMoRef);
                var objType = _context.ObjectTypeConverter.ConvertFromMobTypeToVIObjectType(objMoRef);

                // For ESX targets, a VIEntityFolder gets no object record and no properties at
                // all.
                if (objType == DataSets.VIObjectType.VIEntityFolder && _info.IsESX == true)
                {
                    BaseLog.WriteInfo("Do not collect folders for ESX.");
                    return;
                }

                _context.mDSProxy.AddObject(objKey, objType, objName);

                /// Set $.VIEntityFolder.Type value for hidden, datastore folders and hosts and clusters folders.
                if (objType == DataSets.VIObjectType.HostFolder || objType == DataSets.VIObjectType.VirtualMachineFolder || objType == DataSets.VIObjectType.DatastoreFolder || objType == DataSets.VIObjectType.NetworkFolder)
                {
                    // IsRootSystemFolder decides the label for the four typed folders: for
                    // example, a datastore folder reported as root gets "System", while a nested
                    // one gets "User".
                    if (_context.ObjectTypeConverter.IsRootSystemFolder(objMoRef))
                    {
                        _context.mDSProxy.AddProperty(objKey, DataSets.VIPropType.FolderType, "System", false);
                    }
                    else
                    {
                        _context.mDSProxy.AddProperty(objKey, DataSets.VIPropType.FolderType, "User", false);
                    }
                }
                else if (objType == DataSets.VIObjectType.VIEntityFolder)
                {
                    // A plain entity folder is always labelled "User" here.
                    _context.mDSProxy.AddProperty(objKey, DataSets.VIPropType.FolderType, "User", false);
                }

                // A resource pool whose direct parent is a cluster or compute resource gets
                // FolderType "RootResourcePool". A pool nested under another pool gets no
                // FolderType.
                if (objMoRef.IsResourcePool())
                {
                    var parentMoRef = _context.GetObjectParent(objMoRef);
                    if (parentMoRef != null)
                    {
                        if (parentMoRef.IsClusterComputeResource() || parentMoRef.IsComputeResource())
                        {
                            _context.mDSProxy.AddProperty(objKey, DataSets.VIPropType.FolderType, "RootResourcePool", false);
                        }
                    }
                }

                _context.mDSProxy.AddProperty(objKey, DataSets.VIPropType.Name, objName, false);
                // When GetValidParent returns null, ParentEntityType falls back to the object's
                // own type. ParentEntityName comes from GetObjectParentName instead of this valid
                // parent.
                var entityParentMoRef = _context.GetValidParent(objMoRef);
                _context.mDSProxy.AddProperty(objKey, DataSets.VIPropType.ParentEntityType, _context.GetObjectType(entityParentMoRef ?? objMoRef), false);
                _context.mDSProxy.AddProperty(objKey, DataSets.VIPropType.ParentEntityName, _context.GetObjectParentName(objMoRef), false);
                // The raw MoRef Value string is stored so the record can be traced back to its
                // managed object.
                _context.mDSProxy.AddProperty(objKey, DataSets.VIPropType.MoRef, objMoRef.Value, false);
            }
            catch (Exception ex)
            {
                // Partial output stays in place: properties added before the failure are not
                // removed.
                BaseLog.WriteError(ex);
                if (ex is Microsoft.Data.SqlClient.SqlException || ex is System.Threading.ThreadAbortException || ex is OperationCanceledException) throw;
            }
        }

        #endregion
    }
}
