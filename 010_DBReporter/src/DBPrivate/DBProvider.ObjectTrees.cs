/*
 * Loads reporting objects, their properties, chain definitions and object hierarchies from the
 * database through stored procedures in the reporter schema, and turns the rows into ObjectRow,
 * DBObject, ChainRow and VIObject instances. Key-to-ID lookups return -1 when the procedure gives
 * no value, and the tree loaders check for that before they query for a hierarchy. Each tree query
 * returns flat rows that carry a parent ID; ReadObjects splits them into one root object and a map
 * from parent ID to child list, which is then passed to BuildObjectTree together with the root.
 * Every method opens its own connection and applies GetCommandTimeoutSeconds, so no connection or
 * reader is shared between calls.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using DataSets;
using DataSet = System.Data.DataSet;
using Microsoft.Data.SqlClient;
using DBCommon;
using DBReporter.DataAdapters;
using DBReporter.DBCommon.Utils;
using Serilog;
using Cyleno.StructuredLogging;
using DataAdapters = DBReporter.DataAdapters;

namespace DBPrivate
{
    public partial class DBProvider
    {
        #region Objects

        /// <summary>
        /// Runs the objects procedure and the properties procedure with the same parameters, then
        /// joins the property rows to each object by its integer ID. Objects are keyed by
        /// ObjectKey, so when two rows share a key only the first is kept. If the objects procedure
        /// returns no rows, the properties procedure is never run and an empty list is returned.
        /// </summary>
        private List<DBObject> GetObjects(string objProcName, string propProcName, bool isChangeManagement, params SqlParameter[] sqlParams)
        {
            Dictionary<string, DBObject> objects = null;
            using (SqlConnection connection = new SqlConnection(ConnectionString))
            {
                connection.Open();
                using (SqlCommand command = new SqlCommand("reporter." + objProcName, connection))
                {
                    command.CommandTimeout = GetCommandTimeoutSeconds();
                    command.CommandType = CommandType.StoredProcedure;
                    foreach (SqlParameter par in sqlParams)
                        command.Parameters.Add(par);

                    // The ForChangeManagement bit is added only when it is true, so when it is
                    // false the procedure runs without that parameter.
                    if (isChangeManagement)
                    {
                        SqlParameter cgParam = new SqlParameter("ForChangeManagement", SqlDbType.Bit)
                                                   {
                                                       Value = isChangeManagement
                                                   };
                        command.Parameters.Add(cgParam);
                    }

                    using (SqlDataReader reader = command.ExecuteReader())
                    {
                        if (reader.HasRows)
                        {
                            objects = new Dictionary<string, DBObject>();
                            // This call runs on its own connection while this reader is still
                            // open, and it gets the same sqlParams that are already attached to
                            // this command.
                            var propertyDict = GetObjectProperties(propProcName, sqlParams);
                            while (reader.Read())
                            {
                                var objRow = new ObjectRow
                                {
                                    ID = reader.GetInt32(0),
                                    ObjectKey = reader.GetString(1),
                                    ObjectType = (VIObjectType)reader.GetByte(2),
                                    CreationID = reader.GetInt32(3),
                                    DeletionID = reader.GetInt32(4),
                                };
                                ObjectPropertyRow nameProp = null;
                                if (propertyDict.TryGetValue(objRow.ID, out var props))
                                {
                                    nameProp = props.Find((ObjectPropertyRow oPropRow) => oPropRow.PropertyID == 17);
                                }

                                objRow.Name = nameProp == null ? objRow.ObjectKey : nameProp.Value;

                                // For a repeated ObjectKey the later row is dropped entirely,
                                // including its ID, so its properties are not attached either.
                                if (!objects.ContainsKey(objRow.ObjectKey))
                                {
                                    objects.Add(objRow.ObjectKey, new DBObject());
                                    objects[objRow.ObjectKey].ObjRow = objRow;
                                    if (propertyDict != null &&
                                        propertyDict.ContainsKey(objRow.ID))
                                    {
                                        objects[objRow.ObjectKey].PropertyRows = propertyDict[objRow.ID];
                                    }
                                }
                            }
                        }
                        reader.Close();
                    }
                }
            }

            if (objects == null)
                return new List<DBObject>();

            return new List<DBObject>(objects.Values);
        }

        /// <summary>
        /// Builds a map from ObjectID to every property row of that object, in reader order.
        /// Nullable columns are read only when they are not DBNull, so those fields keep their
        /// default values otherwise. The non-nullable columns (ObjectID, CreationID,
        /// ModificationID, IsDeleted, Callout, PropertyID) are read without a null check.
        /// </summary>
        private Dictionary<int, List<ObjectPropertyRow>> GetObjectProperties(string procName, params SqlParameter[] sqlParams)
        {
            Dictionary<int, List<ObjectPropertyRow>> objectPropertyDict = new Dictionary<int, List<ObjectPropertyRow>>();
            using (SqlConnection connection = new SqlConnection(ConnectionString))
            {
                connection.Open();
                using (SqlCommand command = new SqlCommand("reporter." + procName, connection))
                {
                    command.CommandTimeout = GetCommandTimeoutSeconds();
                    command.CommandType = CommandType.StoredProcedure;
                    // Each parameter is copied rather than reused. A SqlParameter can belong to
                    // only one command's parameter collection at a time, and the caller's command
                    // still holds the originals.
                    foreach (SqlParameter par in sqlParams)
                    {
                        SqlParameter p = new SqlParameter(par.ParameterName, par.SqlDbType) { SqlValue = par.SqlValue };
                        command.Parameters.Add(p);
                    }
                    using (SqlDataReader propReader = command.ExecuteReader())
                    {
                        if (propReader.HasRows)
                        {
                            while (propReader.Read())
                            {
                                var objectPropertyRow = new ObjectPropertyRow();
                                if (!propReader.IsDBNull(propReader.GetOrdinal("ID")))
                                    objectPropertyRow.ID = propReader.GetInt64(propReader.GetOrdinal("ID"));
                                objectPropertyRow.ObjectID = propReader.GetInt32(propReader.GetOrdinal("ObjectID"));
                                if (!propReader.IsDBNull(propReader.GetOrdinal("PropKey")))
                                    objectPropertyRow.PropKey = propReader.GetString(propReader.GetOrdinal("PropKey"));
                                objectPropertyRow.CreationID = propReader.GetInt32(propReader.GetOrdinal("CreationID"));
                                objectPropertyRow.ModificationID = propReader.GetInt32(propReader.GetOrdinal("ModificationID"));
                                objectPropertyRow.IsDeleted = propReader.GetBoolean(propReader.GetOrdinal("IsDeleted"));
                                objectPropertyRow.Callout = propReader.GetBoolean(propReader.GetOrdinal("Callout"));
                                objectPropertyRow.PropertyID = propReader.GetInt32(propReader.GetOrdinal("PropertyID"));
                                if (!propReader.IsDBNull(propReader.GetOrdinal("Value")))
                                    objectPropertyRow.Value = propReader.GetString(propReader.GetOrdinal("Value"));
                                if (!propReader.IsDBNull(propReader.GetOrdinal("ParentID")))
                                    objectPropertyRow.ParentID = propReader.GetInt32(propReader.GetOrdinal("ParentID"));
                                if (!propReader.IsDBNull(propReader.GetOrdinal("ObjectTypeID")))
                                    objectPropertyRow.ObjectTypeID = propReader.GetByte(propReader.GetOrdinal("ObjectTypeID"));
                                if (!propReader.IsDBNull(propReader.GetOrdinal("ParentTypeID")))
                                    objectPropertyRow.ParentTypeID = propReader.GetByte(propReader.GetOrdinal("ParentTypeID"));
                                if (!propReader.IsDBNull(propReader.GetOrdinal("IntValue")))
                                    objectPropertyRow.IntValue = propReader.GetInt64(propReader.GetOrdinal("IntValue"));
                                if (!propReader.IsDBNull(propReader.GetOrdinal("DateTimeValue")))
                                    objectPropertyRow.DateTimeValue = propReader.GetDateTime(propReader.GetOrdinal("DateTimeValue"));

                                // The first row for an ObjectID creates its list; every later row
                                // for the same ID is appended to that list.
                                if (!objectPropertyDict.ContainsKey(objectPropertyRow.ObjectID))
                                {
                                    objectPropertyDict.Add(objectPropertyRow.ObjectID, null);
                                    objectPropertyDict[objectPropertyRow.ObjectID] = new List<ObjectPropertyRow>();
                                }

                                objectPropertyDict[objectPropertyRow.ObjectID].Add(objectPropertyRow);
                            }
                        }
                        propReader.Close();
                    }
                }
            }
            return objectPropertyDict;
        }

        #endregion

        #region Chains

        /// <summary>
        /// Returns every chain row, each holding its ID and its parent and child object type bytes,
        /// in reader order. When there are no rows, the list is empty rather than null.
        /// </summary>
        public List<ChainRow> GetChainsRows()
        {
            List<ChainRow> chains = new List<ChainRow>();

            using (var ce = new SqlConnectionExt(ConnectionString))
            using (var cmd = new DataAdapters.GetChainsRows(ce.Connection))
            {
                cmd.CommandTimeout = GetCommandTimeoutSeconds();
                using (SqlDataReader reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        ChainRow chainsRow = new ChainRow
                        {
                            ChainId = reader.GetInt32(0),
                            ParentType = reader.GetByte(1),
                            ChildType = reader.GetByte(2),
                        };
                        chains.Add(chainsRow);
                    }
                }
            }

            return chains;
        }
        #endregion

        #region VIObject support

        /// <summary>
        /// Shortcut that resolves the root object ID for the Reporter product.
        /// </summary>
        public int GetVIObjectIDReporter()
        {
            return GetVIObjectID(ProductType.Reporter);
        }

        /// <summary>
        /// Shortcut that resolves the singleton object of the given type under the Reporter
        /// product.
        /// </summary>
        public int GetSingletonObjectIDReporter(VIObjectType type)
        {
            return GetSingletonObjectID(ProductType.Reporter, type);
        }

        /// <summary>
        /// Reads the stored procedure's return value, not a result set, so ExecuteNonQuery must
        /// finish before ret.Value is read. A DBNull return value is mapped to -1, which the
        /// callers treat as not found.
        /// </summary>
        public int GetSingletonObjectID(ProductType productType, VIObjectType type)
        {
            int retValue = -1;
            SqlParameter ret = new SqlParameter("RET_VALUE", SqlDbType.Int) { Value = DBNull.Value, Direction = ParameterDirection.ReturnValue };

            SqlParameter sp1 = new SqlParameter("SchemaName", SqlDbType.NVarChar);
            sp1.Value = GetSchemaName(productType);

            SqlParameter sp2 = new SqlParameter("TypeID", SqlDbType.Int);
            // The enum is sent as its integer value, so the procedure sees the numeric type code.
            sp2.Value = (int)type;

            using (SqlConnectionExt conn = new SqlConnectionExt(ConnectionString))
            {
                using (var command = new SqlCommand("reporter.GetSingletonObjectID", conn.Connection))
                {
                    command.CommandTimeout = GetCommandTimeoutSeconds();
                    command.CommandType = CommandType.StoredProcedure;
                    command.Parameters.Add(ret);
                    command.Parameters.Add(sp1);
                    command.Parameters.Add(sp2);
                    command.ExecuteNonQuery();
                    retValue = ret.Value == DBNull.Value ? -1 : (int)ret.Value;
                }
            }

            return retValue;
        }

        /// <summary>
        /// Works the same way as GetSingletonObjectID but without a type, returning the procedure's
        /// return value for the schema of the given product, or -1 when it is DBNull.
        /// </summary>
        public int GetVIObjectID(ProductType productType)
        {
            int retValue = -1;
            SqlParameter ret = new SqlParameter("RET_VALUE", SqlDbType.Int) { Value = DBNull.Value, Direction = ParameterDirection.ReturnValue };

            SqlParameter sp1 = new SqlParameter("SchemaName", SqlDbType.NVarChar);
            sp1.Value = GetSchemaName(productType);

            using (SqlConnectionExt conn = new SqlConnectionExt(ConnectionString))
            {
                using (var command = new SqlCommand("reporter.GetVIObjectID", conn.Connection))
                {
                    command.CommandTimeout = GetCommandTimeoutSeconds();
                    command.CommandType = CommandType.StoredProcedure;
                    command.Parameters.Add(ret);
                    command.Parameters.Add(sp1);
                    command.ExecuteNonQuery();
                    retValue = ret.Value == DBNull.Value ? -1 : (int)ret.Value;
                }
            }

            return retValue;
        }

        /// <summary>
        /// Resolves one object key within one session to its ID through the procedure's return
        /// value. The key parameter is declared with length 300. The result is -1 whenever the
        /// return value is DBNull.
        /// </summary>
        internal int GetObjectIdByKeyForSession(string objectKey, int sessionId)
        {
            int retValue = -1;

            SqlParameter objectKeyParam = new SqlParameter("ObjectKey", SqlDbType.NVarChar, 300);
            SqlParameter sessionIdParam = new SqlParameter("SessionID", SqlDbType.Int);
            SqlParameter ret = new SqlParameter("RET_VALUE", SqlDbType.Int) { Direction = ParameterDirection.ReturnValue };

            objectKeyParam.Value = objectKey;
            sessionIdParam.Value = sessionId;

            using (SqlConnectionExt conn = new SqlConnectionExt(ConnectionString))
            {
                using (var command = new SqlCommand("reporter.GetObjectIDByKeyForSession", conn.Connection))
                {
                    command.CommandTimeout = GetCommandTimeoutSeconds();
                    command.CommandType = CommandType.StoredProcedure;
                    command.Parameters.AddRange(new[] { objectKeyParam, sessionIdParam, ret });
                    command.ExecuteNonQuery();
                    if (ret.Value != DBNull.Value)
                        retValue = (int)ret.Value;
                }
            }
            return retValue;
        }

        /// <summary>
        /// Overload that fixes the product to Reporter.
        /// </summary>
        public List<int> GetObjectIDsByKeysForSession(List<string> objectKeys, int? sessionID) => GetObjectIDsByKeysForSession(objectKeys, sessionID, ProductType.Reporter);

        /// <summary>
        /// Yields consecutive slices of at most size items. For example, with 7 items and size 3 it
        /// yields ranges starting at 0, 3 and 6, holding 3, 3 and 1 items. An empty source yields
        /// nothing.
        /// </summary>
        private static IEnumerable<List<T>> ListSplit<T>(List<T> source, int size)
        {
            for (var i = 0; i < source.Count; i += size)
            {
                yield return source.GetRange(i, Math.Min(size, source.Count - i));
            }
        }

        /// <summary>
        /// Resolves keys to IDs in batches of OBJECT_SPLIT_COUNT keys and merges the results into a
        /// set. The result therefore has no duplicate IDs and no longer tells which key produced
        /// which ID. Null or empty keys are dropped within each batch, so a batch may send no keys
        /// at all.
        /// </summary>
        public List<int> GetObjectIDsByKeysForSession(List<string> objectKeys, int? sessionId, ProductType productType)
        {
            _logger.Info("[DBWrite] GetObjectIDsByKeysForSession total keys count = {0}", objectKeys.Count);

            var objectIds = new HashSet<int>();
            foreach (var objectKeyBatch in ListSplit(objectKeys, OBJECT_SPLIT_COUNT))
            {
                // The Where on objectIds is evaluated lazily during the loop below, so it also
                // sees IDs added earlier in the same batch.
                var batchObjectIds = GetObjectIDsByKeysForSessionSub(objectKeyBatch.Where(k => !string.IsNullOrEmpty(k)), sessionId, productType)
                    .Values
                    .Where(objectId => !objectIds.Contains(objectId));

                foreach (var objectId in batchObjectIds)
                {
                    objectIds.Add(objectId);
                }
            }

            return objectIds.ToList();
        }

        /// <summary>
        /// Sends the keys to the procedure as a single string argument, after
        /// RemoveBadForXmlSymbols has been applied to each key. Returns a map from the key string
        /// returned in column 1 to the ID in column 0. Rows with a null in either column are
        /// skipped, and if a key appears twice the first ID is kept.
        /// </summary>
        public Dictionary<string, int> GetObjectIDsByKeysForSessionSub(IEnumerable<string> objectKeys, int? sessionID, ProductType productType)
        {
            Dictionary<string, int> retValue = new Dictionary<string, int>();
            var rootKeys = SqlConvertion.MakeRootIdsXml(objectKeys.Select(DataSets.Utilities.RemoveBadForXmlSymbols).ToList());
            using (var conn = new SqlConnectionExt(ConnectionString))
            using (var command = new DataAdapters.GetObjectIDsByKeysForSession(conn.Connection))
            {
                command.CommandTimeout = GetCommandTimeoutSeconds();

                command.RootObjectsStr = rootKeys;
                command.SchemaName = GetSchemaName(productType);
                // SessionID is set only when a value is given; otherwise the adapter's own value
                // for that property is left as it is.
                if (sessionID != null)
                {
                    command.SessionID = sessionID.Value;
                }

                using (SqlDataReader reader = command.ExecuteReader())
                {
                    if (reader.HasRows)
                    {
                        while (reader.Read())
                        {
                            if (reader.IsDBNull(0) == false && reader.IsDBNull(1) == false)
                            {
                                var objKey = reader.GetString(1);
                                if (retValue.ContainsKey(objKey) == false)
                                    retValue.Add(objKey, reader.GetInt32(0));
                            }
                        }
                    }
                }
            }
            return retValue;
        }
        #endregion

        #region Tree Grids support (expand - collapse)

        /// <summary>
        /// Fills a table with whatever the type-count procedure returns for the chain, starting at
        /// the object found by key in the session. If the key is not found, RootID is sent as -1
        /// and the procedure receives that value.
        /// </summary>
        public DataTable GetObjectStatisticsByType(int chainID, string rootObjectKey, int sessionID)
        {
            DataTable retValue = new DataTable();

            int rootObjectID = GetObjectIdByKeyForSession(rootObjectKey, sessionID);

            using (var conn = new SqlConnectionExt(ConnectionString))
            {
                using (var command = new DataAdapters.GetObjectTypeCountFromRoot(conn.Connection))
                {
                    command.CommandTimeout = GetCommandTimeoutSeconds();
                    command.ChainID = chainID;
                    command.RootID = rootObjectID;
                    command.SessionID = sessionID;
                    command.Fill(retValue);
                }
            }
            return retValue;
        }

        /// <summary>
        /// Returns the objects reachable from the keyed root along the chain, with dates and names.
        /// Returns null when the root key resolves to -1 or when the query returns no rows, and a
        /// list otherwise. A null name column becomes an empty string here, unlike ReadObjects,
        /// which falls back to the key.
        /// </summary>
        public List<VIObject> GetObjectsFromRootWithName(int chainID, string rootObjectKey, int sessionID)
        {
            int rootObjectID = -1;
            List<VIObject> retList = null;
            rootObjectID = GetObjectIdByKeyForSession(rootObjectKey, sessionID);

            SqlDataReader reader = null;
            if (rootObjectID != -1)
            {
                using (var conn = new SqlConnectionExt(ConnectionString))
                {
                    using (var command = new DataAdapters.GetObjectsFromRootWithName(conn.Connection))
                    {
                        command.CommandTimeout = GetCommandTimeoutSeconds();
                        command.RootID = rootObjectID;
                        command.ChainID = chainID;
                        command.SessionID = sessionID;
                        reader = command.ExecuteReader();
                        // The reader is closed explicitly only on this path; on the no-rows path
                        // it is left to the disposal of the command and connection.
                        if (reader.HasRows)
                        {
                            retList = new List<VIObject>();
                            while (reader.Read())
                            {
                                VIObject vio = new VIObject
                                {
                                    ID = reader.GetInt32(0),
                                    ObjectKey = reader.GetString(1),
                                    ObjectType = (VIObjectType)reader.GetByte(2),
                                    CreatedDate = reader.GetDateTime(3),
                                    ModifiedDate = reader.GetDateTime(4),
                                    Name = reader.IsDBNull(5) ? "" : reader.GetString(5),
                                };

                                retList.Add(vio);

                            }
                            reader.Close();
                        }
                    }
                }
            }

            return retList;
        }


        #endregion

        /// <summary>
        /// Loads the UI tree for a session and chain, optionally filtered by SID, and returns
        /// either a one-element list holding the linked root or an empty list when no row lacked a
        /// parent.
        /// </summary>
        public List<VIObject> GetUITree(int sessionID, int chainID, string SID)
        {
            VIObject rootObj = null;
            Dictionary<int, List<VIObject>> viChildObjDict = new Dictionary<int, List<VIObject>>();
            using (var conn = new SqlConnectionExt(ConnectionString))
            {
                using (var command = new DataAdapters.GetUITree(conn.Connection))
                {
                    command.CommandTimeout = GetCommandTimeoutSeconds();
                    command.ChainID = chainID;
                    command.SessionID = sessionID;
                    // A null or empty SID leaves the adapter's SID property unset, so the
                    // procedure runs without that filter value.
                    if (!string.IsNullOrEmpty(SID))
                    {
                        command.SID = SID;
                    }
                    SqlDataReader reader = command.ExecuteReader();

                    // rootObj is passed in as null, so it stays null unless some row has a null or
                    // negative parent ID.
                    rootObj = ReadObjects(rootObj, viChildObjDict, reader);

                    reader.Close();

                    if (rootObj != null)
                    {
                        BuildObjectTree(viChildObjDict, rootObj);
                        return new List<VIObject> { rootObj };
                    }
                }
            }
            return new List<VIObject>();
        }

        #region objects hierarchy support

        /// <summary>
        /// Uses the Reporter root object as the start of the hierarchy; if that ID is -1, the
        /// three-argument overload returns null.
        /// </summary>
        public List<VIObject> GetObjectsFromRootWithParentLink(int sessionID, int chainID)
        {
            int rootObjectID = GetVIObjectIDReporter();

            return GetObjectsFromRootWithParentLink(sessionID, rootObjectID, chainID);
        }

        /// <summary>
        /// Starts from the Reporter singleton object of type Backup instead of the Reporter root; a
        /// -1 ID likewise gives null.
        /// </summary>
        public List<VIObject> GetObjectsFromRootBACKUPWithParentLink(int sessionID, int chainID)
        {
            int rootObjectID = GetSingletonObjectIDReporter(VIObjectType.Backup);

            return GetObjectsFromRootWithParentLink(sessionID, rootObjectID, chainID);
        }

        /// <summary>
        /// Cleanup variant that needs no arguments. It uses the session ID that
        /// GetMaxIDFromSessionByDate returns for the current UTC time, the Reporter root object and
        /// a fixed chain ID of 6, and it queries recursively. Its return values follow the same
        /// pattern as the overload below: null when the root ID is -1, an empty list when no root
        /// row comes back, and otherwise a one-element list.
        /// </summary>
        public List<VIObject> GetObjectsFromRootWithParentLink_for_ObjectCleanUp()
        {
            // The session is looked up before the root check, so this query runs even when the
            // method then returns null.
            int lastSessionID = GetMaxIDFromSessionByDate(DateTime.UtcNow);

            int rootObjectID = GetVIObjectIDReporter();
            int chainID = 6;

            if (rootObjectID != -1)
            {
                VIObject rootObj = null;
                Dictionary<int, List<VIObject>> dctObjects = new Dictionary<int, List<VIObject>>();
                using (var conn = new SqlConnectionExt(ConnectionString))
                {
                    using (var command = new DataAdapters.GetObjectsFromRootWithParentLink_for_ObjectCleanUp(conn.Connection))
                    {
                        command.CommandTimeout = GetCommandTimeoutSeconds();
                        command.ChainID = chainID;
                        command.RootID = rootObjectID;
                        command.SessionID = lastSessionID;
                        command.IsRecursive = true;
                        SqlDataReader reader = command.ExecuteReader();

                        rootObj = ReadObjects(rootObj, dctObjects, reader);

                        reader.Close();

                        if (rootObj != null)
                        {
                            BuildObjectTree(dctObjects, rootObj);
                            return new List<VIObject> { rootObj };
                        }
                        return new List<VIObject>();
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Loads the whole hierarchy below viObjectID for a session and chain with IsRecursive set.
        /// Callers must tell the results apart: null means the start ID was -1, an empty list means
        /// no row without a parent came back, and otherwise the list holds only the root with its
        /// descendants linked by BuildObjectTree.
        /// </summary>
        public List<VIObject> GetObjectsFromRootWithParentLink(int sessionID, int viObjectID, int chainID)
        {
            if (viObjectID != -1)
            {
                VIObject rootObj = null;
                Dictionary<int, List<VIObject>> dctObjects =
                    new Dictionary<int, List<VIObject>>();
                using (var conn = new SqlConnectionExt(ConnectionString))
                {
                    using (var command = new DataAdapters.GetObjectsFromRootWithParentLink(conn.Connection))
                    {
                        command.CommandTimeout = GetCommandTimeoutSeconds();
                        command.ChainID = chainID;
                        command.RootID = viObjectID;
                        command.SessionID = sessionID;
                        command.IsRecursive = true;
                        SqlDataReader reader = command.ExecuteReader();

                        rootObj = ReadObjects(rootObj, dctObjects, reader);

                        reader.Close();

                        if (rootObj != null)
                        {
                            BuildObjectTree(dctObjects, rootObj);
                            return new List<VIObject> { rootObj };
                        }
                        return new List<VIObject>();
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Reads rows of ID, key, type, name (column 5) and parent ID (column 6). A row with a null
        /// or negative parent becomes the root; if several such rows arrive, the last one wins.
        /// Every other row is appended to its parent's list in dctObjects. For example, the rows
        /// (1, parent null), (2, parent 1) and (3, parent 1) give root 1 and the map {1: [2, 3]}.
        /// The updated root is returned, because the parameter is passed by value.
        /// </summary>
        private static VIObject ReadObjects(VIObject rootObject, Dictionary<int, List<VIObject>> dctObjects, SqlDataReader reader)
        {
            if (reader.HasRows)
            {
                // Rows are advanced through QueryRepeater.Read rather than reader.Read.
                while (DataAdapters.QueryRepeater.Read(reader))
                {
                    VIObject vio = new VIObject
                    {
                        ID = reader.GetInt32(0),
                        ObjectKey = reader.GetString(1),
                        ObjectType = (VIObjectType)reader.GetByte(2),
                    };

                    vio.CreatedDate = vio.CreatedDate;

                    // ModifiedDate is set to the current UTC time at load, not read from the row;
                    // columns 3 and 4 are not read by this method.
                    vio.ModifiedDate = DateTime.UtcNow;
                    vio.Name = reader.IsDBNull(5) ? vio.ObjectKey : reader.GetString(5);

                    int parentID = (reader.IsDBNull(6) ? -1 : reader.GetInt32(6));
                    if (parentID < 0)
                    {
                        rootObject = vio;
                    }
                    else
                    {
                        // A row listed as its own parent is rejected with an exception, which ends
                        // the whole load. Children are grouped here, before the tree is linked.
                        if (vio.ID == parentID)
                            throw new InvalidOperationException("Failed in getting root objects tree, because root objects list is corrupt.");

                        if (!dctObjects.ContainsKey(parentID))
                            dctObjects.Add(parentID, new List<VIObject>());

                        dctObjects[parentID].Add(vio);
                    }
                }
            }
            return rootObject;
        }

        #endregion

        /// <summary>
        /// Fetches ID, key, type and name for the given object IDs, which are packed into one
        /// string by MakeRootIdsXml and passed to the adapter's constructor. The name column is
        /// read without a null check.
        /// </summary>
        public List<VIObject> GetObjectsWithNamesByObjIDs(List<int> objIDs)
        {
            List<VIObject> retList = new List<VIObject>();

            var rootIds = SqlConvertion.MakeRootIdsXml(objIDs);
            using (var conn = new SqlConnectionExt(ConnectionString))
            using (var command = new DataAdapters.GetObjectsWithNamesByObjIds(conn.Connection, rootIds))
            {
                // The timeout is set on the adapter's inner Command property rather than on the
                // adapter object itself.
                command.Command.CommandTimeout = GetCommandTimeoutSeconds();
                using (var reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        VIObject vio = new VIObject
                        {
                            ID = reader.GetInt32(0),
                            ObjectKey = reader.GetString(1),
                            ObjectType = (VIObjectType)reader.GetByte(2),
                            Name = reader.GetString(3),
                        };
                        retList.Add(vio);
                    }
                }
            }
            return retList;
        }
    }
}
