/*
 * Reads the user, role and propagation values of a permission object row from the object tables.
 * The user and role come from a child object of the matching type, and the propagation flag from
 * the permission row's own properties. Each lookup throws when the expected row or property is
 * absent, so callers get a value or an exception, never null.
 */
using DataSets;
using System;

namespace ReportWriters
{
    public static class PermissionHelper
    {
        /// <summary>
        /// Returns only the first child of the given type. A plain Exception is thrown when the
        /// object has no child of that type.
        /// </summary>
        private static DataSetVi.DataTableObjectsRow GetChild(DataSetVi.DataTableObjectsRow obj, string type)
        {
            var childRows = DataSetUtils.GetChildObjects(obj, type);
            if (childRows.Count != 0)
            {
                return childRows[0];
            }
            throw new Exception("No data available.");
        }

        public static string GetUserNameByPermission(DataSetVi.DataTableObjectsRow permission)
        {
            var permissionObject = permission as DataSetVi.DataTableObjectsRow;
            string roleObjectType = VIObjectType.User.ToString();
            var roleObject = GetChild(permissionObject, roleObjectType);
            // Scans the property rows of the User child and returns the Value of the first one
            // whose PropertyID is 0xFF.
            foreach (var r in roleObject.GetChildRows("DataTableObjects_DataTableProperties"))
            {
                var p = r as DataSetVi.DataTablePropertiesRow;
                if (p.PropertyID == 0xFF)
                {
                    return p.Value;
                }
            }
            throw new Exception("User object has no property User_principial.");
        }

        public static string GetRoleNameByPermission(DataSetVi.DataTableObjectsRow permission)
        {
            var permissionObject = permission as DataSetVi.DataTableObjectsRow;
            string roleObjectType = VIObjectType.Role.ToString();
            var roleObject = GetChild(permissionObject, roleObjectType);
            foreach (var r in roleObject.GetChildRows("DataTableObjects_DataTableProperties"))
            {
                var p = r as DataSetVi.DataTablePropertiesRow;
                // Same scan as the user lookup, but on the Role child, matching PropertyID 0xF1.
                if (p.PropertyID == 0xF1)
                {
                    return p.Value;
                }
            }
            throw new Exception("Role object has no property Role_label.");
        }

        public static bool GetPropagationByPermissionObject(DataSetVi.DataTableObjectsRow permission)
        {
            var childsObject = permission as DataSetVi.DataTableObjectsRow;
            foreach (var r in childsObject.GetChildRows("DataTableObjects_DataTableProperties"))
            {
                var p = r as DataSetVi.DataTablePropertiesRow;
                if (p.PropertyID == 0xA4)
                {
                    // Convert.ToBoolean accepts only the text true or false, in any letter case,
                    // so any other stored value throws FormatException here.
                    return Convert.ToBoolean(p.Value);
                }
            }
            throw new Exception("Permission object has no property PermissionPropagate.");
        }
    }
}
