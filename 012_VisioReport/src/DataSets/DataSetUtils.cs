using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace DataSets
{
    /// <summary>
    /// Walks the VI data set's object tree. A connector row (Key = parent key, ChildKey = child key) joins
    /// two object rows; an object's children are the objects its connectors lead to, its parents those
    /// whose connectors lead to it. Types are compared with the object rows' Type text.
    /// </summary>
    public static class DataSetUtils
    {
        public static List<DataSetVi.DataTableObjectsRow> GetChildObjects(this DataRow obj, string type) =>
            Children(obj).Where(r => r.Type == type).ToList();

        public static List<DataSetVi.DataTableObjectsRow> GetChildObjects(this DataRow obj, IEnumerable<VIObjectType> types) =>
            Children(obj).Where(r => types.Any(t => t.ToString() == r.Type)).ToList();

        public static List<DataSetVi.DataTableObjectsRow> GetParentObjects(this DataRow obj, string type) =>
            Parents(obj).Where(r => r.Type == type).ToList();

        public static List<DataSetVi.DataTableObjectsRow> GetParentObjects(this DataRow obj, IEnumerable<VIObjectType> types) =>
            Parents(obj).Where(r => types.Any(t => t.ToString() == r.Type)).ToList();

        public static List<DataSetVi.DataTableObjectsRow> GetParentObjects(this DataRow obj, IEnumerable<string> types) =>
            Parents(obj).Where(r => types.Contains(r.Type)).ToList();

        /// <summary>Calls the action for each child until it returns false.</summary>
        public static void for_each_child(DataRow obj, Func<DataRow, bool> action)
        {
            foreach (var child in Children(obj))
            {
                if (!action(child))
                {
                    return;
                }
            }
        }

        /// <summary>Calls the action for each parent until it returns false.</summary>
        public static void for_each_parent(DataRow obj, Func<DataRow, bool> action)
        {
            foreach (var parent in Parents(obj))
            {
                if (!action(parent))
                {
                    return;
                }
            }
        }

        public static DataSetVi.DataTableObjectsRow GetObjectRowFromDataSet(this DataSetVi dsVi, string objectKey) =>
            dsVi.DataTableObjects.FindByKey(objectKey);

        public static List<DataSetVi.DataTableObjectsRow> GetObjectsByType(DataSetVi dsVi, VIObjectType type) =>
            dsVi.DataTableObjects.Where(r => r.Type == type.ToString()).ToList();

        /// <summary>The object's first property of the given type, or null.</summary>
        public static DataSetVi.DataTablePropertiesRow GetObjectsPropertyRow(DataSetVi.DataTableObjectsRow obj, VIPropType type)
        {
            var getter = new VIPropGetter();
            return obj.GetDataTablePropertiesRows().FirstOrDefault(p => getter.GetViPropByPropRow(p)?.Typ == type);
        }

        public static VIObjectType GetViObjectType(DataSetVi.DataTableObjectsRow obj) =>
            (VIObjectType)Enum.Parse(typeof(VIObjectType), obj.Type);

        /// <summary>A storage is shared when more than one host reaches it.</summary>
        public static bool IsSharedStorage(DataSetVi.DataTableObjectsRow storage) =>
            GetParentObjects(storage, VIObjectType.HostSystem.ToString()).Count > 1;

        /// <summary>The objects of the report type's object type.</summary>
        public static DataSetVi.DataTableObjectsRow[] GetDataTableObjectsRows(this DataSetVi.DataTableTypesRow type) =>
            ((DataSetVi)type.Table.DataSet).DataTableObjects.Where(r => r.Type == type.Type).ToArray();

        /// <summary>The connectors of the report type's connector type.</summary>
        public static DataSetVi.DataTableConnectorsRow[] GetDataTableConnectorsRows(this DataSetVi.DataTableTypesRow type) =>
            ((DataSetVi)type.Table.DataSet).DataTableConnectors.Where(r => r.Type == type.Type).ToArray();

        /// <summary>The object the connector leads to.</summary>
        public static DataSetVi.DataTableObjectsRow[] GetDataTableObjectsRows(this DataSetVi.DataTableConnectorsRow connector) =>
            connector.GetChildRows("DataTableConnectors_DataTableObjects").Cast<DataSetVi.DataTableObjectsRow>().ToArray();

        public static bool IsMultipleRootObjectReport(this DataSetVi dsVi) => DataSetOptions.IsMultipleRootObjectReport(dsVi);

        public static string GetRootObjectKeyFromDatatable(this DataSetVi dsVi) => DataSetOptions.GetRootObjectKeyFromDatatable(dsVi);

        public static string GetMultipleRootObjectKeysFromDatatable(this DataSetVi dsVi) => DataSetOptions.GetMultipleRootObjectKeysFromDatatable(dsVi);

        private static IEnumerable<DataSetVi.DataTableObjectsRow> Children(DataRow obj)
        {
            var objects = ((DataSetVi)obj.Table.DataSet).DataTableObjects;
            return obj.GetChildRows("DataTableObjects_DataTableConnectors").Cast<DataSetVi.DataTableConnectorsRow>()
                .Select(c => objects.FindByKey(c.ChildKey)).Where(r => r != null);
        }

        private static IEnumerable<DataSetVi.DataTableObjectsRow> Parents(DataRow obj)
        {
            var objects = ((DataSetVi)obj.Table.DataSet).DataTableObjects;
            return obj.GetParentRows("DataTableConnectors_DataTableObjects").Cast<DataSetVi.DataTableConnectorsRow>()
                .Select(c => objects.FindByKey(c.Key)).Where(r => r != null);
        }
    }
}
