/*
 * Builds two permission views of a virtual infrastructure data set for each saved tree: its
 * objects with their effective permissions, and the same permissions regrouped per user. The
 * constructor finds the root objects and walks each tree depth-first through
 * AddObjectToUsersRecord. That method computes permissions with GetPermissions and follows
 * children from GetChilds. The constructor then regroups the saved lists with
 * AddUserToObjectsRecord. An error on one root is logged, reported through the notificator and
 * clears the result flag, and the other roots are still processed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DataSets;
using System.Data;
using ReportWriters.ReportFormatters.Reporter.Visio;

namespace ReportWriters
{
    internal class ReportPermissionDataSetWorker
    {
        private DataSetVi m_dataSetVi;
        /// <summary>
        /// All rows of Permission type. They are read once in the constructor and scanned again for
        /// every visited object in GetPermissions.
        /// </summary>
        private DataSetVi.DataTableObjectsRow[] m_permissions;
        /// <summary>
        /// Wildcard entry: when the saved root key list contains it, every root is saved.
        /// </summary>
        public const string VI_OBJECT_KEY = "_VI_";

        /// <summary>
        /// Keyed by the Value of the object where saving started. Each list holds that object and
        /// its descendants with their effective permissions.
        /// </summary>
        public Dictionary<string, List<ViObjectInfo>> ObjectToUsers { get { return m_ObjectToUsers; } }
        /// <summary>
        /// Has the same keys as ObjectToUsers. Each list holds one ViUserInfo per user who has a
        /// permission anywhere in that tree.
        /// </summary>
        public Dictionary<string, List<ViUserInfo>> UserToObjects { get { return m_UserToObjects; } }

        /// <summary>
        /// Type names taken from VIObjectType in the constructor. They must be set before
        /// GetRootObjects and GetChilds run, because those methods use them as row filters and
        /// child type lists.
        /// </summary>
        private string
            vc = string.Empty,
            folder = string.Empty,
            datacenter = string.Empty,
            cluster = string.Empty,
            host = string.Empty,
            pool = string.Empty,
            va = string.Empty,
            vm = string.Empty,
            esx = string.Empty;

        private Dictionary<string, List<ViObjectInfo>> m_ObjectToUsers = new Dictionary<string, List<ViObjectInfo>>();
        private Dictionary<string, List<ViUserInfo>> m_UserToObjects = new Dictionary<string, List<ViUserInfo>>();

        public ReportPermissionDataSetWorker(DataSetVi dataSetVi, Notificator notificator, out Boolean result)
        {
            result = true;
            vc = VIObjectType.VCenter.ToString();
            folder = VIObjectType.Folder.ToString();
            datacenter = VIObjectType.Datacenter.ToString();
            cluster = VIObjectType.ClusterComputeResource.ToString();
            host = VIObjectType.HostSystem.ToString();
            pool = VIObjectType.ResourcePool.ToString();
            va = VIObjectType.VirtualApp.ToString();
            vm = VIObjectType.VirtualMechine.ToString();
            esx = VIObjectType.ESXServer.ToString();
            m_dataSetVi = dataSetVi;
            string filter = "Type=" + "'" + VIObjectType.Permission.ToString() + "'";
            // Permission rows are selected with a DataTable filter that compares the Type column
            // with the quoted enum name.
            m_permissions = m_dataSetVi.DataTableObjects.Select(filter) as DataSetVi.DataTableObjectsRow[];

            // Each root row maps to itself, so the row passed below as the parent of a root is the
            // root itself.
            Dictionary<DataSetVi.DataTableObjectsRow, DataSetVi.DataTableObjectsRow> rootsObjectList = GetRootObjects();
            // The keys of the roots to report come from the data set as one string separated by
            // semicolons.
            List<string> rootsToSaveList = new List<string>(Utils.GetRootObjectKeyFromDatatable(dataSetVi).Split(new string[] { ";" }, StringSplitOptions.None));
            foreach (var rootsObject in rootsObjectList.Keys)
            {
                try
                {
                    string rootObjectName = string.Empty;
                    // A root is saved when its own key is listed or the wildcard is present. Its
                    // tree is walked either way, because a listed descendant can start its own
                    // entry.
                    bool saveChildren = rootsToSaveList.Contains(rootsObject.Key) || rootsToSaveList.Contains(VI_OBJECT_KEY);
                    if (saveChildren)
                    {
                        // Add throws for a second entry with the same Value; the catch below
                        // reports it and skips that root's tree.
                        m_ObjectToUsers.Add(rootsObject.Value, new List<ViObjectInfo>());
                        rootObjectName = rootsObject.Value;
                    }
                    // Parent info is null at the root, so the root's full name is its own Value
                    // and it inherits nothing.
                    AddObjectToUsersRecord(rootObjectName, rootsObject, rootsObjectList[rootsObject], null, rootsToSaveList, saveChildren);
                }
                catch (Exception e)
                {
                    Logger.LogException(e);
                    string msg = string.Format("Error occurred calculating permissions on {0}: ",
                        rootsObject.Value) + e.Message;
                    // A failure on one root is sent as ERROR and clears result, but the loop goes
                    // on with the next root.
                    notificator.FireRunning(msg, msg, (int)Notificator.MessageType.ERROR);
                    result = false;
                }
            }
            // Runs only after every tree has been walked, since it reads the finished object
            // lists.
            foreach (string rootObjectName in m_ObjectToUsers.Keys)
            {
                try
                {
                    m_UserToObjects.Add(rootObjectName, new List<ViUserInfo>());
                    AddUserToObjectsRecord(rootObjectName, m_ObjectToUsers[rootObjectName]);
                }
                catch (Exception e)
                {
                    Logger.LogException(e);
                    string msg = string.Format("Error occurred calculating permissions on {0}: ",
                        rootObjectName) + e.Message;
                    // Grouping failures are reported as WARNING, not ERROR, but they also clear
                    // result.
                    notificator.FireRunning(msg, msg, (int)Notificator.MessageType.WARNING);
                    result = false;
                }
            }
        }

        /// <summary>
        /// Groups every permission of every object in one saved tree by user name and keeps each
        /// user's entries in the order they are met. Example: vc1 with u1/Admin propagating, and
        /// vc1\DC inheriting it plus its own u2/Read, give u1 two entries and u2 one.
        /// </summary>
        private void AddUserToObjectsRecord(string rootObjectName, List<ViObjectInfo> viObjectsInfos)
        {
            Dictionary<string, List<ObjectPermission>> oneUserOnRootObject = new Dictionary<string, List<ObjectPermission>>();
            foreach (ViObjectInfo viObject in viObjectsInfos)
            {
                foreach (var permission in viObject.Permissions)
                {
                    if (oneUserOnRootObject.ContainsKey(permission.UserName))
                    {
                        oneUserOnRootObject[permission.UserName].Add(permission);
                    }
                    else
                    {
                        oneUserOnRootObject.Add(permission.UserName, new List<ObjectPermission>());
                        oneUserOnRootObject[permission.UserName].Add(permission);
                    }
                }
            }

            foreach (var userName in oneUserOnRootObject.Keys)
            {
                ViUserInfo info = new ViUserInfo(userName, oneUserOnRootObject[userName].ToArray());
                m_UserToObjects[rootObjectName].Add(info);
            }
        }

        /// <summary>
        /// Roots are objects of the VCenter, Folder, Datacenter, ClusterComputeResource, HostSystem
        /// or ESXServer type for which GetParent finds no parent. An object named ha-datacenter is
        /// left out even when it has no parent.
        /// </summary>
        public Dictionary<DataSetVi.DataTableObjectsRow, DataSetVi.DataTableObjectsRow> GetRootObjects()
        {
            Dictionary<DataSetVi.DataTableObjectsRow, DataSetVi.DataTableObjectsRow> rootsObjectList = new Dictionary<DataSetVi.DataTableObjectsRow, DataSetVi.DataTableObjectsRow>();
            string[] typesNames = { vc, folder, datacenter, cluster, host, esx };
            foreach (string type in typesNames)
            {
                string filter = "Type=" + "'" + type + "'";
                var r = m_dataSetVi.DataTableObjects.Select(filter) as DataSetVi.DataTableObjectsRow[];
                foreach (DataSetVi.DataTableObjectsRow DataTableObjectsRow in r)
                {
                    if (GetParent(DataTableObjectsRow) == null && DataTableObjectsRow.Value != "ha-datacenter")
                    {
                        rootsObjectList.Add(DataTableObjectsRow, DataTableObjectsRow);
                    }
                }
            }

            return rootsObjectList;
        }

        /// <summary>
        /// Computes the effective permissions of one object. It first copies the parent's
        /// propagating entries under this object's full name, then adds the object's own permission
        /// rows, skipping any row that equals an entry already listed.
        /// </summary>
        public ObjectPermission[] GetPermissions(DataSetVi.DataTableObjectsRow viObject, string viObjectFullName, ViObjectInfo viObjectParentInfo)
        {
            List<ObjectPermission> objectPermissions = new List<ObjectPermission>();
            // add permission record from 'higher' object - member of vCenter
            if (viObjectParentInfo != null)
            {
                foreach (ObjectPermission viObjectParentPermission in viObjectParentInfo.Permissions)
                {
                    // Copied entries keep Propagate true, so a propagating permission flows down
                    // the whole subtree, through unsaved objects as well.
                    if (viObjectParentPermission.Propagate)
                    {
                        objectPermissions.Add(new ObjectPermission(viObjectFullName, viObject.Type.ToString(), viObjectParentPermission.UserName,
                            viObjectParentPermission.Role, viObjectParentPermission.Propagate));
                    }
                }
            }

            // add permissions for current object
            foreach (var permission in m_permissions)
            {
                // A permission row belongs to the object that GetParent returns for it; that
                // object's Key is compared with this object's Key.
                var permissionObject = GetParent(permission);
                if (viObject.Key == permissionObject.Key)
                {
                    ObjectPermission p = new ObjectPermission(viObjectFullName, viObject.Type.ToString(),
                             PermissionHelper.GetUserNameByPermission(permission),
                             PermissionHelper.GetRoleNameByPermission(permission), PermissionHelper.GetPropagationByPermissionObject(permission));

                    // Example: the parent passes down u1/Admin with propagate on, and the object
                    // also has its own u1/Admin with propagate on. Both carry the same full name,
                    // so only the inherited entry is kept. If the object's own entry has propagate
                    // off, both are kept.
                    if (!AnalogAlreadyAdded(p, objectPermissions))
                    {
                        objectPermissions.Add(p);
                    }
                }
            }
            return objectPermissions.ToArray();
        }
        /// <summary>
        /// Two entries match when object name, user name, role and Propagate are equal; ObjectType
        /// is not compared.
        /// </summary>
        private bool AnalogAlreadyAdded(ObjectPermission permissionForCheck, List<ObjectPermission> permissions)
        {
            foreach (ObjectPermission p in permissions)
            {
                if (p.ObjectName == permissionForCheck.ObjectName &&
                    p.UserName == permissionForCheck.UserName &&
                    p.Role == permissionForCheck.Role &&
                    p.Role == permissionForCheck.Role &&
                    p.Propagate == permissionForCheck.Propagate)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Visits one object. It builds the object's full name from the parent's, computes its
        /// permissions and decides whether it is saved. It then recurses into the children with
        /// this object as their parent. Example: root vc1, datacenter DC and cluster C1 give the
        /// names vc1, vc1\DC and vc1\DC\C1.
        /// </summary>
        private void AddObjectToUsersRecord(string rootObjectName, DataSetVi.DataTableObjectsRow viObject, DataSetVi.DataTableObjectsRow viObjectParent,
            ViObjectInfo viObjectParentInfo, List<string> rootsToSaveList, bool saveChildren)
        {
            string viObjectFullName = viObject.Value;
            if (viObjectParentInfo != null)
            {
                viObjectFullName = viObjectParentInfo.ObjectName + '\\' + viObject.Value;
            }
            // Permissions are computed even for objects that are not saved, because the resulting
            // info is passed down as the parent info that carries propagation.
            ObjectPermission[] permissions = GetPermissions(viObject, viObjectFullName, viObjectParentInfo);
            ViObjectInfo viObjectInfo = new ViObjectInfo(viObjectFullName, viObject.Type, permissions);
            if (!saveChildren)
            {
                // A listed key below an unsaved root opens a new entry named by this object's
                // Value, and this object and its descendants are saved there. saveChildren is then
                // passed down as true, so listed keys deeper inside an already saved tree do not
                // open entries of their own.
                if (rootsToSaveList.Contains(viObject.Key) || rootsToSaveList.Contains(VI_OBJECT_KEY))
                {
                    m_ObjectToUsers.Add(viObject.Value, new List<ViObjectInfo>());
                    saveChildren = true;
                    rootObjectName = viObject.Value;
                }
            }

            if (saveChildren)
            {
                m_ObjectToUsers[rootObjectName].Add(viObjectInfo);
            }

            var childs = GetChilds(viObject, viObjectParent);
            foreach (var child in childs)
            {
                AddObjectToUsersRecord(rootObjectName, child, viObject, viObjectInfo, rootsToSaveList, saveChildren);
            }
        }
        /// <summary>
        /// Chooses which child types to follow from the object's type. Enum.Parse throws
        /// ArgumentException for a Type that is not a VIObjectType name, and the constructor's
        /// catch reports it. Virtual machines and any unlisted type return no children, which ends
        /// the recursion.
        /// </summary>
        public DataSetVi.DataTableObjectsRow[] GetChilds(DataSetVi.DataTableObjectsRow obj, DataSetVi.DataTableObjectsRow objParent)
        {
            switch ((VIObjectType)Enum.Parse(typeof(VIObjectType), obj.Type))
            {
                case VIObjectType.ESXServer:
                    return GetChildsForObject(obj, new string[] { folder, datacenter, cluster });
                case VIObjectType.VCenter:
                    return GetChildsForObject(obj, new string[] { folder, datacenter });
                case VIObjectType.Folder:
                    return GetChildsForObject(obj, new string[] { datacenter, cluster, host, folder });
                case VIObjectType.Datacenter:
                    return GetChildsForObject(obj, new string[] { cluster, host, folder });
                case VIObjectType.ClusterComputeResource:
                    // Clusters use the lookup that replaces a pool named Resources with its
                    // contents.
                    return GetChildsForObjectWithResource(obj, new string[] { host, pool, va, vm });
                case VIObjectType.HostSystem:
                    return GetChildsForHost(obj, objParent, new string[] { pool, va, vm });
                case VIObjectType.ResourcePool:
                case VIObjectType.VirtualApp:
                    return GetChildsForObject(obj, new string[] { pool, va, vm });
                case VIObjectType.VirtualMechine:
                default:
                    return new DataSetVi.DataTableObjectsRow[0];
            }
        }

        private DataSetVi.DataTableObjectsRow[] GetChildsForObject(DataSetVi.DataTableObjectsRow obj, string[] types)
        {
            List<DataSetVi.DataTableObjectsRow> childsList = new List<DataSetVi.DataTableObjectsRow>();
            foreach (string type in types)
            {
                var arr = DataSetUtils.GetChildObjects(obj, type);
                foreach (DataSetVi.DataTableObjectsRow ob in arr)
                {
                    childsList.Add(ob);
                }
            }
            return childsList.ToArray();
        }

        private DataSetVi.DataTableObjectsRow[] GetChildsForObjectWithResource(DataSetVi.DataTableObjectsRow obj, string[] types)
        {
            List<DataSetVi.DataTableObjectsRow> childsList = new List<DataSetVi.DataTableObjectsRow>();
            foreach (string type in types)
            {
                var arr = DataSetUtils.GetChildObjects(obj, type);
                foreach (DataSetVi.DataTableObjectsRow ob in arr)
                {
                    // A child named Resources is not listed itself; its pool, vApp and VM children
                    // are added in its place. Example: cluster C with host H and pool Resources
                    // holding VM1 and VM2 gives H, VM1, VM2.
                    if (ob.Value != "Resources") childsList.Add(ob);
                    else childsList.AddRange(GetChildsForObject(ob, new string[] { pool, va, vm }));
                }
            }
            return childsList.ToArray();
        }

        private DataSetVi.DataTableObjectsRow[] GetChildsForHost(DataSetVi.DataTableObjectsRow obj, DataSetVi.DataTableObjectsRow objParent, string[] types)
        {
            // A host under a cluster gets no children here, since the cluster already lists its
            // pools, vApps and VMs. Otherwise the pool, vApp and VM children are read from the
            // host's parent, which for a root host is the host itself.
            if (objParent.Type == cluster) return new DataSetVi.DataTableObjectsRow[] { };
            return GetChildsForObjectWithResource(objParent, types);
        }

        /// <summary>
        /// Tries the parent types in the listed order and returns the first parent found, so an
        /// object with parents of several types gets the one whose type comes first. Returns null
        /// when there is none, which GetRootObjects takes to mean a root.
        /// </summary>
        public DataSetVi.DataTableObjectsRow GetParent(DataSetVi.DataTableObjectsRow obj)
        {
            string[] objTypes =
            {
                VIObjectType.Datacenter.ToString(),
                VIObjectType.VC.ToString(),
                VIObjectType.ClusterComputeResource.ToString(),
                VIObjectType.Folder.ToString(),
                VIObjectType.HostSystem.ToString(),
                VIObjectType.ResourcePool.ToString(),
                VIObjectType.VirtualMechine.ToString(),
                VIObjectType.VCenter.ToString(),
                VIObjectType.VirtualApp.ToString(),
                VIObjectType.ESXServer.ToString(),
            };
            foreach (string type in objTypes)
            {
                var arr = DataSetUtils.GetParentObjects(obj, type);
                if (arr.Count > 0)
                    return arr[0];
            }

            return null;
        }
    }
}
