/*
 * Builds the property set of one virtual drive from its WMI settings object, and the key that
 * identifies it under its parent VM. retrieve() picks one of two paths from the invoker's IsV2
 * flag. The V2 path takes the drive's file or physical disk from the host's StorageAllocation list
 * and the drive's own HostResource. The other path uses the VM's VmStorageExtent list. Both paths
 * read the controller through the cache, build a fallback file name, and read sizes through
 * VirtualHardDisk. getKey reads properties these paths add, so it depends on retrieval having run.
 */
using System;
using System.Collections.Generic;
using System.Management;
using DataSets;
using Utilities;
using Cyleno.Retriever.Common;
using Cyleno.Retriever.WMI;

namespace Cyleno.Retriever.HyperV.WMI.Inventory
{
    /// <summary>
    /// Represents disk (being in VM Settings) properties. Provides access to properties and an ability to search
    /// for recourse that is specified in mo.
    /// </summary>
    public class VirtualDrive: PropertiesRetriever
    {
        #region private members
        /// <summary>
        /// Resource type.
        /// </summary>
        private int _resourceType = -1;

        /// <summary>
        /// Location on the object.
        /// </summary>
        private string _location;

        /// <summary>
        /// Flag 'HasRetrieveStorageExtent'.
        /// </summary>
        private bool _hasRetrieveStorageExtent;

        /// <summary>
        /// VmStorageExtent.
        /// </summary>
        private VmStorageExtent _storageExtent;

        /// <summary>
        /// Retrieve controller.
        /// </summary>
        private string _controller = string.Empty;
        #endregion

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="mo">WMI object.</param>
        /// <param name="virtualMachine">Properties retriever object.</param>
        public VirtualDrive(ManagementObject mo, PropertiesRetriever virtualMachine)
            : base(mo, virtualMachine)
        {
            // Tags the object so shared retriever code can tell this is a virtual drive.
            _objectType = VIObjectType.HV_VirtualDrive;
        }

        /// <summary>
        /// Gets value representing resource type.
        /// </summary>
        public int ResourceType
        {
            // Lazily reads and caches ResourceType, with -1 meaning not read yet. Convert.ToUInt16
            // yields 0 to 65535, so after a successful read the value is never -1 again. A missing
            // (null) value converts to 0, which matches none of the handled types.
            get
            {
                //fill _resourceType lazily
                if (_resourceType == -1)
                {
                    _resourceType = Convert.ToUInt16(_mo.GetValue("ResourceType"));
                }
                return _resourceType;
            }
        }

        #region protected overriden functions
        protected override string getKey()
        {
            // The key joins the parent VM's key, the drive's ElementName, the controller name
            // (empty when none was found) and HardDiskPath. Properties must already hold
            // HardDiskPath, which only the resource-type branches of the retrieval methods add.
            return ObjectKeyGenerator.GenerateHVVirtualDriveKey(((VM)Parent).Key, _mo.GetStringValue("ElementName"),
                                                           Properties.ContainsKey(VIPropType.VirtualControllerName) ? Properties[VIPropType.VirtualControllerName].ToString() : string.Empty,
                                                           Properties[VIPropType.HardDiskPath].ToString());
        }
        #endregion

        /// <summary>
        /// Inner function. Gets storage extent for this object and verifies it.
        /// </summary>
        /// <returns></returns>
        private VmStorageExtent getStorageExtent()
        {
            // The flag makes the search run at most once, so a failed search is cached as null
            // too.
            if (!_hasRetrieveStorageExtent)
            {
                VM vm = (VM)Parent;
                if (null != vm.StorageExtents)
                {
                    // A storage extent belongs to this drive when either its ParentPath or its own
                    // WmiPath equals this settings object's __PATH. Either match is accepted.
                    _storageExtent =
                    vm.StorageExtents.Find(
                        delegate(VmStorageExtent h)
                        { return string.Compare(h.ParentPath, _mo.GetStringValue("__PATH")) == 0 || string.Compare(h.WmiPath, _mo.GetStringValue("__PATH")) == 0; });
                }
                // Set even when the VM has no extents or nothing matched, so later calls return
                // null without searching again.
                _hasRetrieveStorageExtent = true;
            }
            return _storageExtent;
        }

        /// <summary>
        /// Retrieve storage allocation connected to particular resource.
        /// </summary>
        /// <returns></returns>
        private StorageAllocation getStorageAllocation()
        {
            // Without a host there is no StorageAllocation list to search.
            if(null == ParentHVHost)
            {
                return null;
            }

            // Nothing is cached here, so each call searches the host's list again. Find returns
            // null when no allocation's Parent equals this object's __PATH.
            return ((Host)ParentHVHost).StorageAllocations.Find(
                        delegate(StorageAllocation sa)
                        { return string.Compare(sa.ParentPath, _mo.GetStringValue("__PATH")) == 0;});
        }

        /// <summary>
        /// Retrieve host resources connected to our SCSI controller.
        /// </summary>
        /// <returns></returns>
        private List<string> getHostResources()
        {
            // Returns null, not an empty list, when the property is absent, so callers must check
            // both null and Count.
            if(null == _mo.GetValue("HostResource"))
            {
                return null;
            }

            return new List<string>((string[])_mo.GetValue("HostResource"));
        }

        /// <summary>
        /// Parse SCSI controller Instance ID.
        /// </summary>
        /// <param name="instanceID"></param>
        /// <returns></returns>
        private string ParseScsiControllerKey(string instanceID)
        {
            if(null == instanceID)
            {
                throw new ArgumentNullException("GetControllerGuid->instanceID");
            }

            // The instance ID must split on backslashes into exactly three parts. The first part
            // is dropped. For example, "A\B\C" gives "ScsiController_B_C".
            string[] splittedGuid = instanceID.Split('\\');
            if(3 != splittedGuid.Length)
            {
                BaseLog.WriteError("Invalid SCSI Controllers InstanceID format.");
                // A null result makes the caller fall back to the controller's ElementName.
                return null;
            }

            return "ScsiController_" + splittedGuid[1] + '_' + splittedGuid[2];
        }

        /// <summary>
        /// Get key for SCSI controller (Hyper-V 2012)
        /// </summary>
        /// <param name="diskController"></param>
        /// <returns></returns>
        private string GetScsiControllerKey(ManagementObject diskController)
        {
            // Only a controller with the synthetic SCSI subtype gets a parsed key. Any other
            // subtype returns null without logging, so the caller uses its ElementName.
            if (IsPropertyExist(diskController, "ResourceSubType"))
            {
                string resourceType = diskController.GetStringValue("ResourceSubType");

                //get key for SCSI controller
                if ("Microsoft:Hyper-V:Synthetic SCSI Controller".Equals(resourceType, StringComparison.InvariantCulture))
                {
                    string instanceID = IsPropertyExist(diskController, "InstanceID") ? diskController.GetStringValue("InstanceID") : null;
                    if (null != instanceID)
                    {
                        return ParseScsiControllerKey(instanceID);
                    }
                    else
                    {
                        BaseLog.WriteError("InstanceID property does not exist in SCSI Controller object.");
                    }
                }
            }
            else
            {
                BaseLog.WriteError("ResourceSubType property does not exist in Controller object.");
            }

            return null;
        }

        /// <summary>
        /// Retrieves drive properties for Virtual Disks.
        /// </summary>
        /// <param name="virtInvoker">WMI invoker.</param>
        private void retrieveDriveProperties2(WMIInvoker virtInvoker)
        {
            // The V2 path: the address comes from AddressOnParent, and the drive file comes from
            // the host's storage allocations.
            _properties.Add(VIPropType.Name, _mo.GetStringValue("ElementName"));
            if (ResourceType == 15 ||
                ResourceType == 16 ||
                ResourceType == 17) //HardDisk or Controller
            {
                // The address feeds both HardDiskPath and the fallback name, and getKey requires
                // HardDiskPath.
                _location = _mo.GetStringValue("AddressOnParent");
                _properties.Add(VIPropType.HardDiskPath, _location);

                //retrieve scsi controller name
                ManagementObject diskController = Helper.Cache.CacheGetInstance(virtInvoker, _mo.GetStringValue("Parent"));
                if (null != diskController &&
                    IsPropertyExist(diskController, "ElementName"))
                {
                    string retrievedKey = GetScsiControllerKey(diskController);
                    // A parsed SCSI key wins over the display name. If the controller is not found
                    // at all, _controller stays empty.
                    _controller = null != retrievedKey ? retrievedKey : diskController.GetStringValue("ElementName");
                    _properties.Add(VIPropType.VirtualControllerName, _controller);
                }

                //generate name if not
                string name = string.Format("{0}_{1}_{2}", _mo.GetValue("ElementName"), _controller, _location);

                //process host resources
                StorageAllocation sa = getStorageAllocation();
                if (null != sa)
                {
                    // A matching storage allocation marks the drive as image-backed even if its
                    // HostResource list is empty.
                    _properties.Add(VIPropType.ConnectionType, VirtualDriveConnectionType.Image);

                    if (sa.HostResources.Count > 0 && !string.IsNullOrEmpty(sa.HostResources[0]))
                    {
                        // The first host resource replaces the fallback name and is also stored as
                        // the disk's parent.
                        name = sa.HostResources[0];
                        _properties.Add(VIPropType.VirtualDiskParent, name);

                        //retrieve size
                        if (17 == ResourceType)
                        {
                            // Sizes and type are read only for resource type 17, and only when an
                            // allocation supplies a file name.
                            VirtualHardDisk vhd = new VirtualHardDisk(name, virtInvoker, Helper.Cache);
                            _properties.Add(VIPropType.VirtualControllerSize, vhd.MaxSize);
                            _properties.Add(VIPropType.VirtualDiskSize, vhd.Size);
                            _properties.Add(VIPropType.VirtualDiskType, vhd.Type);
                        }
                    }
                }

                // For type 17, the drive's own HostResource is read next.
                if (17 == ResourceType)
                {
                    //process host resources
                    List<string> hostResources = getHostResources();
                    // A non-empty list marks the drive as a physical connection.
                    if (null != hostResources && hostResources.Count > 0)
                    {
                        //assume that this is physical disk
                        _properties.Add(VIPropType.ConnectionType, VirtualDriveConnectionType.Physical);

                        //retrieve name
                        ManagementObject physicalDrive = Helper.Cache.CacheGetInstance(virtInvoker, hostResources[0]);
                        if (null != physicalDrive)
                        {
                            // When the referenced instance is in the cache, its ElementName
                            // becomes the file name, replacing any name taken from the allocation.
                            name = physicalDrive.GetStringValue("ElementName");
                        }
                    }
                }

                // Whichever source set the name last decides the stored filename: fallback, then
                // allocation, then physical drive.
                _properties.Add(VIPropType.VirtualDiskFilename, name);
            }
        }

        /// <summary>
        /// Retrieves drive properties for Virtual Disks.
        /// </summary>
        /// <param name="virtInvoker">WMI invoker.</param>
        private void retrieveDriveProperties(WMIInvoker virtInvoker)
        {
            // The older path reads the address from Address instead of AddressOnParent, and
            // handles types 15, 16 and 22.
            _properties.Add(VIPropType.Name, _mo.GetStringValue("ElementName"));
            if (ResourceType == 15 || ResourceType == 16 || ResourceType == 22) //HardDisk or Controller
            {
                _location = _mo.GetStringValue("Address");
                _properties.Add(VIPropType.HardDiskPath, _location);

                ManagementObject diskController = Helper.Cache.CacheGetInstance(virtInvoker, _mo.GetStringValue("Parent"));
                if (null != diskController &&
                    IsPropertyExist(diskController, "ElementName"))
                {
                    // Here the controller name is always the display name, with no SCSI key
                    // parsing.
                    _controller = diskController.GetStringValue("ElementName");
                    _properties.Add(VIPropType.VirtualControllerName, _controller);
                }

                //generate name if not
                string name = string.Format("{0}_{1}_{2}", _mo.GetValue("ElementName"), _controller, _location);

                //process storage extent
                VmStorageExtent se = getStorageExtent();
                if (null != se)
                {
                    // A matching storage extent supplies both the name and the connection type.
                    name = se.Name;
                    _properties.Add(VIPropType.ConnectionType, se.ConnectionType);

                    if (null != se.Connection && se.Connection.Count > 0 &&
                        VirtualDriveConnectionType.Image == se.ConnectionType)
                    {
                        // The parent is recorded only for image connections that have at least one
                        // connection entry.
                        _properties.Add(VIPropType.VirtualDiskParent, se.Connection[0]);
                    }
                }

                _properties.Add(VIPropType.VirtualDiskFilename, name);
            }

            //retrieve size
            if (ResourceType == 22)
            {
                // The extent lookup is cached, so this second call does not search again.
                VmStorageExtent se = getStorageExtent();
                if (null != se && null != se.Connection && se.Connection.Count > 0)
                {
                    //get vhd object for this device
                    VirtualHardDisk vhd = new VirtualHardDisk(se.Connection[0], virtInvoker, Helper.Cache);
                    _properties.Add(VIPropType.VirtualControllerSize, vhd.MaxSize);
                    _properties.Add(VIPropType.VirtualDiskSize, vhd.Size);
                    _properties.Add(VIPropType.VirtualDiskType, vhd.Type);
                }
            }
        }

        /// <summary>
        /// Retrieves virtual drive properties.
        /// </summary>
        protected override void retrieve()
        {
            // Base properties are gathered first. The drive-specific steps below add to the same
            // _properties.
            base.retrieve();

            // The drive's parent is expected to be a VM whose parent is a Host. Without that
            // chain, only the base properties are kept.
            if ((null == Parent) || (null == Parent.Parent))
            {
                return;
            }

            Host host = Parent.Parent as Host;
            if (null == host)
            {
                return;
            }

            // Both retrieval paths need the host's virtualization invoker for cache lookups and
            // for VirtualHardDisk.
            WMIInvoker virtInvoker = host.VirtualizationInvoker;
            if (null == virtInvoker)
            {
                return;
            }

            try
            {
                BaseLog.WriteInfo("Retrieving properties for virtual drive of vm {0}", Parent.Name);
                // IsV2 picks the method that matches the invoker's WMI layout.
                if (virtInvoker.IsV2)
                {
                    retrieveDriveProperties2(virtInvoker);
                }
                else
                {
                    retrieveDriveProperties(virtInvoker);
                }
                BaseLog.WriteInfo("Retrieving properties for virtual drive {0} of vm {1} completed", Name, Parent.Name);
            }
            catch (Exception e)
            {
                // Any exception from either path goes to WMIHelper.ProcessException with a message
                // naming the VM. Properties added before the failure stay in place.
                WMIHelper.ProcessException(string.Format("Failed to retrieve properties for virtual drive of vm {0}", Parent.Name), e);
            }
        }
    }
}
