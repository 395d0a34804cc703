/*
 * Reads stored objects and properties through DBProvider.Common and turns them into DataSetVi
 * reports built by a DataSetCreator. GetReport and GetRawDataReport hold DBWriter.WriteSyncMutex
 * while they fetch everything under the requested roots plus DBWriter.BusinessViewKey. Both record
 * root keys and names as options, then write the objects: the current report goes through
 * FillDataSet and the raw report through WriteObjectsHistory. Both paths group each object's
 * properties with CollectProperty, and WriteProperties then names each group and formats its
 * values through GetValueFromObjectProperty. Most of the remaining public methods are thin
 * wrappers over DBProvider.Common queries.
 */
using DataSets;
using DBCommon;
using DBPrivate;
using System;
using System.Collections.Generic;
using System.Data;
using ViSizeConverter = Utilities.VISizeConverter;

namespace DBReporter
{
    public class DBReader
    {
        /// <summary>
        /// The group key is the modification ID (or "0" outside history), an underscore and the
        /// report name, with PropKey appended for compound rows. For example, a compound row named
        /// Disk with key "scsi0" lands under "0_Diskscsi0"; in history mode, if modified in session
        /// 42, it lands under "42_Diskscsi0", so each modification forms its own group. An unknown
        /// property ID throws.
        /// </summary>
        private static void CollectProperty(IDictionary<string, List<ObjectPropertyRow>> allProps, ObjectPropertyRow pr, bool history)
        {
            PropertyRow propInfo = PropertyInfo.Instance.GetPropById(pr.PropertyID);
            if (propInfo == null)
            {
                throw new InvalidOperationException($"Failed in CollectProperty() because unable to getting property info for property ID '{pr.PropertyID}'.");
            }
            string sPropName = propInfo.ReportName;
            string sModificationId = history ? pr.ModificationID.ToString() : "0";
            string sKey = pr.IsCompound() ? sModificationId + "_" + sPropName + pr.PropKey : sModificationId + "_" + sPropName;

            if (!allProps.ContainsKey(sKey))
            {
                allProps.Add(sKey, new List<ObjectPropertyRow>());
            }
            allProps[sKey].Add(pr);
        }

        /// <summary>
        /// Formats a value as report text by the data type of its property ID. Dates are shown in
        /// local time, and missing dates or integers show as "Not set". Text is returned unchanged,
        /// and any other data type throws.
        /// </summary>
        private static string GetValueFromObjectProperty(ObjectPropertyRow op, VIObjectType objectType)
        {
            switch (TypifiedColumnsUtils.GetPropertyDataType(op.PropertyID))
            {
                case (ValueDataTypes.Date):
                    if (op.DateTimeValue.HasValue)
                    {
                        return op.DateTimeValue.Value.ToLocalTime().ToString();
                    }
                    else
                    {
                        return "Not set";
                    }
                case (ValueDataTypes.Int):
                    if (op.IntValue.HasValue)
                    {
                        return op.IntValue.ToString();
                    }
                    else
                    {
                        return "Not set";
                    }
                // Long values are sizes whose format depends on the property and, for some
                // properties, on the owning object's type. An unlisted combination of property and
                // object type throws, while unlisted long properties print the plain integer.
                case (ValueDataTypes.Long):
                    if (!op.IntValue.HasValue)
                    {
                        return "Not set";
                    }
                    switch ((VIPropType)op.PropertyID)
                    {
                        case VIPropType.Allocreserv:
                            return ViSizeConverter.ConvertSize(op.IntValue.Value);
                        case VIPropType.FC_capacity:
                            return ViSizeConverter.ConvertSizeToKilobytesLong(op.IntValue.Value);
                        case VIPropType.CP_footprint:
                            return ViSizeConverter.ConvertSize(op.IntValue.Value);
                        case VIPropType.CP_footprint_nohist:
                            return ViSizeConverter.ConvertSize(op.IntValue.Value);
                        // Capacity is converted for the listed storage types, printed raw for
                        // V6DatastoreObject and VmTemplate, and throws for any other type.
                        case VIPropType.Capacity:
                            switch (objectType)
                            {
                                case VIObjectType.Storage:
                                case VIObjectType.DatastoreMountInfo:
                                case VIObjectType.DatastoreSummary:
                                case VIObjectType.VmDirectory:
                                case VIObjectType.VcbDatastore:
                                case VIObjectType.VcbDatastoreObject:
                                    return ViSizeConverter.ConvertSize(op.IntValue.Value);
                                default:
                                    if (objectType == VIObjectType.V6DatastoreObject || objectType == VIObjectType.VmTemplate)
                                    {
                                        return op.IntValue.ToString();
                                    }
                                    else
                                    {
                                        throw new Exception("Unknown object type for Capacity property");
                                    }
                            }
                        case VIPropType.Free_space:
                            switch (objectType)
                            {
                                case VIObjectType.Storage:
                                case VIObjectType.DatastoreMountInfo:
                                case VIObjectType.VmDirectory:
                                case VIObjectType.VcbDatastore:
                                case VIObjectType.VcbDatastoreObject:
                                    return ViSizeConverter.ConvertSize(op.IntValue.Value);
                                default:
                                    if (objectType == VIObjectType.VM)
                                    {
                                        return op.IntValue.ToString();
                                    }
                                    else
                                    {
                                        throw new Exception("Unknown object type for Free_Space property");
                                    }
                            }
                        // Storage gets the megabyte number with " MB" appended; V6DatastoreObject
                        // gets the bare number.
                        case VIPropType.FS_block_size:
                            if (objectType == VIObjectType.Storage)
                            {
                                return ViSizeConverter.ConvertSizeToMegabytesNumeric(op.IntValue.Value) + " MB";
                            }
                            else if (objectType == VIObjectType.V6DatastoreObject)
                            {
                                return ViSizeConverter.ConvertSizeToMegabytesNumeric(op.IntValue.Value);
                            }
                            else
                            {
                                throw new Exception("Unknown object type for FS_block_size property");
                            }
                        case VIPropType.MemSize:
                            return ViSizeConverter.ConvertSize(op.IntValue.Value);
                        case VIPropType.Mg_capacity_mb:
                            return ViSizeConverter.ConvertSizeToMegabytesNumeric(op.IntValue.Value);
                        case VIPropType.Capacity_numeric:
                            if (objectType == VIObjectType.Storage)
                            {
                                return ViSizeConverter.ConvertSizeNumeric(op.IntValue.Value);
                            }
                            else if (objectType == VIObjectType.V6DatastoreObject)
                            {
                                return op.IntValue.ToString();
                            }
                            else
                            {
                                throw new Exception("Unknown object type for CapacityGB_numeric property");
                            }
                        // These properties are all shown as numeric gigabytes, whatever the object
                        // type.
                        case VIPropType.Ds_capacity:
                        case VIPropType.Fc_used:
                        case VIPropType.Fc_uncommitted:
                        case VIPropType.FT_Secondary_Space:
                        case VIPropType.CB_ClusterStorageUsage:
                        case VIPropType.CB_ClusterStorageUsageUncomitted:
                        case VIPropType.CB_ClusterStorageFree:
                        case VIPropType.CB_ClusterStorageCapacity:
                            return ViSizeConverter.ConvertSizeToGigabytesNumeric(op.IntValue.Value);
                        default:
                            return op.IntValue.Value.ToString();
                    }
                case (ValueDataTypes.Text):
                    return op.Value;
                default:
                    throw new Exception("Can not detect data type of the property");
            }
        }

        /// <summary>
        /// Writes each non-empty group built by CollectProperty as report rows. propsCounter counts
        /// the groups that share a report name, so in a current report those groups are numbered 1,
        /// 2, 3 in enumeration order. A group with several rows, or with a single compound row, is
        /// written row by row; a single plain row is named by its report name and suffix alone.
        /// </summary>
        private static void WriteProperties(DataSetCreator dsCreator, DBObject dbObj, IDictionary<string, List<ObjectPropertyRow>> allProps, bool history)
        {
            Dictionary<string, int> propsCounter = new Dictionary<string, int>();

            foreach (KeyValuePair<string, List<ObjectPropertyRow>> propsPair in allProps)
            {
                if (propsPair.Value.Count == 0)
                {
                    continue;
                }

                PropertyRow propInfo = PropertyInfo.Instance.GetPropById(propsPair.Value[0].PropertyID);
                if (propInfo == null)
                {
                    throw new InvalidOperationException($"Failed in WriteProperties() because unable to getting property info for property ID '{propsPair.Value[0].PropertyID}'.");
                }

                // For example, groups "0_Diskscsi0" and "0_Diskscsi1" share the report name Disk.
                // The first one seen keeps counter 1 and the second gets 2, so their rows are
                // named "Disk 1 ..." and "Disk 2 ...".
                int propCounter = 1;
                if (!propsCounter.ContainsKey(propInfo.ReportName))
                {
                    propsCounter.Add(propInfo.ReportName, propCounter);
                }
                else
                {
                    propCounter = propsCounter[propInfo.ReportName];
                    propCounter++;
                    propsCounter[propInfo.ReportName] = propCounter;
                }

                if (propsPair.Value.Count > 1 || propsPair.Value[0].IsCompound())
                {
                    foreach (ObjectPropertyRow op in propsPair.Value)
                    {
                        PropertyRow pi = PropertyInfo.Instance.GetPropById(op.PropertyID);
                        string sSuffix = pi.ReportNameSuffix ?? string.Empty;
                        string propName = history ? pi.ReportName + " " + sSuffix : pi.ReportName + " " + propCounter.ToString() + " " + sSuffix;
                        // History rows carry the row's IDs, creation and modification sessions,
                        // deleted flag and parent, with the report name and suffix kept separate;
                        // current rows carry the object key and the composed display name.
                        if (history)
                        {
                            dsCreator.AddPropertyHistory(op.ID, dbObj.ObjRow.ID, op.PropKey,
                                op.CreationID, op.ModificationID, op.IsDeleted, op.PropertyID, pi.ReportName, pi.ReportNameSuffix,
                                GetValueFromObjectProperty(op, dbObj.ObjRow.ObjectType), op.ParentID);
                        }
                        else
                        {
                            dsCreator.AddProperty(dbObj.ObjRow.ObjectKey, op.PropertyID, op.PropKey, propName, GetValueFromObjectProperty(op, dbObj.ObjRow.ObjectType), op.Callout);
                        }
                    }
                }
                else if (propsPair.Value.Count == 1)
                {
                    ObjectPropertyRow op = propsPair.Value[0];
                    PropertyRow pi = PropertyInfo.Instance.GetPropById(op.PropertyID);
                    string sSuffix = string.IsNullOrEmpty(pi.ReportNameSuffix) ? "" : " " + pi.ReportNameSuffix;
                    string propName = pi.ReportName + sSuffix;
                    if (history)
                    {
                        dsCreator.AddPropertyHistory(op.ID, dbObj.ObjRow.ID, op.PropKey,
                            op.CreationID, op.ModificationID, op.IsDeleted, op.PropertyID, pi.ReportName, pi.ReportNameSuffix,
                             GetValueFromObjectProperty(op, dbObj.ObjRow.ObjectType), op.ParentID);
                    }
                    else
                    {
                        dsCreator.AddProperty(dbObj.ObjRow.ObjectKey, op.PropertyID, op.PropKey, propName, GetValueFromObjectProperty(op, dbObj.ObjRow.ObjectType), op.Callout);
                    }
                }
            }
        }

        /// <summary>
        /// Returns the VI object key itself when asked for it; any other node is resolved to its vc
        /// object key through VIObject.GetVcObjectKeyByObjectKey.
        /// </summary>
        public static string GetRootObjectKeyForPermissionReport(string nodeObjectKey)
        {
            string vcObjectKey = DBProvider.Common.GetVIObjectKey();
            string rootKey = (nodeObjectKey != vcObjectKey) ? global::DBCommon.VIObject.GetVcObjectKeyByObjectKey(nodeObjectKey) : vcObjectKey;
            return rootKey;
        }

        public static List<VIObject> GetObjectTree(int sessionId, int chainId)
        {
            return DBProvider.Common.GetObjectsFromRootWithParentLink(sessionId, chainId);
        }

        public static List<VIObject> GetObjectTree_for_ObjectCleanUp()
        {
            return DBProvider.Common.GetObjectsFromRootWithParentLink_for_ObjectCleanUp();
        }

        public static List<VIObject> GetObjectTreeBackup(int sessionId, int chainId)
        {
            return DBProvider.Common.GetObjectsFromRootBACKUPWithParentLink(sessionId, chainId);
        }

        public static List<VIObject> GetChildObjectsFromRoot(string rootObjectKey, int sessionId)
        {
            return DBProvider.Common.GetObjectsFromRootWithName((int)RootNameType.NodeName, rootObjectKey, sessionId);
        }

        public static DataTable GetObjectStatisticsByType(string rootObjectKey, int sessionId)
        {
            return DBProvider.Common.GetObjectStatisticsByType((int)RootNameType.RootKey, rootObjectKey, sessionId);
        }

        /// <summary>
        /// A null ID list yields null without querying.
        /// </summary>
        public static List<VIObject> GetObjectsByIDs(List<int> objIDs)
        {
            return objIDs.SafeIsNotNull() ?
                DBProvider.Common.GetObjectsWithNamesByObjIDs(objIDs) : null;
        }

        public static int GetMaxIdFromSessionByDate(DateTime dateTimeUtc)
        {
            return DBProvider.Common.GetMaxIDFromSessionByDate(dateTimeUtc);
        }

        /// <summary>
        /// Returns null when objectKeys is null or empty or when the query finds no objects. The
        /// mutex is taken before the try and released in finally on every exit, including
        /// exceptions.
        /// </summary>
        public static DataSetVi GetReport(string[] objectKeys, int sessionId)
        {
            DBWriter.WriteSyncMutex.WaitOne();
            try
            {
                if (objectKeys != null && objectKeys.Length > 0)
                {
                    List<string> lsRootObjectKeys = new List<string>(objectKeys.Length + 1);
                    lsRootObjectKeys.AddRange(objectKeys);
                    // BusinessViewKey is added to the query roots so its objects are read too, but
                    // the root key and name lists below iterate objectKeys only.
                    lsRootObjectKeys.Add(DBWriter.BusinessViewKey);

                    List<DBObject> objects = DBProvider.Common.GetObjectsFromRootXml((int)RootNameType.ObjectKey, lsRootObjectKeys.ToArray(), sessionId, true);

                    if (objects != null && objects.Count > 0)
                    {
                        DataSetCreator dsCreator = new DataSetCreator();
                        string sRootObjectKeys = string.Empty;
                        string rootNames = string.Empty;
                        string rootName = string.Empty;
                        // Each iteration appends one key and one name, so the two option strings
                        // line up position by position; keys A and B named X and Y give "A;B" and
                        // "X;Y".
                        foreach (string rootKey in objectKeys)
                        {
                            DBObject dbObjPrivate = objects.Find(dbObj => dbObj.ObjRow.ObjectKey == rootKey);
                            if (dbObjPrivate.SafeIsNotNull())
                            {
                                rootName = dbObjPrivate.ObjRow.Name;
                            }

                            if (string.IsNullOrEmpty(sRootObjectKeys))
                            {
                                sRootObjectKeys = rootKey;
                                rootNames = rootName;
                            }
                            else
                            {
                                sRootObjectKeys += ";" + rootKey;
                                rootNames = rootNames + ";" + rootName;
                            }
                        }
                        DataSetOptions.RootNameToDatatable(dsCreator.DataSet, rootNames);
                        DataSetOptions.MultipleRootObjectKeyToDatatable(dsCreator.DataSet, sRootObjectKeys);
                        // FillDataSet fills the passed creator in place, so its return value is
                        // not needed; chain rows are added afterwards.
                        FillDataSet(objects, dsCreator);
                        WriteChains(dsCreator);
                        return dsCreator.DataSet;
                    }
                }
            }
            finally
            {
                DBWriter.WriteSyncMutex.ReleaseMutex();
            }
            return null;
        }

        /// <summary>
        /// Writes each object row, turns link properties into connectors and the rest into property
        /// rows, then removes typified columns once after all objects. A null or empty list returns
        /// null; a null creator is replaced by a new one.
        /// </summary>
        private static DataSetVi FillDataSet(List<DBObject> objects, DataSetCreator dataSetCreator = null)
        {
            DataSetCreator dsCreator = dataSetCreator;

            if (objects != null && objects.Count > 0)
            {
                if (dsCreator.SafeIsNull())
                {
                    dsCreator = new DataSetCreator();
                }
                foreach (DBObject dbObject in objects)
                {
                    Dictionary<string, List<ObjectPropertyRow>> allProperties = new Dictionary<string, List<ObjectPropertyRow>>();
                    dsCreator.AddObject(dbObject.ObjRow.ObjectKey, dbObject.ObjRow.ObjectType.ToString(), dbObject.ObjRow.Name);
                    foreach (ObjectPropertyRow pr in dbObject.PropertyRows)
                    {
                        PropertyRow propInfo = PropertyInfo.Instance.GetPropById(pr.PropertyID);
                        if (propInfo == null)
                        {
                            throw new InvalidOperationException("Failed in getting property row for id : '" + pr.PropertyID.ToString() + "'.");
                        }

                        if (propInfo.IsLink())
                        {
                            // A link's value holds the linked object's key. That object becomes
                            // the connector's first key, the current object the second, and the
                            // connector type is the two type names joined; links to objects
                            // outside the fetched set are dropped.
                            DBObject child = objects.Find(d => d.ObjRow.ObjectKey == pr.Value);
                            if (child.SafeIsNotNull())
                            {
                                dsCreator.AddConnector(child.ObjRow.ObjectKey, dbObject.ObjRow.ObjectKey,
                                    child.ObjRow.ObjectType.ToString() + dbObject.ObjRow.ObjectType.ToString());
                            }
                        }
                        else
                        {
                            CollectProperty(allProperties, pr, false);
                        }
                    }
                    WriteProperties(dsCreator, dbObject, allProperties, false);
                }
                dsCreator.RemoveTypifiedColumns();
                return dsCreator.DataSet;
            }
            return null;
        }

        /// <summary>
        /// Gathers the distinct session IDs referenced as object creation and deletion and as
        /// property creation and modification, then writes dates for them.
        /// </summary>
        private static void WriteDates(DataSetCreator dsCreator, IEnumerable<DBObject> objects)
        {
            List<int> dates = new List<int>();
            foreach (DBObject obj in objects)
            {
                if (!dates.Contains(obj.ObjRow.CreationID))
                {
                    dates.Add(obj.ObjRow.CreationID);
                }
                if (!dates.Contains(obj.ObjRow.DeletionID))
                {
                    dates.Add(obj.ObjRow.DeletionID);
                }
                foreach (ObjectPropertyRow op in obj.PropertyRows)
                {
                    if (!dates.Contains(op.CreationID))
                    {
                        dates.Add(op.CreationID);
                    }
                    if (!dates.Contains(op.ModificationID))
                    {
                        dates.Add(op.ModificationID);
                    }
                }
            }

            WriteDates(dsCreator, dates);
        }

        /// <summary>
        /// Each session's UTC start date is written in local time under its ID; null entries in the
        /// result are skipped.
        /// </summary>
        private static void WriteDates(DataSetCreator dsCreator, IEnumerable<int> sessionIDs)
        {
            var natg = DBProvider.Common.GetSessionsWithoutLogsByIDs(sessionIDs).GetEnumerator();
            while (natg.MoveNext())
            {
                if (natg.Current.SafeIsNull())
                {
                    continue;
                }
                DateTime utc = natg.Current.StartDate;
                dsCreator.AddDate(natg.Current.ID, utc.ToLocalTime());
            }
        }

        private static bool CheckOnSearchChildrenForRootObject(DBObject dbObject)
        {
            // True for a null object or for any type other than Data and VIDataInfo.
            return (dbObject == null) || !(dbObject.ObjRow.ObjectType == VIObjectType.Data || dbObject.ObjRow.ObjectType == VIObjectType.VIDataInfo);

        }

        /// <summary>
        /// Maps each requested root key that is found among the fetched objects to its name; keys
        /// not found are left out, and a key given twice and found throws from Dictionary.Add.
        /// </summary>
        private static void GetSummaryRoots(IEnumerable<string> rootObjectKeys, List<DBObject> objects,
            bool history,
            out  Dictionary<string, string> dctRoots)
        {
            dctRoots = new Dictionary<string, string>();
            foreach (string objectKey in rootObjectKeys)
            {
                DBObject dbObject = objects.Find(dbo => dbo.ObjRow.ObjectKey == objectKey);
                if (dbObject.SafeIsNotNull())
                {
                    dctRoots.Add(objectKey, dbObject.ObjRow.Name);
                }
            }
        }

        /// <summary>
        /// Writes every object in history form. Properties are grouped per modification, so each
        /// change becomes its own row set, and typified columns are removed once at the end.
        /// </summary>
        private static void WriteObjectsHistory(DataSetCreator dsCreator, string rootObjectKey, IEnumerable<DBObject> objects)
        {
            foreach (DBObject dbObject in objects)
            {
                {
                    Dictionary<string, List<ObjectPropertyRow>> allProperties = new Dictionary<string, List<ObjectPropertyRow>>();
                    dsCreator.AddObjectHistory(dbObject.ObjRow.ID, dbObject.ObjRow.ObjectKey, dbObject.ObjRow.ObjectType.ToString(),
                        dbObject.ObjRow.CreationID, dbObject.ObjRow.DeletionID, dbObject.ObjRow.Name);
                    foreach (ObjectPropertyRow pr in dbObject.PropertyRows)
                    {
                        if (PropertyInfo.Instance.GetPropById(pr.PropertyID) == null)
                        {
                            throw new InvalidOperationException($"Failed in getting property row for id : '{pr.PropertyID}'.");
                        }
                        CollectProperty(allProperties, pr, true);
                    }
                    WriteProperties(dsCreator, dbObject, allProperties, true);
                }
            }
            dsCreator.RemoveTypifiedColumns();
        }

        private static void WriteObjectsSummary(DataSetCreator dsCreator, Dictionary<string, string> dctRoots, int sessionId)
        {
            foreach (KeyValuePair<string, string> pair in dctRoots)
            {
                // Uses the per-type counts the database returns for each root. When none come
                // back, it writes a zero-count row for every enum value from Storage up to but not
                // including DKSDrive.
                Dictionary<VIObjectType, int> objectsCounter = DBProvider.Common.GetObjectTypeCountFromRoot(pair.Key, sessionId);
                if (objectsCounter != null && objectsCounter.Count > 0)
                {
                    foreach (KeyValuePair<VIObjectType, int> typeCounter in objectsCounter)
                    {
                        var dataTableRow = dsCreator.DataSet.DataTableObjectTypeSummary.NewDataTableObjectTypeSummaryRow();
                        dataTableRow.RootKey = pair.Key;
                        dataTableRow.RootName = pair.Value;
                        dataTableRow.ObjectType = (int)typeCounter.Key;
                        dataTableRow.Count = typeCounter.Value;
                        dsCreator.DataSet.DataTableObjectTypeSummary.Rows.Add(dataTableRow);
                    }
                    continue;
                }
                for (VIObjectType objType = VIObjectType.Storage; objType < VIObjectType.DKSDrive; objType++)
                {
                    var dataTableRow = dsCreator.DataSet.DataTableObjectTypeSummary.NewDataTableObjectTypeSummaryRow();
                    dataTableRow.RootKey = pair.Key;
                    dataTableRow.RootName = pair.Value;
                    dataTableRow.ObjectType = (int)objType;
                    dataTableRow.Count = 0;
                    dsCreator.DataSet.DataTableObjectTypeSummary.Rows.Add(dataTableRow);
                }
            }
        }

        /// <summary>
        /// Copies every chain row from the database into the report; a null or empty result writes
        /// nothing.
        /// </summary>
        public static void WriteChains(DataSetCreator dsCreator)
        {
            var res = DBProvider.Common.GetChainsRows();
            if (res.SafeIsNullOrEmpty())
            {
                return;
            }

            for (int i = 0; i < res.Count; i++)
            {
                dsCreator.AddChainRow(res[i].ChainId, res[i].ParentType, res[i].ChildType);
            }
        }

        /// <summary>
        /// Builds the raw data report for one session. Unlike GetReport, the key and name lists
        /// include BusinessViewKey when found and skip roots that are not found. Names are joined
        /// with "; " while keys use ";". A null rootObjectKeys throws inside the try, so the mutex
        /// is still released.
        /// </summary>
        public static DataSetVi GetRawDataReport(string[] rootObjectKeys, int sessionId, DateTime sessionStartDate)
        {
            DBWriter.WriteSyncMutex.WaitOne();
            try
            {
                List<string> rootObjectsWithBaseLineFolder = new List<String>(rootObjectKeys.Length + 1);
                rootObjectsWithBaseLineFolder.AddRange(rootObjectKeys);
                rootObjectsWithBaseLineFolder.Add(DBWriter.BusinessViewKey);

                List<DBObject> objects = DBProvider.Common.GetObjectsFromRootXml((int)RootNameType.ObjectKey, rootObjectsWithBaseLineFolder.ToArray(), sessionId, true);
                if (objects != null && objects.Count > 0)
                {
                    DataSetCreator dsCreator = new DataSetCreator();
                    string sRootObjectKeys = string.Empty;
                    string rootNames = string.Empty;

                    foreach (string objectKey in rootObjectsWithBaseLineFolder)
                    {
                        DBObject dbObject = objects.Find(dbObj => dbObj.ObjRow.ObjectKey == objectKey);
                        if (dbObject.SafeIsNotNull())
                        {
                            if (sRootObjectKeys == string.Empty)
                            {
                                sRootObjectKeys = dbObject.ObjRow.ObjectKey;
                            }
                            else
                            {
                                sRootObjectKeys = sRootObjectKeys + ";" + dbObject.ObjRow.ObjectKey;
                            }

                            if (rootNames == string.Empty)
                            {
                                rootNames = dbObject.ObjRow.Name;
                            }
                            else
                            {
                                rootNames = rootNames + "; " + dbObject.ObjRow.Name;
                            }
                        }
                    }
                    DataSetOptions.MultipleRootObjectKeyToDatatable(dsCreator.DataSet, sRootObjectKeys);
                    DataSetOptions.RootNameToDatatable(dsCreator.DataSet, rootNames);
                    DataSetOptions.RawDataExcelReportToDataSet(dsCreator.DataSet);
                    // Start and end dates are both set to the session start, converted to local
                    // time.
                    DataSetOptions.HistoryStartDateToDatatable(dsCreator.DataSet, sessionStartDate.ToLocalTime());
                    DataSetOptions.HistoryEndDateToDatatable(dsCreator.DataSet, sessionStartDate.ToLocalTime());
                    // Dates are written before the objects and cover all fetched objects,
                    // including those under BusinessViewKey.
                    WriteDates(dsCreator, objects);
                    WriteObjectsHistory(dsCreator, "", objects);

                    Dictionary<string, string> dctRoots;
                    // The summary covers only the requested roots, not BusinessViewKey, with one
                    // count query per root.
                    GetSummaryRoots(rootObjectKeys, objects, false, out dctRoots);
                    WriteObjectsSummary(dsCreator, dctRoots, sessionId);
                    return dsCreator.DataSet;
                }
            }
            finally
            {
                DBWriter.WriteSyncMutex.ReleaseMutex();
            }
            return null;
        }
    }
}
