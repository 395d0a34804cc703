/*
 * Describes one storage resource of a VM from its WMI settings object: whether an image file or a
 * physical device backs it, and a display name for it. ConnectionType is derived from the
 * Connection array and from HostResource. Name uses that type to pick the image file name, a
 * matching host CD/DVD or disk drive, or the ElementName of the HostResource object, looked up
 * through the owning host's WMI cache. Connection, Name and ParentPath are read lazily and cached.
 */
using System;
using System.Collections.Generic;
using System.Management;
using DataSets;
using Cyleno.Retriever.WMI;

namespace Cyleno.Retriever.HyperV.WMI.Inventory
{
    public class VmStorageExtent
    {
        private string _name;
        private string _parentPath;
        /// <summary>
        /// Null until first read. If the resource has no Connection value, it stays null and is
        /// re-read on each access.
        /// </summary>
        private List<string> _connection = null;
        private ManagementObject _resource;
        private VM _parentVm;

        public VmStorageExtent(ManagementObject resource, VM parentVm)
        {
            _resource = resource;
            _parentVm = parentVm;
        }

        public List<string> Connection
        {
            get
            {
                if ((_connection == null) && (_resource.GetValue("Connection") != null))
                { 
                    _connection = new List<string>((string[])_resource.GetValue("Connection"));
                }
                return _connection;
            }
        }

        /// <summary>
        /// Computed once and cached, including the "Not Found" fallback. When ConnectionType is
        /// Unknown, _name stays null and is recomputed on each access.
        /// </summary>
        public string Name
        {
            get
            {
                if (string.IsNullOrEmpty(_name))
                {
                    try
                    {
                        Utilities.BaseLog.WriteInfo("Retrieving name of storage extent");

                        if ((ConnectionType == VirtualDriveConnectionType.Image) && (Connection != null) && (Connection.Count > 0))
                        {
                            // For example, a connection of "C:\VMs\disk1.vhd" gives "disk1".
                            _name = System.IO.Path.GetFileNameWithoutExtension(Connection[0]);
                        }
                        else if (ConnectionType == VirtualDriveConnectionType.Physical)
                        {
                            // Physical devices named by Connection are matched against the host's
                            // Win32 drive instances through the general invoker. This requires the
                            // VM's parent to be a Host with an invoker.
                            if ((Connection != null) && (Connection.Count > 0) && (_parentVm != null) && (_parentVm.Parent != null) && (_parentVm.Parent is Host) && ((_parentVm.Parent as Host).Invoker != null))
                            {
                                var cache = (_parentVm.Parent as Host).Helper.Cache;
                                var inv = (_parentVm.Parent as Host).Invoker;

                                // The CD/DVD subtype is matched to Win32_CDROMDrive and named by
                                // its drive letter. Every other subtype is matched to
                                // Win32_DiskDrive and named by its caption. Both comparisons are
                                // case-sensitive.
                                if (string.Compare(_resource.GetStringValue("ResourceSubType"), "Microsoft Virtual CD/DVD Disk") == 0)
                                {
                                    foreach (ManagementObject vol in cache.CacheGetInstances(inv, "Win32_CDROMDrive"))
                                    {
                                        if (string.Compare(vol.GetStringValue("DeviceID"), Connection[0]) == 0)
                                        {
                                            _name = vol.GetStringValue("Drive");
                                            break;
                                        }
                                    }
                                }
                                else
                                {
                                    foreach (ManagementObject disk in cache.CacheGetInstances(inv, "Win32_DiskDrive"))
                                    {
                                        if (string.Compare(disk.GetStringValue("DeviceID"), Connection[0]) == 0)
                                        {
                                            _name = disk.GetStringValue("Caption");
                                            break;
                                        }
                                    }
                                }
                            }
                            else if ((_resource.GetValue("HostResource") != null) && (_parentVm != null) && (_parentVm.Parent != null) && (_parentVm.Parent is Host) && ((_parentVm.Parent as Host).VirtualizationInvoker != null))
                            {
                                // Without a usable Connection, the first HostResource path is
                                // resolved through the virtualization invoker, and the object's
                                // ElementName is used.
                                string[] val = (string[])_resource.GetValue("HostResource");
                                var cache = (_parentVm.Parent as Host).Helper.Cache;
                                var inv = (_parentVm.Parent as Host).VirtualizationInvoker;
                                ManagementObject obj = cache.CacheGetInstance(inv, val[0]);
                                if (obj != null)
                                {
                                    _name = obj.GetStringValue("ElementName");
                                }
                            }

                            if (string.IsNullOrEmpty(_name))
                            {
                                _name = "Not Found";
                            }
                        }
                    }
                    catch (Exception exc)
                    {
                        WMIHelper.ProcessException("Failed to get name of storage extent", exc);
                    }
                }
                return _name;
            }
        }

        /// <summary>
        /// A Connection whose first entry has a path root, such as "C:\" in "C:\VMs\a.vhd", is an
        /// Image. One without a root, or one that Path.GetPathRoot rejects, is Physical. With no
        /// Connection, a HostResource value means Physical, and neither means Unknown.
        /// </summary>
        public VirtualDriveConnectionType ConnectionType
        {
            get
            {
                if ((Connection != null) && (Connection.Count > 0))
                {
                    try
                    {
                        if (!string.IsNullOrEmpty(System.IO.Path.GetPathRoot(Connection[0])))
                        {
                            return VirtualDriveConnectionType.Image;
                        }

                        return VirtualDriveConnectionType.Physical;
                    }
                    catch (Exception exc)
                    {
                        WMIHelper.ProcessException(null, exc);
                    }
                    return VirtualDriveConnectionType.Physical;
                }
                else if (_resource.GetValue("HostResource") != null)
                {
                    return VirtualDriveConnectionType.Physical;
                }
                else
                {
                    return VirtualDriveConnectionType.Unknown;
                }
            }
        }

        public string ParentPath
        {
            get
            {
                // Re-read from the resource while the cached value is null or empty.
                if (string.IsNullOrEmpty(_parentPath))
                {
                    _parentPath = _resource.GetStringValue("Parent");
                }

                return _parentPath;
            }
        }

        public string WmiPath
        {
            get
            {
                // Not cached, so it is read from the resource on every access.
                return _resource.GetStringValue("__PATH");
            }
        }
    }
}
