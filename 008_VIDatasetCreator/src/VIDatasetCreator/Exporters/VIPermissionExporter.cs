/*
 * Writes the permissions that apply to one inventory object into the dataset proxy, along with the
 * roles, users and privileges they refer to. Export first decides whose permissions to read. On an
 * ESX connection, it walks from a host system up through all of its ancestors. Otherwise, it may
 * redirect to the parent datacenter or to a host inside a compute resource. It then drops excluded
 * or filtered objects. For each remaining permission, it adds a permission object linked to the
 * target, the role (via ExportAuthorizationRole) and a user, all taken from lists on the shared
 * context.
 */
using System;
using System.Collections.Generic;
using DBReporter.DBObjects;
using Utilities;
using DBReporter.DBClasses;
using Cyleno.Visoap;
using Cyleno.Helpers;
using DataSets;
using Evteto.Calderex.Vim;

namespace VIDatasetCreator.Exporters
{
    public class VIPermissionExporter
    {
        /// <summary>
        /// Shared context holding the property reader, the key generator, the dataset proxy, and
        /// the role, privilege, user and authorization-description lists used below.
        /// </summary>
        VIContext _context;

        private VIInfo _info => _context.Info;

        public VIPermissionExporter(VIContext context)
        {
            _context = context;
        }

        #region public methods

        /// <summary>
        /// Returns without writing anything when oc is null, or when the target turns out to be an
        /// excluded or filtered VM or a filtered backup datastore.
        /// </summary>
        public void Export(ObjectContent oc, ManagedObjectReference objRootfolder)
        {
            if (oc == null)
                return;

            var permissions = new List<Permission>();
            ManagedObjectReference parentMor = _context.GetObjectParent(oc.obj);
            // full_logout_mor is the object whose permissions are read and under whose key they
            // are linked. It starts as the object itself and may be redirected below.
            ManagedObjectReference full_logout_mor = oc.obj;

            if (_info.IsESX)
            {
                // On an ESX connection, datacenters, folders and compute resources produce
                // nothing. A host system gathers permissions from itself and from every ancestor,
                // because the loop runs until GetObjectParent returns null. Other object types get
                // an empty list here.
                if (oc.obj.IsDatacenter() || oc.obj.IsFolder() || oc.obj.IsComputeResource())
                    return;

                if (oc.obj.IsHostSystem())
                {
                    parentMor = oc.obj;
                    do
                    {
                        permissions.AddRange(GetPermissionsByMor(parentMor));
                        parentMor = _context.GetObjectParent(parentMor);
                    } while (parentMor != null);
                }
            }
            else
            {
                // Otherwise, an object whose parent is a datacenter is exported under that
                // datacenter. A compute resource is replaced by a host system found among its
                // children; with several hosts, the last one enumerated wins. Only the chosen
                // object's own permissions are read, with no ancestor walk.
                if ((parentMor != null) && parentMor.IsDatacenter())
                {
                    full_logout_mor = parentMor;
                }

                if (full_logout_mor.IsComputeResource())
                {
                    foreach (ObjectContent oci in _context.GetChildObjectsFromRoot(full_logout_mor))
                    {
                        if (oci.obj.IsHostSystem())
                        {
                            full_logout_mor = oci.obj;
                        }
                    }
                }

                permissions.AddRange(GetPermissionsByMor(full_logout_mor));
            }

            var permissionCounter = 0;
            var roleIdCIEExported = new List<int>();

            VIObjectType parentType = VIObjectType.Invalid;
            try
            {
                // A type string the converter rejects leaves parentType as Invalid instead of
                // stopping the export. parentType is used only as the source type of direct links.
                parentType = _context.ObjectTypeConverter.ConvertFromStringToVIObjectType(full_logout_mor.type);
            }
            catch (System.Exception)
            {
            }

            // The root folder is keyed with the connection's own object key rather than a moref
            // key, so its permissions attach to the top-level object.
            var objectID = VITypeHelper.IsEqualMoRef(full_logout_mor, _info.RootFolder)
                ? _info.ObjectKey
                : _context.ObjectKeyGenerator.GenerateMoRefKey(full_logout_mor);

            // These filters run after the permissions have been read, and returning here also
            // skips the role export at the end. A VM is dropped if its key is in ExcludedVMs, or
            // if CheckForVCls flags its config and that collection is turned off.
            if (full_logout_mor.IsVirtualMachine())
            {
                if (ExcludedVMs.Contains(objectID))
                    return;

                // Skip vCLS virtual machine if vCls collection disabled
                if (VMExporter.CheckForVCls(_context.GetObjectPropertyValue(full_logout_mor, "config") as VirtualMachineConfigInfo) && !ReporterRegistrySettings.CaldeRexCollectVCls)
                    return;
            }

            // When the registry setting is enabled, datastores whose name starts with the backup
            // prefix, compared case-insensitively, are dropped.
            if (full_logout_mor.IsDatastore())
            {
                string datastoreName = _context.GetObjectName(full_logout_mor);
                if (ReporterRegistrySettings.IgnoreCylenoBackupDatastores &&
                    datastoreName.StartsWith("CylenoBackup_",
                        StringComparison.CurrentCultureIgnoreCase))
                {
                    return;
                }
            }

            foreach (var permission in permissions)
            {
                try
                {
                    // A null principal is replaced by the not-set marker followed by the current
                    // counter value; for example, the first such permission gets counter 0.
                    string principal = permission.principal != null
                        ? permission.principal.ToString()
                        : StringHelper.NOT_SET + permissionCounter.ToString();

                    // The counter is part of the key and advances only after a permission's role
                    // and user have been written. A permission whose role is missing, or whose
                    // role export throws, therefore leaves the next permission with the same
                    // counter value.
                    var permissionKey = _context.ObjectKeyGenerator.GeneratePermissionKey(permission,
                        full_logout_mor, permissionCounter);

                    var permissionObjectName = "Permission " + principal;

                    _context.mDSProxy.AddObject(permissionKey, VIObjectType.Permission, permissionObjectName);

                    // Permissions on networks and opaque networks are recorded in the network
                    // cache under the moref value instead of being linked directly. All other
                    // targets get a link from objectID, typed with parentType.
                    if (full_logout_mor.IsNetwork() || full_logout_mor.IsOpaqueNetwork())
                    {
                        _info.NetworksCache.AddNetworkPermissionLnk(full_logout_mor.Value, permissionKey);
                    }
                    else
                    {
                        _context.mDSProxy.AddLinkProperty(objectID, permissionKey, parentType, VIObjectType.Permission);
                    }

                    _context.mDSProxy.AddProperty(permissionKey, VIPropType.Name, permissionObjectName, false);

                    // Principals without a domain part are qualified with the upper-cased host
                    // name; for example, "root" on host "esx01" becomes "ESX01\root". The object
                    // name was built before this step, so it keeps the unqualified form, while the
                    // principal property, user lookup and user key use the qualified one. This
                    // changes the Permission instance itself.
                    if (!permission.principal.Contains("\\"))
                    {
                        permission.principal =  _info.HostName.ToUpper() + @"\" + permission.principal;
                    }

                    _context.mDSProxy.AddProperty(permissionKey, VIPropType.PermissionPropGroup,
                        permission.group.ToString(), false);

                    _context.mDSProxy.AddProperty(permissionKey, VIPropType.PermissionPropPrincipal,
                        StringHelper.GetNotSetString(permission.principal), false);

                    _context.mDSProxy.AddProperty(permissionKey, VIPropType.PermissionPropPropagate,
                        permission.propagate.ToString(), false);

                    _context.mDSProxy.AddProperty(permissionKey, VIPropType.PermissionPropRoleId,
                        permission.roleId.ToString(), false);

                    // When no role matches, only a warning is logged: no role, user or user link
                    // is written, and the counter does not advance.
                    var permissionRole =
                        ExporterHelper.GetRoleByRoleId(_context.RoleList, permission.roleId);

                    if (permissionRole != null)
                    {
                        try
                        {
                            // ExportAuthorizationRole catches most of its own failures and still
                            // returns the key, so the link below is made even if the role's
                            // properties were only partly written.
                            var roleKey = ExportAuthorizationRole(permissionRole);

                            _context.mDSProxy.AddProperty(permissionKey, VIPropType.PermissionPropRoleName,
                                permissionRole.info.label, false);

                            _context.mDSProxy.AddLinkProperty(permissionKey, roleKey, VIObjectType.Permission, VIObjectType.Role);


                            // A user object named after the principal is created for each
                            // permission reaching this point. When the principal matches an entry
                            // in UsersList, that entry's full name and group are added, and the
                            // user-name property takes the entry's principal instead.
                            UserSearchResult user = ExporterHelper.GetUserByPrincipalName(_context.UsersList,
                                permission.principal);
                            var userName = permission.principal;
                            var userKey = _context.ObjectKeyGenerator.GenerateUserKey(permission);
                            _context.mDSProxy.AddObject(userKey, VIObjectType.User, userName);
                            _context.mDSProxy.AddLinkProperty(permissionKey, userKey, VIObjectType.Permission, VIObjectType.User);

                            if (user != null)
                            {
                                userName = user.principal;
                                _context.mDSProxy.AddProperty(userKey, VIPropType.UserPropFullName, user.fullName,
                                    false);
                                _context.mDSProxy.AddProperty(userKey, VIPropType.UserPropGroup,
                                    user.group.ToString(), false);
                            }
                            _context.mDSProxy.AddProperty(userKey, VIPropType.UserPropUserName, userName,
                                    false);


                            permissionCounter++;
                        }
                        catch (System.Exception e)
                        {
                            BaseLog.WriteError(
                                $"VIPermissionExporter.Export: export role error occurred for permission {permissionKey}");
                            BaseLog.WriteError(e);
                            // Database errors, thread aborts and cancellations are rethrown to the
                            // outer handler, which logs them again and rethrows. Any other
                            // exception only skips the rest of this permission.
                            if (e is Microsoft.Data.SqlClient.SqlException || e is System.Threading.ThreadAbortException || e is OperationCanceledException)
                                throw;
                        }
                    }
                    else
                    {
                        BaseLog.WriteWarn("Can't find permission by id: {0} in object {1}", permission.roleId, objectID);
                    }
                }
                catch (System.Exception e)
                {
                    BaseLog.WriteError("VIPermissionExporter.Export: export permission error occurred for permission");
                    BaseLog.WriteError(e);
                    if (e is Microsoft.Data.SqlClient.SqlException || e is System.Threading.ThreadAbortException || e is OperationCanceledException)
                        throw;
                }
            }

            // After the loop, each non-null role in RoleList whose id is not in roleIdCIEExported
            // is exported. Roles that no permission on this object uses are therefore written as
            // well.
            if ((_context.RoleList != null) && (roleIdCIEExported.Count != _context.RoleList.Count))
            {
                foreach (var role in _context.RoleList)
                {
                    if (role == null || roleIdCIEExported.Contains(role.roleId))
                        continue;

                    ExportAuthorizationRole(role);
                }
            }
        }

        #endregion

        #region private methods

        /// <summary>
        /// Writes one role with its properties and links, then one object per known privilege, and
        /// returns the generated role key. The key is computed before the try block, so it is
        /// returned even when writing fails and the failure has been logged.
        /// </summary>
        private string ExportAuthorizationRole(AuthorizationRole permissionRole)
        {
            var roleKey = _context.ObjectKeyGenerator.GenerateRoleKey(permissionRole);

            try
            {
                _context.mDSProxy.AddObject(roleKey, VIObjectType.Role, VIObjectType.Role.ToString());

                // On an ESX connection, the role is also linked to the host's default key through
                // HostVcParent. It is then linked to the connection's top-level object.
                if (_info.IsESX)
                {
                    var vCenterHostRoot = _context.ObjectKeyGenerator.GenerateDefaultKey(_info.HostName);
                    _context.mDSProxy.AddLinkProperty(vCenterHostRoot, roleKey, VIPropType.HostVcParent);
                }

                _context.mDSProxy.AddLinkProperty(_info.ObjectKey, roleKey, _info.ObjectType, VIObjectType.Role);

                _context.mDSProxy.AddProperty(roleKey, VIPropType.RolePropSystem,
                    permissionRole.system.ToString(), false);

                _context.mDSProxy.AddProperty(roleKey, VIPropType.RolePropLabel,
                    permissionRole.info.label, false);

                _context.mDSProxy.AddProperty(roleKey, VIPropType.RolePropSummary,
                    permissionRole.info.summary, false);

                // Privilege ids are stored on the role as one semicolon-separated string, and
                // again below as individual privilege objects.
                _context.mDSProxy.AddProperty(roleKey, VIPropType.RolePropPrivilege,
                    StringHelper.ConvertStringArrayToSemicolonSepString(permissionRole.privilege), false);

                _context.mDSProxy.AddProperty(roleKey, VIPropType.PermissionRolePropRoleId,
                    permissionRole.roleId.ToString(), false);

                if (permissionRole.privilege != null)
                {
                    foreach (var item in permissionRole.privilege)
                    {
                        try
                        {
                            string priveliegeKey = _context.ObjectKeyGenerator.GeneratePrivilegeKey(item);

                            // Ids not found in PrivilegeList produce no privilege object or link,
                            // but they remain in the semicolon list above.
                            var privilege =
                                ExporterHelper.GetPrivilegeById(_context.PrivilegeList, item);
                            if (privilege != null)
                            {
                                _context.mDSProxy.AddObject(priveliegeKey, VIObjectType.Privilege,
                                    VIObjectType.Privilege.ToString());

                                _context.mDSProxy.AddLinkProperty(roleKey, priveliegeKey, VIObjectType.Role,
                                    VIObjectType.Privilege);

                                _context.mDSProxy.AddProperty(priveliegeKey, VIPropType.AuthorizationPropName,
                                    privilege.name, false);

                                _context.mDSProxy.AddProperty(priveliegeKey, VIPropType.AuthorizationPropPrivId,
                                    privilege.privId, false);

                                _context.mDSProxy.AddProperty(priveliegeKey, VIPropType.AuthorizationPropOnParent,
                                    privilege.onParent.ToString(), false);

                                _context.mDSProxy.AddProperty(priveliegeKey, VIPropType.AuthorizationPropPrivGroup,
                                    privilege.privGroupName, false);

                                // Label and summary come from the authorization description,
                                // looked up first by privilege id and then by group name. Each
                                // pair is written only when its description is found.
                                var pm = ExporterHelper.GetElementDescriptionByKey(_context.AuthDescription.privilege,
                                    privilege.privId);

                                if (pm != null)
                                {
                                    _context.mDSProxy.AddProperty(priveliegeKey, VIPropType.AuthorizationPropPrivIdLabel,
                                        pm.label, false);
                                    _context.mDSProxy.AddProperty(priveliegeKey,
                                        VIPropType.AuthorizationPropPrivIdSummary, pm.summary, false);
                                }

                                pm = ExporterHelper.GetElementDescriptionByKey(
                                    _context.AuthDescription.privilegeGroup, privilege.privGroupName);

                                if (pm != null)
                                {
                                    _context.mDSProxy.AddProperty(priveliegeKey,
                                        VIPropType.AuthorizationPropPrivGroupLabel, pm.label, false);
                                    _context.mDSProxy.AddProperty(priveliegeKey,
                                        VIPropType.AuthorizationPropPrivGroupSummary, pm.summary, false);
                                }
                            }
                        }
                        catch (System.Exception e)
                        {
                            // A failing privilege is logged and skipped, so the role's remaining
                            // privileges are still written. The listed exception types are
                            // rethrown and reach the outer handler, which logs them again.
                            BaseLog.WriteError(
                                $"VIPermissionExporter.ExportAuthorizationRole: export privilege error occurred for privilege {item}");
                            BaseLog.WriteError(e);
                            if (e is Microsoft.Data.SqlClient.SqlException || e is System.Threading.ThreadAbortException || e is OperationCanceledException)
                                throw;
                        }
                    }
                }
            }
            catch (System.Exception e)
            {
                BaseLog.WriteError($"VIPermissionExporter.ExportAuthorizationRole: export role error occurred for role {roleKey}");
                BaseLog.WriteError(e);
                if (e is Microsoft.Data.SqlClient.SqlException || e is System.Threading.ThreadAbortException || e is OperationCanceledException)
                    throw;
            }

            return roleKey;
        }

        /// <summary>
        /// Returns the object's own permission property and never null: a null reference, an empty
        /// property result or a null value each give an empty array. Only the first returned
        /// property is used, because only "permission" is requested.
        /// </summary>
        private Permission[] GetPermissionsByMor(ManagedObjectReference mor)
        {
            if (mor == null)
                return new Permission[0];

            var dpInfoPermission = _context.GetObjectProperties(mor, new[] {"permission"});
            if ((dpInfoPermission == null) || (dpInfoPermission.Length == 0))
                return new Permission[0];

            var permissions = (Permission[])dpInfoPermission[0].val;

            return permissions ?? new Permission[0];
        }

        #endregion
    }
}
