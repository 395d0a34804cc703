/*
 * Reads and writes inventory objects, their properties and connection records in SQL Server
 * through stored procedures and data-adapter command classes. Writes go through a connection the
 * caller passes in, while reads open their own connection per call. Most commands take a schema
 * name from GetSchemaName, so only the Reporter and BusinessView product types can be used. Root
 * object keys are first resolved to IDs for a session, then sent as an XML list of IDs or a
 * comma-separated string. Result rows are gathered into key-to-object or key-to-ID dictionaries in
 * which the first row for a key wins.
 */
using DBReporter.DataAdapters;
using DataSets;
using Utilities;
using System.Data;
using Microsoft.Data.SqlClient;
using DBCommon;
using System.Text;
using System.Linq;
using DBReporter.DBCommon.Utils;
using System.Xml;
using System.IO;
using Serilog;
using System.Security.Principal;
using Cyleno.StructuredLogging;

namespace DBPrivate
{
    public partial class DBProvider
    {
        /// <summary>
        /// Copies one current reader row into the container. Columns are looked up by name, so a
        /// column missing from the result set makes GetOrdinal throw IndexOutOfRangeException. ID,
        /// Server, Port, Login, CreatedDate and ModificationDate are read with no null check, and a
        /// NULL in any of them makes the typed getter throw SqlNullValueException. Every other
        /// column is read only when it is not NULL, so a NULL leaves the container's existing value
        /// in place. With SkipPassword set to true, neither password column is touched and no
        /// decryption runs.
        /// </summary>
        private static void FillContainerFieldsEvteTo(SqlDataReader reader, EvteToContainer viContainer, bool SkipPassword = false)
        {
            viContainer.ID = reader.GetInt32(reader.GetOrdinal("ID"));
            viContainer.HostCreds.Host = reader.GetString(reader.GetOrdinal("Server"));
            viContainer.HostCreds.Port = reader.GetInt32(reader.GetOrdinal("Port"));
            viContainer.HostCreds.User = reader.GetString(reader.GetOrdinal("Login"));

            // Both the lookup and the decryption sit inside the try block. A missing Password
            // column or a decryption failure is caught and ignored, and HostCreds.Password keeps
            // whatever value it had before.
            if (!SkipPassword)
            {
                try
                {
                    if (!reader.IsDBNull(reader.GetOrdinal("Password")))
                    {
                        viContainer.HostCreds.Password = DecryptDataFunc(reader.GetString(reader.GetOrdinal("Password")));
                    }
                }
                catch (Exception) { };
            }

            if (!reader.IsDBNull(reader.GetOrdinal("ProxyAddress")))
            {
                viContainer.ProxyCreds.Host = reader.GetString(reader.GetOrdinal("ProxyAddress"));
            }

            if (!reader.IsDBNull(reader.GetOrdinal("ProxyPort")))
            {
                viContainer.ProxyCreds.Port = reader.GetInt32(reader.GetOrdinal("ProxyPort"));
            }

            if (!reader.IsDBNull(reader.GetOrdinal("ProxyLogin")))
            {
                viContainer.ProxyCreds.User = reader.GetString(reader.GetOrdinal("ProxyLogin"));
            }
            // This uses the same pattern as the host password. Any exception from the
            // ProxyPassword lookup or from DecryptDataFunc is swallowed, so the proxy password is
            // either set from a decrypted value or left unchanged.
            if (!SkipPassword)
            {
                try
                {
                    if (!reader.IsDBNull(reader.GetOrdinal("ProxyPassword")))
                    {
                        viContainer.ProxyCreds.Password = DecryptDataFunc(reader.GetString(reader.GetOrdinal("ProxyPassword")));
                    }
                }
                catch (Exception) { };
            }

            if (!reader.IsDBNull(reader.GetOrdinal("ProxyType")))
            {
                // The column is read as a single byte and cast directly to the enum. A byte with
                // no matching ProxyType member still becomes an enum value without any error.
                viContainer.ProxyType = (Utilities.ProxyType)reader.GetByte(reader.GetOrdinal("ProxyType"));
            }

            if (!reader.IsDBNull(reader.GetOrdinal("RootObjectName")))
            {
                viContainer.RootObjectName = reader.GetString(reader.GetOrdinal("RootObjectName"));
            }
            if (!reader.IsDBNull(reader.GetOrdinal("RootObjectKey")))
            {
                viContainer.RootObjectKey = reader.GetString(reader.GetOrdinal("RootObjectKey"));
            }
            if (!reader.IsDBNull(reader.GetOrdinal("RootObjectMoRef")))
            {
                viContainer.RootObjectMoRef = reader.GetString(reader.GetOrdinal("RootObjectMoRef"));
            }

            if (!reader.IsDBNull(reader.GetOrdinal("IsDeleted")))
            {
                viContainer.IsDeleted = reader.GetBoolean(reader.GetOrdinal("IsDeleted"));
            }

            viContainer.CreatedDate = reader.GetDateTime(reader.GetOrdinal("CreatedDate"));
            viContainer.ModificationDate = reader.GetDateTime(reader.GetOrdinal("ModificationDate"));

            if (!reader.IsDBNull(reader.GetOrdinal("ApiVersion")))
            {
                viContainer.ApiVersion = reader.GetString(reader.GetOrdinal("ApiVersion"));
            }

            if (!reader.IsDBNull(reader.GetOrdinal("IsVirtualCenter")))
            {
                viContainer.IsVirtualCenter = reader.GetBoolean(reader.GetOrdinal("IsVirtualCenter"));
            }

            if (!reader.IsDBNull(reader.GetOrdinal("UseCustomCredentials")))
            {
                viContainer.UseCustomCredentials = reader.GetBoolean(reader.GetOrdinal("UseCustomCredentials"));
            }

            // The ordinal is fetched once and reused for both the null test and the read. The
            // effect is the same as the name-based pattern used above.
            int instanceUuidColumnOrdinal = reader.GetOrdinal("InstanceUuid");

            if (!reader.IsDBNull(instanceUuidColumnOrdinal))
                viContainer.InstanceUuid = reader.GetString(instanceUuidColumnOrdinal);
        }

        /// <summary>
        /// Maps a product type to the schema-name constant that stored procedures receive as
        /// SchemaName. Any type other than Reporter or BusinessView throws a plain Exception. As a
        /// result, every method below that calls this fails before reaching the database when given
        /// such a type.
        /// </summary>
        internal static string GetSchemaName(ProductType productType)
        {
            switch (productType)
            {
                case ProductType.Reporter:
                    return REPORTER_PRODUCT_TYPE;
                case ProductType.BusinessView:
                    return BUSINESSVIEW_PRODUCT_TYPE;
                default:
                    throw new Exception("Wrong product type.");
            }
        }

        #region Add objects
        /// <summary>
        /// Runs the add-if-absent command on the caller's connection and returns the value of
        /// ExecuteNonQuery. The ID the command reports comes back through objectID. That out value
        /// starts at -1 and is replaced only after the command has executed, so -1 is what remains
        /// if the command is never reached. A null row throws before any database work.
        /// </summary>
        public int AddObjectIfNotExist(ObjectRow theObjRow, SqlConnection sqlConn, out int objectID)
        {
            objectID = -1;
            if (theObjRow == null)
            {
                throw new ArgumentNullException("Failed in adding object row to database because it reference is null.");
            }

            int successCode = 0;
            using (AddObjectRowIfNotExist sqlCmAddObjectIfNotExist = new AddObjectRowIfNotExist(sqlConn))
            {
                sqlCmAddObjectIfNotExist.CommandTimeout = GetCommandTimeoutSeconds();
                sqlCmAddObjectIfNotExist.ObjectKey = theObjRow.ObjectKey;
                // The object type enum is narrowed to a byte for the TypeID parameter, so the
                // enum's underlying values must fit in 0–255.
                sqlCmAddObjectIfNotExist.TypeID = (byte)theObjRow.ObjectType;
                sqlCmAddObjectIfNotExist.CreationID = theObjRow.CreationID;
                sqlCmAddObjectIfNotExist.DeletionID = theObjRow.DeletionID;
                successCode = sqlCmAddObjectIfNotExist.ExecuteNonQuery();
                objectID = sqlCmAddObjectIfNotExist.ID;
            }
            return successCode;
        }

        /// <summary>
        /// Inserts an object row under the schema chosen by productType and returns the ID the
        /// command reports after execution. An unknown product type throws from GetSchemaName while
        /// the command is being set up, which happens before anything is executed.
        /// </summary>
        public int AddObject_(ObjectRow theObjRow, SqlConnection sqlConn, ProductType productType)
        {
            if (theObjRow == null)
            {
                throw new ArgumentNullException("Failed in adding object row to database because it reference is null.");
            }

            int addedObjId = 0;
            try
            {
                using (AddObjectRow dbClass = new AddObjectRow(sqlConn))
                {
                    dbClass.CommandTimeout = GetCommandTimeoutSeconds();
                    dbClass.ObjectKey = theObjRow.ObjectKey;
                    dbClass.TypeID = (byte)theObjRow.ObjectType;
                    dbClass.CreationID = theObjRow.CreationID;
                    dbClass.DeletionID = theObjRow.DeletionID;
                    dbClass.SchemaName = GetSchemaName(productType);

                    dbClass.ExecuteNonQuery();
                    addedObjId = dbClass.ID;
                }
            }
            catch (SqlException ex)
            {
                throw ex;
            }
            catch (System.Data.SqlTypes.SqlNullValueException ex)
            {
                throw ex;
            }

            return addedObjId;
        }

        /// <summary>
        /// Inserts a single property row through a stored procedure on the caller's connection and
        /// returns the rows-affected count. Unlike the object methods, a null row here throws
        /// InvalidOperationException rather than ArgumentNullException.
        /// </summary>
        public int AddProperty_(ObjectPropertyRow thePropRow, SqlConnection sqlConn, ProductType productType)
        {
            if (thePropRow == null)
            {
                throw new InvalidOperationException("Failed in adding property to database because it reference is null.");
            }
            int rowsAffected = 0;
            // Set Order Parameters to stored procedure
            SqlParameter sqlParamId = new SqlParameter("ID", SqlDbType.BigInt) { Direction = ParameterDirection.Output };
            SqlParameter sqlParamObjectID = new SqlParameter("ObjectID", SqlDbType.Int) { Value = thePropRow.ObjectID };
            // Null reference values and empty nullables are sent as DBNull.Value, because ADO.NET
            // treats a C# null parameter value as "not supplied" rather than as SQL NULL.
            SqlParameter sqlParamPropKey = new SqlParameter("PropKey", SqlDbType.NVarChar) { Value = thePropRow.PropKey == null ? System.DBNull.Value : (object)thePropRow.PropKey };
            SqlParameter sqlParamCreationId = new SqlParameter("CreationID", SqlDbType.Int) { Value = thePropRow.CreationID };
            SqlParameter sqlParammModificationId = new SqlParameter("ModificationID", SqlDbType.Int) { Value = thePropRow.ModificationID };
            SqlParameter sqlParamIsDeleted = new SqlParameter("IsDeleted", SqlDbType.Bit) { Value = thePropRow.IsDeleted };
            SqlParameter sqlParamCallout = new SqlParameter("Callout", SqlDbType.Bit) { Value = thePropRow.Callout };
            SqlParameter sqlParamPropertyID = new SqlParameter("PropertyID", SqlDbType.Int) { Value = thePropRow.PropertyID };
            // ParentID is sent as NULL whenever HasParent() returns false, whatever value the
            // ParentID property holds.
            SqlParameter sqlParamParentID = new SqlParameter("ParentID", SqlDbType.Int) { Value = thePropRow.HasParent() ? thePropRow.ParentID : DBNull.Value };
            SqlParameter sqlParamValue = new SqlParameter("Value", SqlDbType.NVarChar) { Value = thePropRow.Value == null ? System.DBNull.Value : (object)thePropRow.Value };
            SqlParameter sqlParamIntValue = new SqlParameter("IntValue", SqlDbType.BigInt) { Value = thePropRow.IntValue.HasValue ? thePropRow.IntValue : DBNull.Value };
            SqlParameter sqlParamDateTimeValue = new SqlParameter("DateTimeValue", SqlDbType.DateTime) { Value = thePropRow.DateTimeValue.HasValue ? thePropRow.DateTimeValue : DBNull.Value };
            SqlParameter sqlParamSchemaName = new SqlParameter("SchemaName", SqlDbType.NVarChar) { Value = GetSchemaName(productType) };

            // The procedure name is fixed in the reporter schema. The product's schema reaches the
            // procedure only as the SchemaName parameter.
            using (SqlCommand comAddProperty = new SqlCommand("reporter.AddObjectPropertyRow", sqlConn))
            {
                comAddProperty.CommandTimeout = GetCommandTimeoutSeconds();
                comAddProperty.CommandType = CommandType.StoredProcedure;
                comAddProperty.Parameters.AddRange(new SqlParameter[] { sqlParamId, sqlParamObjectID, sqlParamPropKey, sqlParamCreationId, sqlParammModificationId, sqlParamIsDeleted, sqlParamCallout, sqlParamPropertyID, sqlParamValue, sqlParamParentID, sqlParamIntValue, sqlParamDateTimeValue, sqlParamSchemaName });
                rowsAffected = comAddProperty.ExecuteNonQuery();
            }
            return rowsAffected;
        }
        #endregion

        /// <summary>
        /// Returns every property definition row, opening its own connection to do so. Columns are
        /// read by position: 0 is the ID, 1 is NameBase, 2 is ReportName and 3 is ReportNameSuffix.
        /// A NULL suffix becomes String.Empty, while a NULL in columns 1 or 2 throws.
        /// </summary>
        public List<PropertyRow> GetPropertyRows()
        {
            List<PropertyRow> prpRows = new List<PropertyRow>();
            using (SqlConnectionExt conn = new SqlConnectionExt(ConnectionString))
            {
                using (DBReporter.DataAdapters.GetPropertyRows dbGetPropertyRows = new DBReporter.DataAdapters.GetPropertyRows(conn.Connection))
                {
                    dbGetPropertyRows.CommandTimeout = GetCommandTimeoutSeconds();
                    using (SqlDataReader reader = dbGetPropertyRows.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            PropertyRow prpRow = new PropertyRow()
                            {
                                ID = reader.GetInt32(0),
                                NameBase = reader.GetString(1),
                                ReportName = reader.GetString(2),
                                ReportNameSuffix = reader.IsDBNull(3) ? String.Empty : reader.GetString(3)
                            };
                            prpRows.Add(prpRow);
                        }
                    }
                }
            }
            return prpRows;
        }

        /// <summary>
        /// Attaches children recursively, depth first. allObjects maps a parent ID to that parent's
        /// direct children. Each child's own subtree is built before the child is appended, and
        /// children keep their list order. An object whose ID has no entry in the map is treated as
        /// a leaf.
        /// </summary>
        private void BuildObjectTree(Dictionary<int, List<VIObject>> allObjects, VIObject theObj)
        {
            List<VIObject> childs = null;
            if (allObjects.TryGetValue(theObj.ID, out childs))
            {
                for (int i = 0; i < childs.Count; i++)
                {
                    BuildObjectTree(allObjects, childs[i]);
                    theObj.Children.Add(childs[i]);
                }
            }
        }
        /// <summary>
        /// Resolves the root key to an ID within the session. A negative ID is treated as "not
        /// found", and an empty dictionary is returned without querying the counts.
        /// </summary>
        public Dictionary<VIObjectType, int> GetObjectTypeCountFromRoot(string rootObjectKey, int sessionId)
        {
            int rootObjectId = GetObjectIdByKeyForSession(rootObjectKey, sessionId);
            if (rootObjectId < 0)
            {
                return new Dictionary<VIObjectType, int>();
            }
            return GetObjectTypeCountFromRoot(rootObjectId, sessionId);
        }
        /// <summary>
        /// Returns a count per object type under the root for the session, with ChainID fixed at 0.
        /// Column 0 is read as a byte type code and column 1 as an int count. If a type appears in
        /// more than one row, only the first count is kept.
        /// </summary>
        private Dictionary<VIObjectType, int> GetObjectTypeCountFromRoot(int rootObjectId, int sessionId)
        {
            Dictionary<VIObjectType, int> typeCount = new Dictionary<VIObjectType, int>();
            using (SqlConnectionExt conn = new SqlConnectionExt(ConnectionString))
            {
                using (DBReporter.DataAdapters.GetObjectTypeCountFromRoot dbGetObjectTypeCount = new DBReporter.DataAdapters.GetObjectTypeCountFromRoot(conn.Connection))
                {
                    dbGetObjectTypeCount.CommandTimeout = GetCommandTimeoutSeconds();
                    dbGetObjectTypeCount.ChainID = 0;
                    dbGetObjectTypeCount.RootID = rootObjectId;
                    dbGetObjectTypeCount.SessionID = sessionId;
                    using (SqlDataReader reader = dbGetObjectTypeCount.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            VIObjectType objType = (VIObjectType)reader.GetByte(0);
                            int objCount = reader.GetInt32(1);
                            if (!typeCount.ContainsKey(objType))
                            {
                                typeCount.Add(objType, objCount);
                            }
                        }
                    }
                }
            }
            return typeCount;
        }

        /// <summary>
        /// Get Object from List of Object IDs
        /// </summary>
        /// <param name="objectIDs">List of Object IDs</param>
        /// <param name="sessionId">Null if don't check session</param>
        public StringKeyLowCaseDictionary<DBObject> GetObjectsByKeysIDs(IEnumerable<int> objectIDs, int? sessionId, ProductType productType)
        {
            // Sends the IDs to the database in chunks, deduplicating the results by object key. A
            // flush happens when the running index is a nonzero multiple of OBJECT_SPLIT_COUNT,
            // after that index's ID has been added. For example, with a split count of 3 and ten
            // IDs, flushes happen at indices 3 and 6, giving chunks of four and three IDs. The
            // last three IDs are then handled by the remainder block.
            List<int> ObjectIDChunks = new List<int>();
            StringKeyLowCaseDictionary<DBObject> retDic = new StringKeyLowCaseDictionary<DBObject>();
            int objectIDsCount = 0;
            foreach (int objectId in objectIDs)
            {
                ObjectIDChunks.Add(objectId);
                // The count is tested before it is incremented, so the first flush happens only
                // once the chunk holds OBJECT_SPLIT_COUNT + 1 IDs.
                if ((objectIDsCount % OBJECT_SPLIT_COUNT == 0) && (objectIDsCount > 0)) // Append to dictionary only 1 times & at least 1 item
                {
                    foreach (DBObject dbObj in GetObjectsByKeysSub(ObjectIDChunks, sessionId, productType))
                    {
                        try
                        {
                            // The ContainsKey check means the first object returned for a key is
                            // kept and later ones are skipped. Any exception raised while adding
                            // is logged and the loop moves on to the next object.
                            if (!retDic.ContainsKey(dbObj.ObjRow.ObjectKey))
                                retDic.Add(dbObj.ObjRow.ObjectKey, dbObj);
                        }
                        catch (Exception ex)
                        {
                            _logger.Error("[DBWrite] Error in append item with key: " + dbObj.ObjRow.ObjectKey, ex);
                        }
                    }
                    ObjectIDChunks.Clear();
                }
                objectIDsCount++;
            }
            // For remian Object
            if (ObjectIDChunks.Count > 0)
            {
                foreach (DBObject dbObj in GetObjectsByKeysSub(ObjectIDChunks, sessionId, productType))
                {
                    try
                    {
                        if (!retDic.ContainsKey(dbObj.ObjRow.ObjectKey))
                            retDic.Add(dbObj.ObjRow.ObjectKey, dbObj);
                    }
                    catch (Exception ex)
                    {
                        _logger.Error("[DBWrite]", ex);
                    }
                }
            }
            return retDic;
        }

        /// <summary>
        /// Loads one chunk of objects together with their properties by passing the IDs as a
        /// comma-joined string. For example, the IDs 4, 7 and 12 are built as "4,7,12," and the
        /// trailing comma is then trimmed. An empty list produces an empty string.
        /// </summary>
        private List<DBObject> GetObjectsByKeysSub(List<int> objectIds, int? sessionID, ProductType productType)
        {
            List<DBObject> result = new List<DBObject>();

            SqlParameter sqlSchemaName = new SqlParameter("SchemaName", SqlDbType.NVarChar) { Value = GetSchemaName(productType) };

            StringBuilder sbuilder = new StringBuilder();
            foreach (int objectId in objectIds)
            {
                sbuilder.Append(objectId);
                sbuilder.Append(",");
            }
            SqlParameter sqlParamObjectIDs = new SqlParameter("ObjectIDs", SqlDbType.NVarChar) { Value = sbuilder.ToString().TrimEnd(',') };

            // The SessionID parameter is added only when a session is given. When it is null, no
            // session parameter reaches the procedures.
            if (sessionID.HasValue)
            {
                SqlParameter sqlParamSessionID = new SqlParameter("SessionID", SqlDbType.Int) { Value = sessionID };
                result = GetObjects("GetObjectsByObjIds", "GetObjectPropertiesByObjIds", false/*for get not for change management*/, sqlParamObjectIDs, sqlParamSessionID, sqlSchemaName);
            }
            else
            {
                result = GetObjects("GetObjectsByObjIds", "GetObjectPropertiesByObjIds", false/*for get not for change management*/, sqlParamObjectIDs, sqlSchemaName);
            }
            _logger.Info("[DBWrite] GetObjectsByKeysSub processed for {0} objects", objectIds.Count);

            return result;
        }


        /// <summary>
        /// Resolves the root keys for the session, with a null array treated as an empty list. It
        /// then sends the resulting IDs as an XML parameter and loads objects and properties from
        /// those roots. chainId and withBusinessView are passed through unchanged as procedure
        /// parameters.
        /// </summary>
        public List<DBObject> GetObjectsFromRootXml(int chainId, string[] rootObjectKeys, int sessionId, bool withBusinessView)
        {
            List<int> rootIDs = GetObjectIDsByKeysForSession(rootObjectKeys?.ToList() ?? new List<string>(), sessionId);
            string rootIDsXml = SqlConvertion.MakeRootIdsXml(rootIDs);

            SqlParameter sqlParamRootIDs = new SqlParameter("RootIDXml", SqlDbType.Xml);
            SqlParameter sqlParamChainID = new SqlParameter("ChainID", SqlDbType.Int) { Value = chainId };
            SqlParameter sqlParamSessionID = new SqlParameter("SessionID", SqlDbType.Int) { Value = sessionId };
            SqlParameter sqlParamWithBusinessView = new SqlParameter("WithBusinessView", SqlDbType.Bit) { Value = withBusinessView };

            List<DBObject> retObjList;

            // The XML is ASCII-encoded into a stream and wrapped in SqlXml. The GetObjects call is
            // made inside the using block, so the stream is still open when the command runs.
            using (MemoryStream stream = new MemoryStream(Encoding.ASCII.GetBytes(rootIDsXml)))
            {
                sqlParamRootIDs.Value = new System.Data.SqlTypes.SqlXml(stream);

                retObjList = GetObjects("GetObjectsFromRootXml", "GetObjectPropertiesFromRootXml", false,
                                                                            sqlParamChainID, sqlParamRootIDs, sqlParamSessionID, sqlParamWithBusinessView);
            }
            return retObjList;
        }

        /// <summary>
        /// This is a single-key convenience wrapper. It wraps the key in a one-element array and
        /// delegates to the XML variant.
        /// </summary>
        public StringKeyLowCaseDictionary<int> GetObjectKeysIDsFromRoot(int chainId, string rootObjectKey, int sessionId, bool withBusinessView, ProductType productType)
        {
            return GetObjectKeysIDsFromRootXml(chainId, new string[] { rootObjectKey }, sessionId, withBusinessView, productType);
        }

        /// <summary>
        /// Returns a map from object key to object ID for every object under the given roots. The
        /// roots are resolved to IDs with the product-specific lookup, and a null or empty key
        /// array resolves no roots.
        /// </summary>
        public StringKeyLowCaseDictionary<int> GetObjectKeysIDsFromRootXml(int chainID, string[] rootObjectKeys, int sessionID, bool withBusinessView, ProductType productType)
        {
            List<string> rootObjectKeysList = new List<string>();
            if (rootObjectKeys != null && rootObjectKeys.Length > 0)
            {
                rootObjectKeysList.AddRange(rootObjectKeys);
            }
            List<int> rootIDs = GetObjectIDsByKeysForSession(rootObjectKeysList, sessionID, productType);

            SqlParameter sqlParamRootIDs = new SqlParameter("RootIDXml", SqlDbType.Xml);
            // The ID list is built by hand. For example, the IDs 5 and 9 give
            // "<root><id>5</id><id>9</id></root>", and no resolved IDs leave the bare
            // "<root></root>".
            string rootIDsXml = "<root></root>";
            if (rootIDs.Count > 0)
            {
                rootIDsXml = "<root><id>" + String.Join("</id><id>", rootIDs.ConvertAll<string>(delegate (int objId) { return objId.ToString(); }).ToArray()) + "</id></root>";
            }

            SqlParameter sqlParamChainID = new SqlParameter("ChainID", SqlDbType.Int) { Value = chainID };
            SqlParameter sqlParamSessionID = new SqlParameter("SessionID", SqlDbType.Int) { Value = sessionID };
            SqlParameter sqlParamWithBusinessView = new SqlParameter("WithBusinessView", SqlDbType.Bit) { Value = withBusinessView };
            SqlParameter sqlParamSchemaName = new SqlParameter("SchemaName", SqlDbType.NVarChar, 128) { Value = GetSchemaName(productType) };

            StringKeyLowCaseDictionary<int> retObjList = new StringKeyLowCaseDictionary<int>();

            using (MemoryStream stream = new MemoryStream(Encoding.ASCII.GetBytes(rootIDsXml)))
            {
                sqlParamRootIDs.Value = new System.Data.SqlTypes.SqlXml(stream);
                // Only the XML string and the schema name returned by GetSchemaName reach the
                // query, and they are passed directly to the private GetObjectsKeysIDs overload.
                retObjList = GetObjectsKeysIDs(chainID, rootIDsXml, sessionID, withBusinessView, GetSchemaName(productType));
            }

            return retObjList;
        }

        /// <summary>
        /// Opens its own connection explicitly and runs the visibility lookup for the key. It
        /// returns true only when the reported CountOfItems is greater than zero, so a key with no
        /// matching rows counts as not hidden.
        /// </summary>
        public Boolean GetIsObjectHidden(string ObjectKey)
        {
            Boolean ret = false;
            using (SqlConnection dbConn = new SqlConnection(ConnectionString))
            {
                dbConn.Open();
                using (GetRootObjectVisibilityByKey dbGetRoot = new GetRootObjectVisibilityByKey(dbConn))
                {
                    dbGetRoot.Command.CommandTimeout = GetCommandTimeoutSeconds();
                    dbGetRoot.ObjectKey = ObjectKey;
                    dbGetRoot.ExecuteNonQuery();
                    ret = dbGetRoot.CountOfItems > 0;
                }
            }
            return ret;
        }

        /// <summary>
        /// Runs the root-XML adapter and turns its rows into a key-to-ID map inside the reader
        /// callback. Column 0 is the ID and column 1 is the key, and when a key repeats, the first
        /// ID is kept.
        /// </summary>
        private StringKeyLowCaseDictionary<int> GetObjectsKeysIDs(int chainID, string rootIDXml, int sessionID, bool withBusinessView, string schemaName)
        {
            StringKeyLowCaseDictionary<int> retObjList = null;

            using (SqlConnectionExt conn = new SqlConnectionExt(ConnectionString))
            {
                DBReporter.DataAdapters.GetObjectsFromRootXml dbGetObjects = new DBReporter.DataAdapters.GetObjectsFromRootXml(conn.Connection, chainID, rootIDXml, sessionID, withBusinessView, schemaName);

                retObjList = dbGetObjects.ExecuteReader(dataReader =>
                {
                    StringKeyLowCaseDictionary<int> retIds = new StringKeyLowCaseDictionary<int>();
                    while (dataReader.Read())
                    {
                        int objId = dataReader.GetInt32(0);
                        String key = dataReader.GetString(1);

                        if (!retIds.ContainsKey(key))
                        {
                            retIds.Add(key, objId);
                        }
                    }
                    return retIds;
                });
            }
            return retObjList;
        }

        /// <summary>
        /// Runs any procedure in the reporter schema with the supplied parameters and maps column 1
        /// (the key) to column 0 (the ID), keeping the first ID seen for each key. The parameters
        /// are added to this command's collection, and ADO.NET refuses to add a SqlParameter that
        /// already belongs to another command's collection.
        /// </summary>
        private StringKeyLowCaseDictionary<int> GetObjectsKeysIDs(string objProcName, bool isChangeManagement, params SqlParameter[] sqlParams)
        {
            StringKeyLowCaseDictionary<int> retObjList = new StringKeyLowCaseDictionary<int>();

            using (SqlConnection conn = new SqlConnection(ConnectionString))
            {
                conn.Open();
                using (SqlCommand cPropertyData = new SqlCommand("reporter." + objProcName, conn))
                {
                    cPropertyData.CommandTimeout = GetCommandTimeoutSeconds();
                    cPropertyData.CommandType = CommandType.StoredProcedure;
                    foreach (SqlParameter sqlParam in sqlParams)
                    {
                        cPropertyData.Parameters.Add(sqlParam);
                    }
                    // ForChangeManagement is added only when it is true. When it is false, the
                    // parameter is left out entirely rather than sent as 0.
                    if (isChangeManagement)
                    {
                        SqlParameter sqlPforChangeManagement = new SqlParameter("ForChangeManagement", SqlDbType.Bit) { Value = isChangeManagement };
                        cPropertyData.Parameters.Add(sqlPforChangeManagement);
                    }

                    using (SqlDataReader dataReader = cPropertyData.ExecuteReader())
                    {
                        // When there are no rows, the map is returned empty. The explicit Close
                        // runs before the using block disposes the reader.
                        if (dataReader.HasRows)
                        {
                            while (dataReader.Read())
                            {
                                int objId = dataReader.GetInt32(0);
                                String key = dataReader.GetString(1);

                                if (!retObjList.ContainsKey(key))
                                {
                                    retObjList.Add(key, objId);
                                }
                            }
                        }
                        // Close reader
                        dataReader.Close();
                    }
                }
            }
            return retObjList;
        }
    }
}
