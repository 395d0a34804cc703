/*
 * Loads lookup rows and partitioning data from SQL Server for reporting. Each public query method
 * opens its own SqlConnection from the string given to Initialize and runs one adapter command
 * with the shared CommandTimeout. It reads the rows into lists, arrays or dictionaries, then
 * closes the reader; SQL and null-value exceptions are rethrown to the caller. GetPartitionObjects
 * is the main path. Each result row holds one property of one object, so rows are grouped by
 * ObjectID into PartitionVM or PartitionCommonObject instances. The fill helpers route each
 * property by its type, and a second pass adds defaults, parent links and names taken from other
 * objects, then filters the set.
 */
using System;
using System.Data;
using System.Data.SqlTypes;
using Microsoft.Data.SqlClient;
using System.Collections.Generic;
using DBReporter.DataObjects;
using DBReporter.DataObjects.BV_Monitor;
using DBReporter.DataObjects.BusinessView;
using System.Linq;
using DBPrivate;
using DBReporter.DBCommon;
using DBReporter.DataAdapters.BV_Monitor;
using Serilog;
using Cyleno.Reporter.Shared;
using DataSets;
using DBReporter.DataAdapters;

namespace DBReporter.DBClasses
{
    public class DBProviderPartitioningCommon
    {
        #region Private fields

        /// <summary>
        /// Set to DBProvider.Common by the constructor; the timeout used by every query comes from
        /// the static DBProvider.CommandTimeout, not from this instance.
        /// </summary>
        DBProvider dbProvider;
        /// <summary>
        /// Connection string shared by every query method; it stays null until Initialize is
        /// called, so Initialize must run before any query.
        /// </summary>
        private string _connectionString;

        #endregion

        public DBProviderPartitioningCommon()
        {
            dbProvider = DBProvider.Common;
        }

        /// <summary>
        /// Only stores the string; no connection is opened here, so a bad string surfaces later,
        /// when the first query method calls Open.
        /// </summary>
        public void Initialize(string connectionString)
        {
            _connectionString = connectionString;
        }

        #region Properties

        /// <summary>
        /// DBProvider.CommandTimeout is a TimeSpan and the cast drops fractional seconds, e.g. 90.7
        /// seconds becomes a 90-second command timeout.
        /// </summary>
        public int CommandTimeout => (int) DBProvider.CommandTimeout.TotalSeconds;

        #endregion

        /// <summary>
        /// Static pass-through to the data object's own ApplyChanges, so callers inside the
        /// assembly can commit an object without holding an instance of this class.
        /// </summary>
        internal static void ApplyChanges(BaseDataObject dataObject)
        {
            dataObject.ApplyChanges();
        }

        /// <summary>
        /// Static pass-through to the data object's RejectChanges; it pairs with ApplyChanges
        /// above.
        /// </summary>
        internal static void RejectChanges(BaseDataObject dataObject)
        {
            dataObject.RejectChanges();
        }

        #region Direct db operations

        #region Approval Types

        /// <summary>
        /// Passing null leaves the adapter's ID unassigned, so the query runs with no ID set.
        /// </summary>
        public List<ApprovalTypeRow> GetApprovalTypes()
        {
            return GetApprovalTypes(null);
        }

        /// <summary>
        /// Returns the first row read for the enum's numeric ID, or null when the query returns no
        /// rows.
        /// </summary>
        public ApprovalTypeRow GetApprovalType(ApprovalTypeEnum approvalType)
        {
            var approvalTypes = GetApprovalTypes(approvalType);
            return approvalTypes.Count > 0 ? approvalTypes[0] : null;
        }

        /// <summary>
        /// Shared body for both public approval-type lookups; the nullable argument decides whether
        /// adapter.ID is assigned.
        /// </summary>
        private List<ApprovalTypeRow> GetApprovalTypes(ApprovalTypeEnum? approvalType)
        {
            var result = new List<ApprovalTypeRow>();
            try
            {
                using var connection = new SqlConnection(_connectionString);
                connection.Open();
                using var adapter = new GetApprovalType(connection);
                adapter.Command.CommandTimeout = CommandTimeout;
                if (approvalType.HasValue)
                {
                    // The enum's underlying integer is used as the database ID, so enum values
                    // must match the ID column.
                    adapter.ID = (int) approvalType;
                }

                var reader = adapter.ExecuteReader();
                // When there are no rows, the result stays an empty list rather than null.
                if (reader.HasRows)
                {
                    while (reader.Read())
                    {
                        var row = new ApprovalTypeRow();
                        FillApprovalTypeRowFromReader(reader, row);

                        result.Add(row);
                    }
                }

                reader.Close();
            }
            catch (SqlException sqlE)
            {
                throw sqlE;
            }
            catch (SqlNullValueException nlE)
            {
                throw nlE;
            }

            return result;
        }

        /// <summary>
        /// Columns are found by name, so a missing ID or Name column throws; a NULL Name makes
        /// GetString throw SqlNullValueException, which the caller rethrows.
        /// </summary>
        private void FillApprovalTypeRowFromReader(SqlDataReader reader, ApprovalTypeRow row)
        {
            row.ID = reader.GetInt32(reader.GetOrdinal("ID"));
            row.Name = reader.GetString(reader.GetOrdinal("Name"));
            // Called after both fields are assigned, so the row is returned with its loaded values
            // already applied.
            row.ApplyChanges();
        }
        #endregion

        #region Request statuses

        /// <summary>
        /// Same pattern as GetApprovalType: the first row for the enum's ID, or null when nothing
        /// matches.
        /// </summary>
        public RequestStatusRow GetRequestStatus(RequestStatusEnum requestStatus)
        {
            var requestStatuses = GetRequestStatuses(requestStatus);
            return requestStatuses.Count > 0 ? requestStatuses[0] : null;
        }

        public List<RequestStatusRow> GetRequestStatuses()
        {
            return GetRequestStatuses(null);
        }

        /// <summary>
        /// Mirrors GetApprovalTypes: adapter.ID is assigned only when a status is given, and each
        /// row is built by FillRequestStatusRowFromReader.
        /// </summary>
        private List<RequestStatusRow> GetRequestStatuses(RequestStatusEnum? requestStatus)
        {
            var result = new List<RequestStatusRow>();
            try
            {
                using var connection = new SqlConnection(_connectionString);
                connection.Open();
                using var adapter = new GetRequestStatus(connection);
                adapter.Command.CommandTimeout = CommandTimeout;
                if (requestStatus.HasValue)
                {
                    // The enum value is cast straight to the integer ID, so RequestStatusEnum
                    // values must match the stored IDs.
                    adapter.ID = (int)requestStatus;
                }

                var reader = adapter.ExecuteReader();
                if (reader.HasRows)
                {
                    while (reader.Read())
                    {
                        var row = new RequestStatusRow();
                        FillRequestStatusRowFromReader(reader, row);

                        result.Add(row);
                    }
                }

                reader.Close();
            }
            catch (SqlException sqlE)
            {
                throw sqlE;
            }
            catch (SqlNullValueException nlE)
            {
                throw nlE;
            }

            return result;
        }

        /// <summary>
        /// Reads ID and Name by column name and applies the changes; a NULL in either column throws
        /// while reading.
        /// </summary>
        private void FillRequestStatusRowFromReader(SqlDataReader reader, RequestStatusRow row)
        {
            row.ID = reader.GetInt32(reader.GetOrdinal("ID"));
            row.Name = reader.GetString(reader.GetOrdinal("Name"));
            row.ApplyChanges();
        }
        #endregion

        #region Custom attributes

        /// <summary>
        /// Returns the Value column of every row as a string array; it is empty when the query
        /// returns no rows.
        /// </summary>
        public string[] GetCustomAttributes()
        {
            var result = new List<string>();
            try
            {
                using var connection = new SqlConnection(_connectionString);
                connection.Open();
                using var adapter = new GetCustomAttributeNames(connection);
                adapter.Command.CommandTimeout = CommandTimeout;
                var reader = adapter.ExecuteReader();
                if (reader.HasRows)
                {
                    // Rows are advanced through QueryRepeater.Read rather than reader.Read, as in
                    // the other custom-attribute and partition queries.
                    while (QueryRepeater.Read(reader))
                    {
                        result.Add(reader.GetString(reader.GetOrdinal("Value")));
                    }
                }

                reader.Close();
            }
            catch (SqlException sqlE)
            {
                throw sqlE;
            }
            catch (SqlNullValueException nlE)
            {
                throw nlE;
            }

            return result.ToArray();
        }

        /// <summary>
        /// Builds a map from each attribute value to its import flag for the named custom
        /// attribute.
        /// </summary>
        public Dictionary<string, bool> GetCustomAttributeValuesToImport(string attributeName)
        {
            var result = new Dictionary<string, bool>();
            try
            {
                using var connection = new SqlConnection(_connectionString);
                connection.Open();
                using var adapter = new GetCustomAttributeValuesToImport(connection);
                adapter.Command.CommandTimeout = CommandTimeout;
                adapter.CustomAttributeName = attributeName;
                var reader = adapter.ExecuteReader();
                if (reader.HasRows)
                {
                    while (QueryRepeater.Read(reader))
                    {
                        var value = reader.GetString(reader.GetOrdinal("Value"));
                        // Only an Imported value of exactly 1 counts as true; 0 or any other
                        // integer is stored as false.
                        var imported = reader.GetInt32(reader.GetOrdinal("Imported")) == 1;
                        // Dictionary.Add throws ArgumentException if the query returns the same
                        // Value twice, so values must be unique per attribute.
                        result.Add(value, imported);
                    }
                }

                reader.Close();
            }
            catch (SqlException sqlE)
            {
                throw sqlE;
            }
            catch (SqlNullValueException nlE)
            {
                throw nlE;
            }

            return result;
        }

        /// <summary>
        /// Same read loop as GetCustomAttributes, but filtered by CustomAttributeName through the
        /// merge adapter.
        /// </summary>
        public string[] GetCustomAttributeValuesToMerge(string attributeName)
        {
            var result = new List<string>();
            try
            {
                using var connection = new SqlConnection(_connectionString);
                connection.Open();
                using var adapter = new GetCustomAttributeValuesToMerge(connection);
                adapter.Command.CommandTimeout = CommandTimeout;
                adapter.CustomAttributeName = attributeName;
                var reader = adapter.ExecuteReader();
                if (reader.HasRows)
                {
                    while (QueryRepeater.Read(reader))
                    {
                        result.Add(reader.GetString(reader.GetOrdinal("Value")));
                    }
                }

                reader.Close();
            }
            catch (SqlException sqlE)
            {
                throw sqlE;
            }
            catch (SqlNullValueException nlE)
            {
                throw nlE;
            }

            return result.ToArray();
        }
        #endregion

        #region Partitioning

        /// <summary>
        /// Extracts property type from reader.
        /// </summary>
        private VIPropType getPropType(IDataRecord reader)
        {
            // Convert.ToInt32 accepts whatever numeric type the PropertyID column holds, and the
            // integer is then cast straight to VIPropType.
            return (VIPropType)Convert.ToInt32(reader[reader.GetOrdinal("PropertyID")]);
        }

        /// <summary>
        /// Extracts Int value from reader.
        /// </summary>
        private long getIntValue(IDataRecord reader)
        {
            // A NULL IntValue becomes 0, so callers cannot tell a missing value from a real zero;
            // additive properties simply gain nothing.
            if (!reader.IsDBNull(reader.GetOrdinal("IntValue")))
                return reader.GetInt64(reader.GetOrdinal("IntValue"));
            return 0;
        }

        /// <summary>
        /// Extracts ParentID value from reader.
        /// </summary>
        private int getParentValue(IDataRecord reader)
        {
            // A NULL ParentID becomes 0; the storage branch of fillAdditionalProperties stores
            // this 0 for VIHostID and DatastoreHostID.
            if (!reader.IsDBNull(reader.GetOrdinal("ParentID")))
                return reader.GetInt32(reader.GetOrdinal("ParentID"));
            return 0;
        }
        /// <summary>
        /// Extracts Str value from reader.
        /// </summary>
        private string getStrValue(IDataRecord reader)
        {
            // Trailing carriage returns and line feeds are trimmed, e.g. "esx01\r\n" becomes
            // "esx01"; NULL yields an empty string, never null.
            if (!reader.IsDBNull(reader.GetOrdinal("Value")))
                return reader.GetString(reader.GetOrdinal("Value")).TrimEnd(new char[] { '\r' ,'\n'});
            return string.Empty;

        }

        /// <summary>
        /// Extracts DateTime value from reader.
        /// </summary>
        private DateTime getDateTimeValue(IDataRecord reader)
        {
            // A NULL DateTimeValue becomes DateTime.MinValue, which loses any later-than
            // comparison in the vmUsedSpace branch.
            if (!reader.IsDBNull(reader.GetOrdinal("DateTimeValue")))
                return reader.GetDateTime(reader.GetOrdinal("DateTimeValue"));
            return DateTime.MinValue;
        }

        /// <summary>
        /// Fills values of property on PartitionVM object by values from reader.
        /// </summary>
        private void fillVMProperties(PartitionVM obj, IDataRecord reader)
        {
            // Both the string and integer forms are read up front for every row, and each case
            // below uses only the one it needs.
            string value = getStrValue(reader);
            long intValue = getIntValue(reader);

            VIPropType propType = getPropType(reader);
            switch (propType)
            {
                case VIPropType.CPUTotalMhz:
                    obj.SetPropertyValue(propType, intValue);
                    break;
                case VIPropType.Type:
                case VIPropType.StorageUrl:
                    obj.SetPropertyValue(propType, value);
                    break;
                case VIPropType.HostMemorySize:
                    // Host memory is added into MB only for Workstation-type objects, while the MB
                    // case below adds only for other types, so each object takes its MB from one
                    // source.
                    if (intValue != 0 && obj.ObjectType == VIObjectType.Workstation)
                        obj.IncreasePropertyValue(VIPropType.MB, intValue);
                    break;
                case VIPropType.MB:
                    if (obj.ObjectType != VIObjectType.Workstation)
                        obj.IncreasePropertyValue(propType, intValue);
                    break;
                case VIPropType.vCPUs:
                    obj.IncreasePropertyValue(propType, intValue);
                    break;
                case VIPropType.CPUCores:
                case VIPropType.CoresPerSocket:
                    // Multiplies whatever vCPUs holds when this row arrives, so the result depends
                    // on row order. For example, a vCPUs row of 2 followed by a CoresPerSocket row
                    // of 4 gives 8.
                    obj.MultiplyPropertyValue(VIPropType.vCPUs, intValue);
                    break;
                case VIPropType.isTemplate:
                    // The comparison ignores case, so "True" and "TRUE" both count; the Template
                    // flag later makes GetPartitionObjects zero vCPUs and MB.
                    obj.SetPropertyValue(propType, value.ToLower() == "true");
                    obj.Template = value.ToLower() == "true";
                    break;
                // These properties add up over rows; WANReplicatedVM is later reset to 0 for VMs
                // whose FT role is None.
                case VIPropType.WANReplicatedVM:
                case VIPropType.NetworkMBAvg:
                    obj.IncreasePropertyValue(propType, intValue);
                    break;
                case VIPropType.Guest:
                    obj.SetPropertyValue(propType, value);
                    break;
                case VIPropType.StorageName:
                    obj.SetPropertyValue(propType, value);
                    break;
                case VIPropType.GuestHostName:
                    obj.SetPropertyValue(propType, value);
                    break;
			    case VIPropType.VMFolderPath:
				    // The folder path goes only to PathName and is not stored as a property.
				    obj.PathName = value;
				    break;
			    case VIPropType.VIHostName:
                    obj.SetPropertyValue(propType, value);
                    // A host name of "orphaned" in any case marks the VM, and GetPartitionObjects
                    // then drops it from the result.
                    obj.Orphaned = value.ToLower() == "orphaned";
                    break;
                case VIPropType.ResourcePoolName:
                case VIPropType.FolderName:
                case VIPropType.DisplayName:
                case VIPropType.ClusterID:
                case VIPropType.DatastoreName:
                case VIPropType.DatastoreCluster:
                case VIPropType.NetworkName:
                case VIPropType.StoragePolicy:
                    // Any value other than "not set", compared without case, is stored as is; a
                    // "not set" row leaves the property untouched. For ClusterID, fillVIProperties
                    // runs after this and overwrites it with the row's ParentID.
                    if (value.ToLower() != "not set")
                        obj.SetPropertyValue(propType, value);
                    else if (string.IsNullOrEmpty(value))
                        obj.SetPropertyValue(propType, "N/A");

                    break;
                case VIPropType.FTRole:
                    obj.FTRole = value;
                    break;

                case VIPropType.HostID:
                case VIPropType.DsID:
                case VIPropType.StorageID:
                    // These rows contribute their ParentID, not their Value, and duplicates are
                    // ignored. The first entry of StorageIDs is what GetPartitionObjects uses to
                    // look up a storage name.
                    int parentID = Convert.ToInt32(reader["ParentID"]);
                    if (!obj.StorageIDs.Contains(parentID))
                        obj.StorageIDs.Add(parentID);
                    break;
                case VIPropType.DsName:
                    obj.ParentID = Convert.ToInt32(reader["ParentID"]);
                    obj.SetPropertyValue(propType, Convert.ToString(reader["Value"]));
                    break;
                case VIPropType.vmUsedSpace:
                    DateTime usedSpaceTimeStamp = getDateTimeValue(reader);
                    var usedSpace = obj.GetPropertyValue(VIPropType.vmUsedSpace);
                    // Keeps the latest timestamp seen across rows: the stored value is replaced
                    // only when it is absent or older than this row's DateTimeValue.
                    if (usedSpace == null || usedSpaceTimeStamp > (DateTime)usedSpace)
                        obj.SetPropertyValue(VIPropType.vmUsedSpace, usedSpaceTimeStamp);
                    break;
                case VIPropType.dsTimeStamp:
                    DateTime dateTimeValue = getDateTimeValue(reader);
                    obj.SetPropertyValue(VIPropType.dsTimeStamp, dateTimeValue);
                    break;
            }
        }

        /// <summary>
        /// Fills values of property on PartitionVIObject object by values from reader.
        /// </summary>
        private void fillVIProperties(PartitionVIObject obj, IDataRecord reader)
        {
            // Runs for every row after fillAdditionalProperties, so any property both methods
            // handle ends up with the value written here.
            string value = getStrValue(reader);
            VIPropType propType = getPropType(reader);
            switch (propType)
            {
                case VIPropType.Name:
                    // ObjectName must be set by a Name row for the object to be kept at all,
                    // because GetPartitionObjects skips objects whose ObjectName is null or empty.
                    obj.ObjectName = value;
                    obj.SetPropertyValue(propType, value);
                    break;
                case VIPropType.CustomAttributeName:
                    // PropKey identifies the attribute, so a name row and its value row are paired
                    // by the same key through AddCustomAttributeName and SetCustomAttributeValue.
                    string customAttributeName = reader["PropKey"].ToString();
                    obj.AddCustomAttributeName(customAttributeName, value);
                    break;
                case VIPropType.FieldValue:
                    string fieldKey = reader["PropKey"].ToString();
                    obj.SetCustomAttributeValue(fieldKey.ToString(), value);
                    break;

                case VIPropType.TagName:
                    // Tags follow the same pattern as custom attributes: a TagName row registers
                    // the key and a TagValue row with the same PropKey sets its value.
                    string tagKey = reader["PropKey"].ToString();
                    obj.AddTagName(tagKey, value);
                    break;
                case VIPropType.TagValue:
                    string tagNameKey = reader["PropKey"].ToString();
                    obj.SetTagValue(tagNameKey.ToString(), value);
                    break;

                case VIPropType.FolderPath:
                case VIPropType.ResourcePoolPath:
                case VIPropType.ClusterName:
                case VIPropType.VAppName:
                case VIPropType.ParentName:
                case VIPropType.DsID:
                    // Non-workstation objects also take their ParentID from these rows, so the
                    // last such row read sets the parent; workstations store only the value.
                    if (obj.ObjectType != VIObjectType.Workstation)
                    {
                        obj.ParentID = Convert.ToInt32(reader["ParentID"]);
                        obj.SetPropertyValue(propType, Convert.ToString(reader["Value"]));
                    }
                    else
                    {
                        obj.SetPropertyValue(propType, Convert.ToString(reader["Value"]));
                    }

                    break;
                case VIPropType.StorageID:
                    obj.SetPropertyValue(propType, Convert.ToString(reader["Value"]));
                    break;
                case VIPropType.DsName:
                    obj.ParentID = Convert.ToInt32(reader["ParentID"]);
                    obj.SetPropertyValue(propType, Convert.ToString(reader["Value"]));
                    break;
                case VIPropType.UUID:
                case VIPropType.InstanceUUID:
                    // UUID and InstanceUUID both write the same field, so whichever row comes
                    // later wins.
                    obj.UUID = value;
                    break;
                case VIPropType.Path:
                    // The Path value doubles as the object's MoRef and is also kept as a property.
                    obj.MoRef = value;
                    obj.SetPropertyValue(propType, value);
                    break;
                case VIPropType.VIHostID:
                case VIPropType.ClusterID:
                case VIPropType.ResourcePoolID:
                case VIPropType.DatacenterID:
                    // These ID properties store the row's ParentID as a string, not its Value.
                    // GetPartitionObjects later converts ClusterID and VIHostID back to integers.
                    obj.SetPropertyValue(propType, Convert.ToString(reader["ParentID"]));
                    break;
                case VIPropType.VendorName:
                case VIPropType.ModelId:
                case VIPropType.Destination:
                    obj.SetPropertyValue(propType, getStrValue(reader));
                    break;
                case VIPropType.Description:
                case VIPropType.MemorySize:
                    obj.SetPropertyValue(propType, getStrValue(reader));
                    break;


            }
        }

        /// <summary>
        /// Fills values of additional properties on PartitionVIObject by values from reader.
        /// </summary>
        private void fillAdditionalProperties(PartitionVIObject obj, IDataRecord reader, VIObjectType originalType)
        {
            // Every value form and the parent ID are read once per row before the object's kind is
            // known.
            long intValue = getIntValue(reader);
            string strValue = getStrValue(reader);

            VIPropType propType = getPropType(reader);
            long parentID = getParentValue(reader);

            // VM objects are handled entirely by fillVMProperties; the branches below pick by
            // AdvancedTypeID for other objects.
            if (obj is PartitionVM)
            {
                fillVMProperties((PartitionVM)obj, reader);
            }
            else if (obj.AdvancedTypeID == VIObjectType.HostSystem)
            {
                switch (propType)
                {
                    case VIPropType.HostMemorySize:
                    case VIPropType.HostCPUCount:
                    case VIPropType.CPUCores:
                    case VIPropType.CPUSpeedMhz:
                        // Host figures are set outright, so the last row for each property wins,
                        // while CoresCount and hwcpuhz rows add onto HostCPUCount and CPUCores.
                        obj.SetPropertyValue(propType, intValue);
                        break;
                    case VIPropType.CoresCount:
                        obj.IncreasePropertyValue(VIPropType.HostCPUCount, intValue);
                        break;
                    case VIPropType.hwcpuhz:
                        obj.IncreasePropertyValue(VIPropType.CPUCores, intValue);
                        break;
                    case VIPropType.StorageUrl:
                        obj.SetPropertyValue(propType, strValue);
                        break;
                    case VIPropType.VIHostName:
                    case VIPropType.FolderName:
                    case VIPropType.DatacenterName:
                        // An empty host, folder or datacenter name is stored as "N/A" so the
                        // property is never blank.
                        if (string.IsNullOrEmpty(strValue))
                            obj.SetPropertyValue(propType, "N/A");
                        else
                            obj.SetPropertyValue(propType, strValue);

                        break;
                }
                // Any host row with a non-null ParentID updates the host's parent, whatever its
                // property type.
                if (!reader.IsDBNull(reader.GetOrdinal("ParentID")))
                    obj.ParentID = Convert.ToInt32((reader["ParentID"]));
            }
            else if (obj.AdvancedTypeID == VIObjectType.Storage)
            {
                string value = "Local";
                switch (propType)
                {
                    case VIPropType.ProvisionedSpace:
                        // The provisioned-space text is stored in upper case, and objects of type
                        // VMFS or DataStoreNotSupportedVmfs store "NTFS" instead.
                        value = strValue.ToUpper();
                        if (obj.ObjectType == VIObjectType.VMFS || obj.ObjectType == VIObjectType.DataStoreNotSupportedVmfs)
                            value = "NTFS";
                        obj.SetPropertyValue(propType, value);
                        break;
                    case VIPropType.DSShare:
                        // Only the text "true", in any case, marks a datastore as Shared; anything
                        // else, including empty, stores "Local".
                        obj.SetPropertyValue(VIPropType.DSShare, strValue.ToLower() == "true" ? "Shared" : "Local");
                        break;
                    case VIPropType.CapacityMB:
                    case VIPropType.FreeSpace:
                        obj.SetPropertyValue(propType, intValue);
                        break;
                    case VIPropType.VIHostID:
                        // Stores the row's ParentID (0 when NULL) as a long. The second pass may
                        // later copy it into ParentID.
                        obj.SetPropertyValue(propType, parentID);
                        break;
                    case VIPropType.DataStoreUrl:
                        obj.SetPropertyValue(propType, strValue);
                        break;
                    case VIPropType.DatastoreHostID:
                        // ParentID changes only when the column is non-null, but the property is
                        // always written, with 0 for a NULL parent.
                        if (!reader.IsDBNull(reader.GetOrdinal("ParentID")))
                            obj.ParentID = Convert.ToInt32(reader["ParentID"]);
                        obj.SetPropertyValue(propType, parentID);
                        break;
                }

            }
            // for datastore cluster
            else if (obj.AdvancedTypeID == VIObjectType.StoragePod)
            {
                if (!reader.IsDBNull(reader.GetOrdinal("ParentID")))
                    obj.ParentID = Convert.ToInt32(reader["ParentID"]);
            }

            // StorageUrl is also stored for these container and host kinds; for VMs this repeats
            // what fillVMProperties already set from the same value.
            if (obj.AdvancedTypeID == VIObjectType.Datacenter ||
                obj.AdvancedTypeID == VIObjectType.ClusterComputeResource ||
                obj.AdvancedTypeID == VIObjectType.Workstation ||
                obj.AdvancedTypeID == VIObjectType.HostSystem ||
                obj.AdvancedTypeID == VIObjectType.VM)
            {
                if (propType == VIPropType.StorageUrl)
                {
                    obj.SetPropertyValue(propType, strValue);
                }
            }

            if (obj.AdvancedTypeID == VIObjectType.Datacenter)
            {
                // For datacenters these three properties are stored as strings, even CPUTotalMhz,
                // which fillVMProperties stores as a number for VMs.
                if (propType == VIPropType.CPUTotalMhz ||
                    propType == VIPropType.Type ||
                    propType == VIPropType.StorageUrl)
                {
                    obj.SetPropertyValue(propType, strValue);
                }
            }

        }

        /// <summary>
        /// Gets partition objects from DB.
        /// </summary>
        public PartitionVIObject[] GetPartitionObjects(bool isCommitted, List<PartitionVIObject> objectlist)
        {
            // Groups all property rows by ObjectID; one object collects values from many rows
            // before the second pass below.
            var vmHash = new Dictionary<int, PartitionVIObject>();
            try
            {
                using (var connection = new SqlConnection(_connectionString))
                {
                    connection.Open();
                    using var adapter = new GetBVProperties(connection);
                    adapter.Command.CommandTimeout = CommandTimeout;
                    adapter.IsCommited = isCommitted;
                    var reader = adapter.ExecuteReader();
                    if (reader.HasRows)
                    {
                        while (QueryRepeater.Read(reader))
                        {
                            // TypeID gives the working ObjectType and AdvancedTypeID gives the
                            // kind of object, which decides the class and the fill branch.
                            int objectId = System.Convert.ToInt32(reader[reader.GetOrdinal("ObjectID")]);
                            var objType = (VIObjectType)System.Convert.ToInt16(reader[reader.GetOrdinal("TypeID")]);
                            var originalType = VIObjectType.Workstation;
                            try
                            {
                                // The AdvancedTypeID column is read as an int first and as a byte
                                // if that fails, so both integer column widths are accepted; the
                                // Workstation default is always overwritten.
                                originalType = (VIObjectType)reader.GetInt32(reader.GetOrdinal("AdvancedTypeID"));
                            }
                            catch 
                            {
                                originalType = (VIObjectType)reader.GetByte(reader.GetOrdinal("AdvancedTypeID"));
                            }
                            PartitionVIObject obj = null;
                            // The class is chosen only on the first row seen for an ID:
                            // PartitionVM when AdvancedTypeID is VM, otherwise
                            // PartitionCommonObject.
                            if (vmHash.ContainsKey(objectId))
                            {
                                obj = vmHash[objectId];
                            }
                            else
                            {
                                if (originalType == VIObjectType.VM)
                                {
                                    obj = new PartitionVM(objectId, objType);
                                }
                                else
                                {
                                    obj = new PartitionCommonObject(objectId, objType, originalType);
                                }
                            }
                            // Every row overwrites both types with its own values, so rows for one
                            // object are expected to agree on TypeID and AdvancedTypeID.
                            obj.ObjectType = objType;
                            obj.AdvancedTypeID = originalType;
                            // The type before any remapping is kept and passed to
                            // fillAdditionalProperties.
                            var originalObjectType = obj.ObjectType;
                            // Objects with an unknown type are treated as storage from here on.
                            if (obj.ObjectType == VIObjectType.Unknown)
                            {
                                obj.ObjectType = VIObjectType.Storage;
                            }

                            // User datastore - need to check attribute value Is_Shared_String
                            if (obj.ObjectType == VIObjectType.DataStoreNotSupportedVmfs)
                            {
                                obj.ObjectType = VIObjectType.Storage;
                            }
                            // Additional properties are filled first and common ones second;
                            // fillVIProperties therefore has the last word on shared properties
                            // such as ClusterID and DsName.
                            fillAdditionalProperties(obj, reader, originalObjectType);
                            fillVIProperties(obj, reader);
                            // The object is stored only after its first row has been applied;
                            // later rows find it through the lookup above.
                            if (!vmHash.ContainsKey(objectId))
                            {
                                vmHash.Add(objectId, obj);
                            }
                        }
                    }
                    reader.Close();
                }
            }
            catch (SqlException)
            {
                throw;
            }
            catch (SqlNullValueException)
            {
                throw;
            }
            // Second pass: it runs only after every row is grouped, because some steps look up
            // other objects in vmHash by ID.
            List<PartitionVIObject> result = new List<PartitionVIObject>();
            foreach (KeyValuePair<int, PartitionVIObject> pair in vmHash)
            {
                // Objects that never received a Name row are dropped here.
                if (!String.IsNullOrEmpty(pair.Value.ObjectName))
                {
                    if (pair.Value.ObjectType == VIObjectType.VM)
                    {
                        PartitionVM obj = (PartitionVM)pair.Value;
                        if (obj.Orphaned)
                        {
                            continue;
                        }

                        // Templates keep their entry but report zero vCPUs and zero MB.
                        if (obj.Template)
                        {
                            obj.SetPropertyValue(VIPropType.vCPUs, 0);
                            obj.SetPropertyValue(VIPropType.MB, 0);
                        }
                        if (obj.FTRoleTyped == VMFTRole.None)
                        {
                            obj.SetPropertyValue(VIPropType.WANReplicatedVM, 0);
                        }
                        if (obj.GetPropertyValue(VIPropType.ClusterID) != null)
                        {
                            // ClusterID holds the parent ID as a string, e.g. "57", which is
                            // parsed and matched against ObjectID in the caller's objectlist. That
                            // list must be non-null whenever a kept VM has a ClusterID.
                            int folderValue = Convert.ToInt32(obj.GetPropertyValue(VIPropType.ClusterID));
                            PartitionVIObject evteToCluster = objectlist.Find(item => item.ObjectID == folderValue);
                            if (evteToCluster != null)
                            {
                                obj.SetPropertyValue(VIPropType.EvteToClusterName, evteToCluster.ObjectName);
                            }
                        }
                        // A VM without a StorageName borrows the name of the object at its first
                        // storage ID when that ID was loaded, and is then retyped as Workstation.
                        if (obj.GetPropertyValue(VIPropType.StorageName) == null &&
                            obj.StorageIDs != null &&
                            obj.StorageIDs.Count > 0 &&
                            vmHash.ContainsKey(obj.StorageIDs[0]))
                        {
                            obj.SetPropertyValue(VIPropType.StorageName, vmHash[obj.StorageIDs[0]].ObjectName);
                            obj.ObjectType = VIObjectType.Workstation;
                        }
                    }
                    else if (pair.Value.ObjectType == VIObjectType.Workstation && pair.Value is PartitionVM)
                    {
                        // Only a PartitionVM with this type enters this branch, so the cast
                        // below always succeeds.
                        PartitionVM obj = (PartitionVM)pair.Value;
                        if (obj.GetPropertyValue(VIPropType.StorageName) == null &&
                            obj.StorageIDs != null &&
                            obj.StorageIDs.Count > 0 &&
                            vmHash.ContainsKey(obj.StorageIDs[0]))
                        {
                            obj.SetPropertyValue(VIPropType.StorageName, vmHash[obj.StorageIDs[0]].ObjectName);
                        }
                    }
                    else if (pair.Value.ObjectType == VIObjectType.Storage)
                    {
                        // A storage object with no positive ParentID, or with a DSShare other than
                        // "local", takes its parent from VIHostID when that is set. For example, a
                        // shared datastore with ParentID 12 and VIHostID 40 ends with ParentID 40.
                        if (!pair.Value.ParentID.HasValue ||
                            (pair.Value.ParentID.HasValue && pair.Value.ParentID <= 0) ||
                            (pair.Value.GetPropertyValue(VIPropType.DSShare) != null &&
                            pair.Value.GetPropertyValue(VIPropType.DSShare).ToString().ToLower() != "local"))
                            if (pair.Value.GetPropertyValue(VIPropType.VIHostID) != null)
                                pair.Value.ParentID = Convert.ToInt32(pair.Value.GetPropertyValue(VIPropType.VIHostID));
                    }
                    else if (pair.Value.ObjectType == VIObjectType.HostSystem)
                    {
                        // Hosts that never got a FolderName row show "N/A".
                        if (pair.Value.GetPropertyValue(VIPropType.FolderName) == null)
                        {
                            pair.Value.SetPropertyValue(VIPropType.FolderName, "N/A");
                        }
                    }
                    else if (pair.Value.ObjectType == VIObjectType.ClusterComputeResource &&
                             pair.Value.ObjectType == VIObjectType.ClusterComputeResource &&
                             pair.Value.GetPropertyValue(VIPropType.CPUCores) != null &&
                             pair.Value.GetPropertyValue(VIPropType.CPUSpeedMhz) != null)
                    {
                        // Both values are unboxed as long, so they must have been stored as long.
                        // The total speed is spread over the cores, e.g. 24000 MHz over 8 cores
                        // gives 3000 MHz.
                        long cpuCores = (long)pair.Value.GetPropertyValue(VIPropType.CPUCores);
                        double cpuSpeedMhz = (double)(long)pair.Value.GetPropertyValue(VIPropType.CPUSpeedMhz) / cpuCores;
                        pair.Value.SetPropertyValue(VIPropType.CPUSpeedMhz, (long)cpuSpeedMhz);
                    }

                    // Storage objects always end with a DSShare value: "Shared" for
                    // DataStoreNotSupportedVmfs types, otherwise "Local" when no row set one.
                    if (pair.Value.AdvancedTypeID == VIObjectType.Storage)
                    {
                        if (pair.Value.ObjectType == VIObjectType.DataStoreNotSupportedVmfs)
                        {
                            pair.Value.SetPropertyValue(VIPropType.DSShare, "Shared");
                        }
                        else if (pair.Value.GetPropertyValue(VIPropType.DSShare) == null)
                        {
                            pair.Value.SetPropertyValue(VIPropType.DSShare, "Local");
                        }
                    }

                    if (pair.Value.AdvancedTypeID == VIObjectType.Datacenter ||
                        pair.Value.AdvancedTypeID == VIObjectType.VM ||
                        pair.Value.AdvancedTypeID == VIObjectType.Workstation ||
                        pair.Value.AdvancedTypeID == VIObjectType.HostSystem ||
                        pair.Value.AdvancedTypeID == VIObjectType.ClusterComputeResource)
                    {
                        // A missing or whitespace-only StorageUrl is replaced by the text "No
                        // Location", so these kinds always report a location.
                        if (pair.Value.GetPropertyValue(VIPropType.StorageUrl) == null || pair.Value.GetPropertyValue(VIPropType.StorageUrl).ToString().Trim().Length == 0)
                        {
                            pair.Value.SetPropertyValue(VIPropType.StorageUrl, "No Location");
                        }
                    }

                    // Objects with NeedSkip set are left out after all adjustments.
                    if (!pair.Value.NeedSkip)
                        result.Add(pair.Value);
                }
            }
            return result.ToArray();
        }
        #endregion
        #endregion
    }
}
