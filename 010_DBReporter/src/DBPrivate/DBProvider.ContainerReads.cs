/*
 * Reads stored container records (host and credential settings, optional proxy and root-object
 * data, deletion flag and timestamps) from SQL Server through data-adapter command classes, and
 * maps each row to a DBCommon container object. The public methods each open and dispose their own
 * SqlConnectionExt built from ConnectionString, set the command timeout from
 * GetCommandTimeoutSeconds, set the adapter's filters (deleted rows, task ID, schema), and return
 * a single container or a list. The private static FillContainers helpers instead run on a
 * connection the caller passes in, and attach each container to the matching task in a dictionary.
 * The FillContainerFields helpers hold the column-to-property mapping that both paths share.
 * Stored passwords go through DecryptDataFunc unless SkipPassword is set, and an exception thrown
 * while decrypting is swallowed, so the password is left unset.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlTypes;
using DBReporter.DataAdapters;
using Microsoft.Data.SqlClient;
using Cyleno.Reporter.Shared;
using Newtonsoft.Json;
using Utilities;

namespace DBPrivate
{
   public partial class DBProvider
   {
      /// <summary>
      /// Returns the EvteTo container with the given instance UUID, or null if there is none.
      /// withDeleted also includes soft-deleted containers.
      /// </summary>
      public DBCommon.EvteToContainer GetEvteToContainerByInstanceUuid(bool withDeleted, string instanceUuid)
      {
         // Stays null unless the reader yields at least one row, which is how the "none" case
         // comes about.
         DBCommon.EvteToContainer result = null;
         // The using block disposes the connection even when the query or the mapping throws.
         using (SqlConnectionExt connectionExt = new(ConnectionString))
         {
            using (GetContainerByInstanceUuid da = new(connectionExt.Connection))
            {
               // Every query in this class takes its limit from GetCommandTimeoutSeconds, so one
               // configured value governs them all.
               da.Command.CommandTimeout = GetCommandTimeoutSeconds();
               da.DeletedContainer = withDeleted;
               da.InstanceUuid = instanceUuid;
               // Only the first row is mapped and the loop breaks at once, so if several rows
               // carry the same instance UUID, the later ones are ignored.
               SqlDataReader reader = da.ExecuteReader();
               while (reader.Read())
               {
                  result = new();
                  FillContainerFieldsEvteTo(reader, result);
                  break;
               }

               reader.Close();
            }
         }

         return result;
      }

      /// <summary>
      /// Collects the first column of every row from the GetExcludedNodes adapter as strings, in
      /// the order the query returns them. The list is empty rather than null when there are no
      /// rows. A NULL in that column makes GetString throw SqlNullValueException.
      /// </summary>
      public List<string> GetExcludedNodes()
      {
         List<string> results = new();
         using (SqlConnectionExt connectionExt = new(ConnectionString))
         {
            using (GetExcludedNodes da = new(connectionExt.Connection))
            {
               da.CommandTimeout = GetCommandTimeoutSeconds();

               using (SqlDataReader reader = da.ExecuteReader())
               {
                  while (reader.Read())
                  {
                     results.Add(reader.GetString(0));
                  }
               }
            }
         }

         return results;
      }

      /// <summary>
      /// Returns all EvteTo containers, and an empty list rather than null when there are none.
      /// </summary>
      public List<DBCommon.EvteToContainer> GetEvteToContainers(bool withDeleted)
      {
         List<DBCommon.EvteToContainer> result = new();

         using (SqlConnectionExt connectionExt = new(ConnectionString))
         {
            using (GetTaskContainers da = new(connectionExt.Connection))
            {
               da.Command.CommandTimeout = GetCommandTimeoutSeconds();
               da.DeletedContainer = withDeleted;
               // No TaskID is set on the adapter here, unlike in GetContainersForTaskEvteTo, and
               // each row becomes one container in reader order.
               var srd = da.ExecuteReader();
               while (srd.Read())
               {
                  DBCommon.EvteToContainer viContainer = new();
                  FillContainerFieldsEvteTo(srd, viContainer);
                  result.Add(viContainer);
               }
               srd.Close();

            }
         }

         return result;
      }

      /// <summary>
      /// Returns the EvteTo container with the given ID, or null if there is none.
      /// </summary>
      public DBCommon.EvteToContainer GetContainerEvteTo(bool withDeleted, int id)
      {
         DBCommon.EvteToContainer result = null;

         using (SqlConnectionExt connectionExt = new(ConnectionString))
         {
            using (GetTaskContainers da = new(connectionExt.Connection))
            {
               da.Command.CommandTimeout = GetCommandTimeoutSeconds();
               da.DeletedContainer = withDeleted;
               // The match on id happens on the client: rows are read in order and the ID column
               // is compared until one matches. For example, with rows of IDs 3, 7 and 9 and id =
               // 7, row 3 is skipped, row 7 is mapped, and the loop stops before row 9.
               var srd = da.ExecuteReader();
               while (srd.Read())
               {
                  if (srd.GetInt32(srd.GetOrdinal("ID")) == id)
                  {
                     result = new();
                     FillContainerFieldsEvteTo(srd, result);
                     break;
                  }
               }
               srd.Close();

            }
         }

         return result;
      }

      /// <summary>
      /// Builds EvteTo containers field by field instead of calling FillContainerFieldsEvteTo, and
      /// returns every container across all tasks.
      /// </summary>
      public List<DBCommon.EvteToContainer> GetContainersForTaskEvteToForAllTasks(bool deleted)
      {
         // Unlike the other list methods in this class, this stays null when the query returns no
         // rows, so callers must check for null rather than for an empty list.
         List<DBCommon.EvteToContainer> _containers = null;
         SqlDataReader dr = null;
         try
         {
            using (SqlConnectionExt secNext = new(ConnectionString))
            {
               using (DBReporter.DataAdapters.GetContainers getAllContainers =
                      new(secNext.Connection))
               {
                  getAllContainers.CommandTimeout = GetCommandTimeoutSeconds();
                  getAllContainers.deleted = deleted;
                  dr = getAllContainers.ExecuteReader();
                  // When HasRows is false the list is never created, and the method returns null.
                  if (dr != null && dr.HasRows)
                  {
                     _containers = new List<DBCommon.EvteToContainer>();
                     DBCommon.EvteToContainer container = null;
                     while (dr.Read())
                     {
                        container = new DBCommon.EvteToContainer();
                        // ID, Server, Port and Login are read with no NULL check, so a NULL in any
                        // of them throws SqlNullValueException, which the catch below passes on to
                        // the caller.
                        container.ID = dr.GetInt32(dr.GetOrdinal("ID"));
                        container.HostCreds.Host = dr.GetString(dr.GetOrdinal("Server"));
                        container.HostCreds.Port = dr.GetInt32(dr.GetOrdinal("Port"));
                        container.HostCreds.User = dr.GetString(dr.GetOrdinal("Login"));

                        // The Password column is read with no NULL check inside this try. Both a
                        // NULL value and a decryption failure are swallowed, and
                        // HostCreds.Password keeps whatever value it had after construction.
                        try
                        {
                           container.HostCreds.Password =
                              DecryptDataFunc.Invoke(dr.GetString(dr.GetOrdinal("Password")));
                        }
                        catch (Exception)
                        {
                        }

                        // Each proxy column is optional and is copied only when it is not NULL, so
                        // the proxy credentials keep their defaults for a container without a
                        // proxy.
                        if (!dr.IsDBNull(dr.GetOrdinal("ProxyAddress")))
                        {
                           container.ProxyCreds.Host = dr.GetString(dr.GetOrdinal("ProxyAddress"));
                        }

                        if (!dr.IsDBNull(dr.GetOrdinal("ProxyPort")))
                        {
                           container.ProxyCreds.Port = dr.GetInt32(dr.GetOrdinal("ProxyPort"));
                        }

                        if (!dr.IsDBNull(dr.GetOrdinal("ProxyLogin")))
                        {
                           container.ProxyCreds.User = dr.GetString(dr.GetOrdinal("ProxyLogin"));
                        }

                        // The NULL check sits inside the try, so both a missing ProxyPassword and
                        // a failing decryption leave ProxyCreds.Password unchanged.
                        try
                        {
                           if (!dr.IsDBNull(dr.GetOrdinal("ProxyPassword")))
                           {
                              container.ProxyCreds.Password =
                                 DecryptDataFunc.Invoke(dr.GetString(dr.GetOrdinal("ProxyPassword")));
                           }
                        }
                        catch (Exception)
                        {
                        }


                        // ProxyType is stored as a byte and cast straight to the enum. A NULL here
                        // throws, and a byte value with no named member still yields an enum
                        // value.
                        container.ProxyType = (ProxyType) dr.GetByte(dr.GetOrdinal("ProxyType"));
                        if (!dr.IsDBNull(dr.GetOrdinal("RootObjectName")))
                        {
                           container.RootObjectName = dr.GetString(dr.GetOrdinal("RootObjectName"));
                        }

                        if (!dr.IsDBNull(dr.GetOrdinal("RootObjectKey")))
                        {
                           container.RootObjectKey = dr.GetString(dr.GetOrdinal("RootObjectKey"));
                        }

                        // IsDeleted is read here without a NULL check, whereas the HyperV, vCloud
                        // and Backup field fillers guard it.
                        container.IsDeleted = dr.GetBoolean(dr.GetOrdinal("IsDeleted"));
                        // CreatedDate and ModificationDate are optional in this method, while the
                        // other field fillers read them unconditionally and throw on NULL.
                        if (!dr.IsDBNull(dr.GetOrdinal("CreatedDate")))
                        {
                           container.CreatedDate = dr.GetDateTime(dr.GetOrdinal("CreatedDate"));
                        }

                        if (!dr.IsDBNull(dr.GetOrdinal("ModificationDate")))
                        {
                           container.ModificationDate = dr.GetDateTime(dr.GetOrdinal("ModificationDate"));
                        }

                        if (!dr.IsDBNull(dr.GetOrdinal("RootObjectMoRef")))
                        {
                           container.RootObjectMoRef = dr.GetString(dr.GetOrdinal("RootObjectMoRef"));
                        }

                        if (!dr.IsDBNull(dr.GetOrdinal("ApiVersion")))
                        {
                           container.ApiVersion = dr.GetString(dr.GetOrdinal("ApiVersion"));
                        }

                        if (!dr.IsDBNull(dr.GetOrdinal("IsVirtualCenter")))
                        {
                           container.IsVirtualCenter = dr.GetBoolean(dr.GetOrdinal("IsVirtualCenter"));
                        }

                        if (!dr.IsDBNull(dr.GetOrdinal("UseCustomCredentials")))
                        {
                           container.UseCustomCredentials = dr.GetBoolean(dr.GetOrdinal("UseCustomCredentials"));
                        }

                        _containers.Add(container);
                     }

                  }

                  dr?.Close();
               }
            }
         }
         catch (SqlException sql)
         {
            throw sql;
         }
         catch (SqlNullValueException)
         {
            throw;
         }

         // The result is null when there were no rows; otherwise it holds one container per row,
         // in reader order.
         return _containers;

      }

      /// <summary>
      /// Reads vCloud containers into a list that is empty, never null, when there are no rows. The
      /// adapter's TaskID is assigned only when taskID has a value; otherwise it keeps the
      /// adapter's own default.
      /// </summary>
      public List<DBCommon.vCloudContainer> GetContainersForTaskVCloud(bool withDeleted, int? taskID)
      {
         List<DBCommon.vCloudContainer> result = new();

         using (SqlConnectionExt connectionExt = new(ConnectionString))
         {
            using (GetTaskContainersVCloud da = new(connectionExt.Connection))
            {
               da.Command.CommandTimeout = GetCommandTimeoutSeconds();
               da.IncludeDeleted = withDeleted;
               if (taskID.HasValue)
                  da.TaskID = taskID.Value;

               using (SqlDataReader reader = da.ExecuteReader())
               {
                  while (reader.Read())
                  {
                     DBCommon.vCloudContainer viContainer = new();
                     // SkipPassword is left at false, so the stored password is decrypted for each
                     // container returned.
                     FillContainerFieldsVCloud(reader, viContainer);

                     result.Add(viContainer);
                  }
                  reader.Close();
               }
            }
         }
         return result;
      }

      /// <summary>
      /// Hyper-V counterpart of GetContainersForTaskVCloud. It also sets SchemaName to
      /// REPORTER_PRODUCT_TYPE, the same schema the shorter FillContainersHyperV overload uses.
      /// </summary>
      public List<DBCommon.HyperVContainer> GetContainersForTaskHyperV(bool withDeleted, int? taskID)
      {
         List<DBCommon.HyperVContainer> result = new();

         using (SqlConnectionExt connectionExt = new(ConnectionString))
         {
            using (GetTaskContainersHyperV da = new(connectionExt.Connection))
            {
               da.Command.CommandTimeout = GetCommandTimeoutSeconds();
               da.IncludeDeleted = withDeleted;
               if (taskID.HasValue)
                  da.TaskID = taskID.Value;
               da.SchemaName = REPORTER_PRODUCT_TYPE;

               using (SqlDataReader reader = da.ExecuteReader())
               {
                  while (reader.Read())
                  {
                     DBCommon.HyperVContainer viContainer = new();

                     FillContainerFieldsHyperV(reader, viContainer);

                     result.Add(viContainer);
                  }
                  reader.Close();
               }
            }
         }
         return result;
      }

      /// <summary>
      /// Returns EvteTo containers, optionally limited to one task; the list is empty when nothing
      /// matches.
      /// </summary>
      public List<DBCommon.EvteToContainer> GetContainersForTaskEvteTo(bool withDeleted, int? taskID)
      {
         List<DBCommon.EvteToContainer> result = new();

         using (SqlConnectionExt connectionExt = new(ConnectionString))
         {
            using (GetTaskContainers da = new(connectionExt.Connection))
            {
               da.Command.CommandTimeout = GetCommandTimeoutSeconds();
               da.DeletedContainer = withDeleted;
               // When taskID is null, the adapter's TaskID is never touched. Only a supplied value
               // is handed to the adapter.
               if (taskID.HasValue)
                  da.TaskID = taskID.Value;

               using (SqlDataReader reader = da.ExecuteReader())
               {
                  while (reader.Read())
                  {
                     DBCommon.EvteToContainer viContainer = new();
                     FillContainerFieldsEvteTo(reader, viContainer);

                     result.Add(viContainer);
                  }
                  reader.Close();
               }
            }
         }
         return result;
      }

      #region internal methods

      /// <summary>
      /// Forwards to the overload below with REPORTER_PRODUCT_TYPE as the schema, so callers that
      /// give no schema get the same one as GetContainersForTaskHyperV.
      /// </summary>
      private static void FillContainersHyperV(bool deletedContainer, Dictionary<int, DBCommon.Task> tasks, SqlConnection sqlConn, int CommandTimeout, bool SkipPassword = false)
      {
         FillContainersHyperV(deletedContainer, REPORTER_PRODUCT_TYPE, tasks, sqlConn, CommandTimeout, SkipPassword);
      }

      /// <summary>
      /// Runs on the caller's connection and disposes only the adapter, so the connection's
      /// lifetime stays with the caller.
      /// </summary>
      private static void FillContainersHyperV(bool deletedContainer, string schemaName, Dictionary<int, DBCommon.Task> tasks, SqlConnection sqlConn, int CommandTimeout, bool SkipPassword = false)
      {
         using (GetTaskContainersHyperV da = new(sqlConn))
         {
            da.Command.CommandTimeout = CommandTimeout;
            da.IncludeDeleted = deletedContainer;
            da.SchemaName = schemaName;

            SqlDataReader reader = da.ExecuteReader();
            while (reader.Read())
            {
               // The owning task's ID comes from the column named by ShortTableNames.Task.
               int taskID = reader.GetInt32(reader.GetOrdinal(ShortTableNames.Task));
               DBCommon.HyperVContainer viContainer = new();
               // The row is mapped before the task lookup. Rows whose task is not in the
               // dictionary are still read, and their passwords decrypted unless SkipPassword is
               // set, and are then discarded.
               FillContainerFieldsHyperV(reader, viContainer, SkipPassword);

               // For example, with task keys {1, 4} and rows for tasks 1, 2 and 4, only the rows
               // for 1 and 4 are attached. The cast to EnumeratingTask throws InvalidCastException
               // if a matched task has another type.
               if (tasks.ContainsKey(taskID))
               {
                  ((DBCommon.EnumeratingTask)tasks[taskID]).AddVIContainer(viContainer);
               }
            }
            reader.Close();
         }
      }

      /// <summary>
      /// Same attach-to-task flow as the Hyper-V version, but no schema name is set, and the reader
      /// sits in a using block.
      /// </summary>
      private static void FillContainersVCloud(bool deletedContainer, Dictionary<int, DBCommon.Task> tasks, SqlConnection sqlConnection, int commandTimeout, bool SkipPassword = false)
      {
         using (var scrBackupDR = new GetTaskContainersVCloud(sqlConnection))
         {
            scrBackupDR.CommandTimeout = commandTimeout;
            scrBackupDR.IncludeDeleted = deletedContainer;

            using (SqlDataReader reader = scrBackupDR.ExecuteReader())
            {
               while (reader.Read())
               {
                  int taskID = reader.GetInt32(reader.GetOrdinal(ShortTableNames.Task));
                  DBCommon.vCloudContainer viContainer = new();
                  FillContainerFieldsVCloud(reader, viContainer, SkipPassword);

                  if (tasks.ContainsKey(taskID))
                  {
                     ((DBCommon.EnumeratingTask)tasks[taskID]).AddVIContainer(viContainer);
                  }
               }
               reader.Close();
            }
         }
      }

      /// <summary>
      /// Backup containers are attached to their tasks in the same way as the Hyper-V and EvteTo
      /// variants.
      /// </summary>
      private static void FillContainersBackup(bool deletedContainer, Dictionary<int, DBCommon.Task> tasks, SqlConnection sqlConnection, int commandTimeout, bool SkipPassword = false)
      {
         using (var scrBackupDR = new GetTaskContainersBackup(sqlConnection))
         {
            scrBackupDR.Command.CommandTimeout = commandTimeout;
            scrBackupDR.IncludeDeleted = deletedContainer;

            SqlDataReader reader = scrBackupDR.ExecuteReader();
            while (reader.Read())
            {
               int taskID = reader.GetInt32(reader.GetOrdinal(ShortTableNames.Task));
               DBCommon.BackupContainer viContainer = new();
               FillContainerFieldsBackup(reader, viContainer, SkipPassword);

               if (tasks.ContainsKey(taskID))
               {
                  ((DBCommon.EnumeratingTask)tasks[taskID]).AddVIContainer(viContainer);
               }
            }
            reader.Close();
         }
      }

      /// <summary>
      /// Reads all EvteTo containers and attaches each one to its task in the tasks dictionary. The
      /// caller owns the connection.
      /// </summary>
      private static void FillContainersEvteTo(bool deletedContainer, Dictionary<int, DBCommon.Task> tasks, SqlConnection sqlConn, int CommandTimeout, bool SkipPassword = false)
      {
         using (GetTaskContainers da = new(sqlConn))
         {
            da.Command.CommandTimeout = CommandTimeout;
            da.DeletedContainer = deletedContainer;

            SqlDataReader reader = da.ExecuteReader();
            while (reader.Read())
            {
               int taskID = reader.GetInt32(reader.GetOrdinal(ShortTableNames.Task));
               DBCommon.EvteToContainer viContainer = new();
               // SkipPassword is passed through, so callers that do not need credentials can avoid
               // a decryption call for every row.
               FillContainerFieldsEvteTo(reader, viContainer, SkipPassword);

               if (tasks.ContainsKey(taskID))
               {
                  ((DBCommon.EnumeratingTask)tasks[taskID]).AddVIContainer(viContainer);
               }
            }
            reader.Close();
         }
      }

      /// <summary>
      /// Copies the current row into a Hyper-V container, so the reader must already be positioned
      /// on a row by Read returning true. ID, Server, Port, Login, CreatedDate and ModificationDate
      /// are read without NULL checks and throw on NULL. Every other column is copied only when
      /// present, and otherwise the property keeps its default.
      /// </summary>
      private static void FillContainerFieldsHyperV(SqlDataReader reader, DBCommon.HyperVContainer viContainer, bool SkipPassword = false)
      {
         viContainer.ID = reader.GetInt32(reader.GetOrdinal("ID"));
         viContainer.Host = reader.GetString(reader.GetOrdinal("Server"));
         viContainer.Port = reader.GetInt32(reader.GetOrdinal("Port"));

         if (!reader.IsDBNull(reader.GetOrdinal("UseCustomCredentials")))
         {
            viContainer.UseCustomCredentials = reader.GetBoolean(reader.GetOrdinal("UseCustomCredentials"));
         }

         viContainer.User = reader.GetString(reader.GetOrdinal("Login"));

         // Decryption runs only when the column is not NULL and SkipPassword is false. Any
         // exception from DecryptDataFunc is swallowed, so Password stays unset instead of the
         // whole read failing.
         if (!reader.IsDBNull(reader.GetOrdinal("Password")))
         {
            if (!SkipPassword)
            {
               try
               {
                  viContainer.Password = DecryptDataFunc.Invoke(reader.GetString(reader.GetOrdinal("Password")));
               }
               catch (Exception) { }
            }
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
         // RootType is stored as an int and cast to HyperVRootType without a range check.
         if (!reader.IsDBNull(reader.GetOrdinal("RootType")))
         {
            viContainer.RootType = (HyperVRootType)reader.GetInt32(reader.GetOrdinal("RootType"));
         }
      }

      /// <summary>
      /// The vCloud mapping reads no Port, root-object or ApiVersion columns. Its required columns
      /// are ID, Server, Login, CreatedDate and ModificationDate.
      /// </summary>
      private static void FillContainerFieldsVCloud(SqlDataReader reader, DBCommon.vCloudContainer viContainer, bool SkipPassword = false)
      {
         viContainer.ID = reader.GetInt32(reader.GetOrdinal("ID"));
         viContainer.Host = reader.GetString(reader.GetOrdinal("Server"));

         if (!reader.IsDBNull(reader.GetOrdinal("UseCustomCredentials")))
         {
            viContainer.UseCustomCredentials = reader.GetBoolean(reader.GetOrdinal("UseCustomCredentials"));
         }

         viContainer.User = reader.GetString(reader.GetOrdinal("Login"));

         // Same rule as the other fillers: the password is decrypted only when it is present and
         // not skipped, and a decryption exception leaves Password unset.
         if (!reader.IsDBNull(reader.GetOrdinal("Password")))
         {
            if (!SkipPassword)
            {
               try
               {
                  viContainer.Password = DecryptDataFunc.Invoke(reader.GetString(reader.GetOrdinal("Password")));
               }
               catch (Exception) { }
            }
         }
         if (!reader.IsDBNull(reader.GetOrdinal("IsDeleted")))
         {
            viContainer.IsDeleted = reader.GetBoolean(reader.GetOrdinal("IsDeleted"));
         }
         viContainer.CreatedDate = reader.GetDateTime(reader.GetOrdinal("CreatedDate"));
         viContainer.ModificationDate = reader.GetDateTime(reader.GetOrdinal("ModificationDate"));
      }

      /// <summary>
      /// Follows the Hyper-V mapping, except that there is no ApiVersion and RootType is cast to
      /// BackupRootType. ID, Server, Port, Login and the two dates are required and throw on NULL.
      /// </summary>
      private static void FillContainerFieldsBackup(SqlDataReader reader, DBCommon.BackupContainer viContainer, bool SkipPassword = false)
      {
         viContainer.ID = reader.GetInt32(reader.GetOrdinal("ID"));
         viContainer.Host = reader.GetString(reader.GetOrdinal("Server"));
         viContainer.Port = reader.GetInt32(reader.GetOrdinal("Port"));

         if (!reader.IsDBNull(reader.GetOrdinal("UseCustomCredentials")))
         {
            viContainer.UseCustomCredentials = reader.GetBoolean(reader.GetOrdinal("UseCustomCredentials"));
         }

         viContainer.User = reader.GetString(reader.GetOrdinal("Login"));

         // The password is decrypted only when it is present and SkipPassword is false, and a
         // failing decryption is swallowed, leaving Password unset.
         if (!reader.IsDBNull(reader.GetOrdinal("Password")))
         {
            if (!SkipPassword)
            {
               try
               {
                  viContainer.Password = DecryptDataFunc.Invoke(reader.GetString(reader.GetOrdinal("Password")));
               }
               catch (Exception) { }
            }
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
         if (!reader.IsDBNull(reader.GetOrdinal("RootType")))
         {
            viContainer.RootType = (BackupRootType)reader.GetInt32(reader.GetOrdinal("RootType"));
         }
      }

      #endregion
   }
}
