/*
 * Builds a Visio permissions diagram from the data set: each permission row becomes a
 * user-or-group shape, a role shape and a container shape, joined by connectors. Create first
 * rewrites this report's rows in the data set's types table, then walks every permission row.
 * Before adding a shape it looks it up on the page by key and type, so a principal or container
 * named by several permissions is drawn once. Role shapes are keyed per principal, and the
 * role-to-container connector style follows the permission's propagate flag. Helpers read typed
 * values from each object's child property rows and throw when a required value is missing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using VisioTypes = Microsoft.Office.Interop.Visio;
using ReportWriters.ReportFormatters.Reporter.Visio;

namespace VisioReport
{
    /// <summary>
    /// Rendering runs through the Create override; the two page fields are replaced on every Create
    /// call.
    /// </summary>
    class PermissionsReport : InfrastructureReport
    {
        /// <summary>
        /// Target page for all shapes and connectors built by AddVisioObjectsFromPages.
        /// </summary>
        private ReportPage permissionsPage;
        /// <summary>
        /// Target page for AddVisioObjectsFromRolesPages.
        /// </summary>
        private ReportPage rolesPage;
        public override bool IsFree => true;
        public PermissionsReport(InfrastructureSource source, string reportName, string fileName)
            : base(source, reportName, fileName) { }
        /// <summary>
        /// Replaces every types-table row for the report ID with the permissions filter list: user,
        /// "Group", role and privilege names plus the two connector style names.
        /// </summary>
        private static void ChangePermissionsReportFilter(DataSets.DataSetVi dsVi)
        {
            VisioReportsFiltes.ChangeFilter(dsVi, "VisioReportPermissions", VisioReportsFiltes.PermissionsFilter);
        }
        /// <summary>
        /// The filter is rewritten before any shape is added. New page objects are created on each
        /// call, so a repeated Create starts from empty pages.
        /// </summary>
        protected override void Create(InfrastructureSource source, VisioDocument document)
        {
            this.permissionsPage = new ReportPage("Permissions");
            this.rolesPage = new ReportPage("Roles");
            PermissionsReport.ChangePermissionsReportFilter(source.DsVi);
            this.AddVisioObjectsFromPages(source.DsVi);
            document.Pages.Add(this.permissionsPage);
        }
        /// <summary>
        /// Assumes the object has at least one child of the given type. If it has several, the
        /// first one returned is used.
        /// </summary>
        private DataSets.DataSetVi.DataTableObjectsRow GetChild(DataSets.DataSetVi.DataTableObjectsRow obj, string type)
        {
            return DataSets.DataSetUtils.GetChildObjects(obj, type)[0];
        }
        private DataSets.DataSetVi.DataTableObjectsRow GetParent(DataSets.DataSetVi.DataTableObjectsRow obj)
        {
            // Container types are tried in this fixed order. The first type with any parent wins,
            // so an object with parents of two listed types gets the one whose type comes earlier
            // here.
            var types = new string[]{ DataSets.VIObjectType.VISPCHost.ToString()
                                    , DataSets.VIObjectType.VISPCEsxDatastore.ToString()
                                    , DataSets.VIObjectType.VISPCRepo.ToString()
                                    , DataSets.VIObjectType.VISPCSrv.ToString()
                                    , DataSets.VIObjectType.VISPCPool.ToString()
                                    , DataSets.VIObjectType.VISPCObjId.ToString()
                                    , DataSets.VIObjectType.VISPCProxy.ToString()
                                    , DataSets.VIObjectType.VISPCVmknic.ToString() };
            foreach (var type in types)
            {
                var parentObject = DataSets.DataSetUtils.GetParentObjects(obj, type);
                if (parentObject.Count > 0)
                {
                    return parentObject[0];
                }
            }
            // A permission with no parent of any listed type aborts the whole report instead of
            // being skipped.
            throw new Exception("Permission object has no parent(Container).");
        }
        /// <summary>
        /// Scans the property rows for the propagate property and converts its value with
        /// Convert.ToBoolean. "True" and "false" parse in any case, while other text throws a
        /// FormatException.
        /// </summary>
        private bool IsPropagatePermission(DataSets.DataSetVi.DataTableObjectsRow permission)
        {
            foreach (DataSets.DataSetVi.DataTablePropertiesRow prop in permission.GetChildRows("DataTableObjects_DataTableProperties"))
            {
                if (prop.PropertyID == (int)DataSets.VIPropType.VIPCPermPpgt)
                {
                    return Convert.ToBoolean(prop.Value);
                }
            }
            // Throws if no propagate property exists, so every permission must carry this flag.
            throw new Exception("The permission has no property: PermissionPropagate.");
        }
        private void AddVisioObjectsFromPages(DataSets.DataSetVi dsVi)
        {
            // DataTable.Select filter that matches rows whose Type column equals the permission
            // type name, which is quoted inside single quotes.
            var searhStrPermission = string.Format("Type='{0}'", DataSets.VIObjectType.VISPCPerm.ToString());
            foreach (DataSets.DataSetVi.DataTableObjectsRow elem in dsVi.DataTableObjects.Select(searhStrPermission))
            {
                // Each permission must have a user child, a role child and a container parent. If
                // any of them is absent, an exception ends the loop and the report.
                var userOrGroup = GetChild(elem, DataSets.VIObjectType.VISPCUser.ToString());
                var role = GetChild(elem, DataSets.VIObjectType.VISPCRole.ToString());
                var container = GetParent(elem);
                //Create User or Group
                VisioObjInfo userOrGroupInfo = permissionsPage.GetObjInfo(userOrGroup.Key, userOrGroup.Type);
                // Only the first permission for a principal creates its shape; later permissions
                // reuse it by key and type.
                if (userOrGroupInfo == null)
                {
                    userOrGroupInfo = CreateUserVisioObjInfo(userOrGroup);
                    permissionsPage.AddVisioObjectInfo(userOrGroupInfo);
                }

                //Create a Role
                VisioObjInfo roleInfo = permissionsPage.GetObjInfo(userOrGroup.Key + role.Key, role.Type);
                // The role key is the principal key followed by the role key, so user "u1" with
                // role "r5" gives "u1r5". Each principal gets its own copy of a shared role, and
                // the user-to-role connector is added only when that copy is first created.
                if (roleInfo == null)
                {
                    roleInfo = CreateRoleVisioObjInfo(role, userOrGroup.Key + role.Key);
                    permissionsPage.AddVisioObjectInfo(roleInfo);
                    VisioConnectorInfo connectorUserToRole = new VisioConnectorInfo(userOrGroupInfo.Key, roleInfo.Key, "PropagateConnector");
                    permissionsPage.AddVisioConnector(connectorUserToRole, false);
                }

                //Create a Container
                VisioObjInfo containerInfo = permissionsPage.GetObjInfo(container.Key, container.Type);
                // Containers are keyed by their own key only, so every principal holding rights on
                // the same container connects to one shared container shape.
                if (containerInfo == null)
                {
                    containerInfo = this.CreateContainerVisioObjInfo(container);
                    permissionsPage.AddVisioObjectInfo(containerInfo);
                }

                VisioConnectorInfo connectorRoleToContainer;
                // A container-to-role connector is added for every permission row. Its style name
                // is one of the two connector names listed in the permissions filter.
                if (this.IsPropagatePermission(elem))
                {
                    connectorRoleToContainer = new VisioConnectorInfo(containerInfo.Key, roleInfo.Key, "PropagateConnector");
                }
                else
                {
                    connectorRoleToContainer = new VisioConnectorInfo(containerInfo.Key, roleInfo.Key, "NonPropagateConnector");
                }
                permissionsPage.AddVisioConnector(connectorRoleToContainer, false);
            }
        }
        /// <summary>
        /// Draws one role, one shape per privilege group and one shape per privilege. The role
        /// connects to each group shape and each group shape connects to its privileges. Group
        /// shapes are keyed by role key plus group name, so privileges in the same group share one
        /// group shape, and its role connector is added once.
        /// </summary>
        private void AddVisioObjectsFromRolesPages(DataSets.DataSetVi.DataTableObjectsRow role)
        {
            VisioObjInfo roleInfo = CreateRoleVisioObjInfo(role, role.Key);
            rolesPage.AddVisioObjectInfo(roleInfo);
            foreach (var privelege in DataSets.DataSetUtils.GetChildObjects(role, DataSets.VIObjectType.VISPCRolePriv.ToString()))
            {
                string groupName = GetGroupNameByPrivelege(privelege);
                var privelegeRFE = rolesPage.GetObjInfo(role.Key + groupName, privelege.Type);
                if (privelegeRFE == null)
                {
                    privelegeRFE = new VisioObjInfo(privelege.Type, role.Key + groupName);
                    privelegeRFE.Caption = groupName;
                    rolesPage.AddVisioObjectInfo(privelegeRFE);
                    VisioConnectorInfo connectorRoleToRFE = new VisioConnectorInfo(roleInfo.Key, privelegeRFE.Key, "PropagateConnector");
                    rolesPage.AddVisioConnector(connectorRoleToRFE, false);
                }
                // Privilege shapes are added for every privilege row, keyed by the privilege's own
                // key, with no lookup first.
                var privelegeInfo = CreatePrivelegeVisioObjInfo(privelege);
                rolesPage.AddVisioObjectInfo(privelegeInfo);
                var connectorRFEToPrivelege = new VisioConnectorInfo(privelegeRFE.Key, privelegeInfo.Key, "PropagateConnector");
                rolesPage.AddVisioConnector(connectorRFEToPrivelege, false);
            }
        }
        /// <summary>
        /// Returns the value of the first group property found. A privilege without one throws,
        /// which also stops GetPropertiesFromRole and CreateRoleVisioObjInfo.
        /// </summary>
        private string GetGroupNameByPrivelege(DataSets.DataSetVi.DataTableObjectsRow privelege)
        {
            foreach (DataSets.DataSetVi.DataTablePropertiesRow prop in privelege.GetChildRows("DataTableObjects_DataTableProperties"))
            {
                if ((int)DataSets.VIPropType.VIPCRflGrp == prop.PropertyID)
                {
                    return prop.Value;
                }
            }
            throw new Exception("The privilege has no property: Group.");
        }
        /// <summary>
        /// The shape starts with the object's own Type. If an is-group property is present, Type is
        /// overwritten with the literal "Group" or "User". The caption comes from the account name,
        /// and properties other than the three handled here are ignored.
        /// </summary>
        private VisioObjInfo CreateUserVisioObjInfo(DataSets.DataSetVi.DataTableObjectsRow user)
        {
            VisioObjInfo objInfo = new VisioObjInfo(user.Type, user.Key);
            foreach (DataSets.DataSetVi.DataTablePropertiesRow prop in user.GetChildRows("DataTableObjects_DataTableProperties"))
            {
                switch ((DataSets.VIPropType)prop.PropertyID)
                {
                    case DataSets.VIPropType.VIPCAcctName:

                        objInfo.Caption = prop.Value;
                        break;

                    case DataSets.VIPropType.VIPCAcctIsGrp:

                        string objectType = Convert.ToBoolean(prop.Value) ? "Group" : "User";
                        objInfo.Type = objectType;
                        objInfo.Properties.Add(CreateVisObjProperty("Type", objectType));
                        break;

                    case DataSets.VIPropType.VIPCAcctDesc:

                        objInfo.Properties.Add(CreateVisObjProperty("Description", prop.Value));
                        break;
                }
            }
            return objInfo;
        }
        /// <summary>
        /// The caption is the last role-name property seen. Each privilege group then adds a header
        /// property followed by numbered entries: group "VM" holding privileges A and B yields
        /// "Privelege Group"=VM, "     Privelege 1"=A, "     Privelege 2"=B.
        /// </summary>
        private VisioObjInfo CreateRoleVisioObjInfo(DataSets.DataSetVi.DataTableObjectsRow role, string key)
        {
            VisioObjInfo roleInfo = new VisioObjInfo(role.Type, key);
            foreach (DataSets.DataSetVi.DataTablePropertiesRow prop in role.GetChildRows("DataTableObjects_DataTableProperties"))
            {
                if (prop.PropertyID == (int)DataSets.VIPropType.VIPCRoleName)
                {
                    roleInfo.Caption = prop.Value;
                }
            }
            var groups = GetPropertiesFromRole(role);
            foreach (var group in groups.Keys)
            {
                roleInfo.Properties.Add(CreateVisObjProperty("Privelege Group", group));
                for (int i = 0; i < groups[group].Count; i++)
                {
                    roleInfo.Properties.Add(CreateVisObjProperty("     Privelege " + (i + 1).ToString(), groups[group][i]));
                }
            }
            return roleInfo;
        }
        /// <summary>
        /// Groups privilege names under their group names, keeping the order in which privileges
        /// are returned within each list. A privilege without a name property contributes an empty
        /// string.
        /// </summary>
        private Dictionary<string, List<string>> GetPropertiesFromRole(DataSets.DataSetVi.DataTableObjectsRow role)
        {
            Dictionary<string, List<string>> dict = new Dictionary<string, List<string>>();
            foreach (var privelege in DataSets.DataSetUtils.GetChildObjects(role, DataSets.VIObjectType.VISPCRolePriv.ToString()))
            {
                var groupName = GetGroupNameByPrivelege(privelege);
                var value = string.Empty;
                foreach (DataSets.DataSetVi.DataTablePropertiesRow prop in privelege.GetChildRows("DataTableObjects_DataTableProperties"))
                {
                    if (prop.PropertyID == (int)DataSets.VIPropType.VIPCRflName)
                    {
                        value = prop.Value;
                    }
                }
                if (dict.ContainsKey(groupName))
                {
                    dict[groupName].Add(value);
                }
                else
                {
                    var list = new List<string>();
                    list.Add(value);
                    dict.Add(groupName, list);
                }
            }
            return dict;
        }
        /// <summary>
        /// The caption is the hierarchy description. If that property is absent, the caption stays
        /// as the constructor left it.
        /// </summary>
        private VisioObjInfo CreateContainerVisioObjInfo(DataSets.DataSetVi.DataTableObjectsRow container)
        {
            VisioObjInfo containerInfo = new VisioObjInfo(container.Type, container.Key);
            foreach (DataSets.DataSetVi.DataTablePropertiesRow prop in container.GetChildRows("DataTableObjects_DataTableProperties"))
            {
                if ((int)DataSets.VIPropType.VIPCMDescrHierarchy == prop.PropertyID)
                {
                    containerInfo.Caption = prop.Value;
                }

            }
            return containerInfo;
        }
        private string GetFullPathFromContainer(DataSets.DataSetVi.DataTableObjectsRow container)
        {
            string path = string.Empty;
            foreach (DataSets.DataSetVi.DataTablePropertiesRow prop in container.GetChildRows("DataTableObjects_DataTableProperties"))
            {
                if ((int)DataSets.VIPropType.VIPCMDescrHierarchy == prop.PropertyID)
                {
                    path = prop.Value;
                }
            }
            var parent = GetParent(container);
            return container != null ? GetFullPathFromContainer(parent) + "\\" + path : path;
        }
        /// <summary>
        /// The caption is the privilege name. With several name properties, the last one wins.
        /// </summary>
        private VisioObjInfo CreatePrivelegeVisioObjInfo(DataSets.DataSetVi.DataTableObjectsRow privelege)
        {
            VisioObjInfo privelegeInfo = new VisioObjInfo(privelege.Type, privelege.Key);
            foreach (DataSets.DataSetVi.DataTablePropertiesRow prop in privelege.GetChildRows("DataTableObjects_DataTableProperties"))
            {
                if (prop.PropertyID == (int)DataSets.VIPropType.VIPCRflName)
                {
                    privelegeInfo.Caption = prop.Value;
                }
            }
            return privelegeInfo;
        }
        /// <summary>
        /// Name joins label and value with no separator, so label "Type" with value "Group" gives
        /// Name "TypeGroup". Two properties with equal label and value therefore share a Name.
        /// </summary>
        private VisObjProperty CreateVisObjProperty(string label, string value)
        {
            return new VisObjProperty()
            {
                Name = label + value,
                Label = label,
                PropertyValue = value
            };
        }

    }
}
