/*
 * Holds a connection string and reads a business-view tree from the database. GetBusinessViewTree
 * opens a new connection on each call and runs the bv_GetTree procedure under a static lock. It
 * turns each result row into a BusinessViewTreeItem. The connection string comes from the string
 * constructor or from Initialize; if the parameterless constructor is used and Initialize is never
 * called, it is still null when GetBusinessViewTree runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using Utilities;
using Microsoft.Data.SqlClient;
using DBReporter.DataObjects;
using DBReporter.DataAdapters;
using DBReporter.DataObjects.BusinessView;
using DBCommon;
using DBPrivate;

namespace DBReporter.DBClasses
{
  /// <summary>
  /// Provides methods for interacting with database
  /// </summary>
  public class DBProviderBusinessView
  {
    /// <summary>
    /// Set by the string constructor or by Initialize, and read by each GetBusinessViewTree call to
    /// open its own connection.
    /// </summary>
    private String _connectionString;

    /// <summary>
    /// Initializes a new instance of the DBProviderBusinessView class.
    /// </summary>
    public DBProviderBusinessView() { }

    /// <summary>
    /// Initializes a new instance of the DBProviderBusinessView class.
    /// </summary>
    /// <param name="connectionString">SQL connection string</param>
    public DBProviderBusinessView(String connectionString)
    {
      _connectionString = connectionString;
    }

    /// <summary>
    /// Initializes the DBProviderBusinessView class and specifies connection string
    /// </summary>
    /// <param name="connectionString">SQL connection string</param>
    public void Initialize(String connectionString)
    {
      _connectionString = connectionString;
    }
    
    /// <summary>
    /// The lock object is static, so it is shared by every instance and GetBusinessViewTree calls
    /// run one at a time across all of them.
    /// </summary>
    private static volatile object syncObject = new object();
        /// <summary>
        /// Returns BusinessView structure for given SID and SessionID.
        /// Using only bv_GetTree procedure
        /// </summary>
        /// <param name="SessionID">SessionID from BVtable</param>
        /// <param name="SID">SID from BVtable</param>
        /// <returns></returns>
        public List<BusinessViewTreeItem> GetBusinessViewTree(Int32 SessionID, String SID)
        {
            List<BusinessViewTreeItem> result = new List<BusinessViewTreeItem>();
            lock (syncObject)
            {
                using (SqlConnectionExt conn = new SqlConnectionExt(_connectionString))
                {
                    using (bv_GetTree stored = new bv_GetTree(conn.Connection))
                    {
                        // The command timeout for this procedure call comes from DBProvider, not
                        // from the connection's default.
                        stored.Command.CommandTimeout = DBProvider.GetCommandTimeoutSeconds();
                        stored.SessionId = SessionID;

                        // A null or empty SID leaves the SID parameter unset, so only SessionId is
                        // assigned explicitly.
                        if (!string.IsNullOrEmpty(SID))
                        {
                            stored.SID = SID;
                        }
                        SqlDataReader reader = stored.ExecuteReader();
                        if (reader.HasRows)
                        {
                            while (QueryRepeater.Read(reader))
                            {
                                // Columns are found by name, so the order of columns in the
                                // procedure's result set does not matter.
                                Int32 ID = reader.GetInt32(reader.GetOrdinal("ID"));
                                String FriendlyName = reader.GetString(reader.GetOrdinal("Name"));
                                // A NULL ParentID is kept as -1; for example, a row whose ParentID
                                // is NULL becomes an item with ParentID -1.
                                Int32 ParentID = -1;
                                if (reader.IsDBNull(reader.GetOrdinal("ParentID")) == false)
                                {
                                    ParentID = reader.GetInt32(reader.GetOrdinal("ParentID"));
                                }
                                String AttributeName = reader.GetString(reader.GetOrdinal("AttributeName"));
                                // A NULL ObjectType is likewise kept as -1.
                                Int32 ObjectType = -1;
                                if (reader.IsDBNull(reader.GetOrdinal("ObjectType")) == false)
                                {
                                    ObjectType = reader.GetInt32(reader.GetOrdinal("ObjectType"));
                                }
                                Boolean Type = reader.GetBoolean(reader.GetOrdinal("Type"));
                                // AttributeName is passed before FriendlyName, which holds the
                                // Name column.
                                result.Add(new BusinessViewTreeItem(ID, AttributeName, FriendlyName, ObjectType, Type, ParentID));
                            }
                        }
                        reader.Close();
                    }
                }
            }
            // The list is empty when the procedure returns no rows.
            return result;
        }
    }
}
