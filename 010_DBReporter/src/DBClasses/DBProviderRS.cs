/*
 * Reads and writes the reporting store in SQL Server: report definitions and their tags, monitor
 * links, widgets and widget data sources, parameter types and values, dashboards, folders,
 * reports, report history and a resource library of stored files. Each method builds a command
 * object, gives it the shared timeout in whole seconds, sets only the filters that were supplied,
 * and maps reader rows into row objects. Database nulls become fixed defaults such as -1, true or
 * an empty string. Many methods either open their own SqlConnectionExt and dispose it, or join a
 * connection and transaction supplied by the caller. Multi-step writes run in one transaction that
 * is committed at the end or rolled back and rethrown. The connection string and timeout sit in
 * static fields set by the constructor, and two UID-keyed maps track unused and added report
 * definitions.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Data;
using Microsoft.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Xml.Schema;
using System.Xml.Serialization;
using DBPrivate;
using PropertyRow = DBReporter.DataObjects.PropertyRow;
using DBReporter.DataAdapters;
using DBReporter.DataObjects;
using DBReporter.Extension_Module;
using DBReporter.Extension_Module.Models.Compares;
using DBReporter.Extension_Module.Models.DataSources;
using DBReporter.Extension_Module.Models.Parameters;
using DBReporter.Extension_Module.Widgets;
using DBReporter.Extension_Module.WidgetsPack;
using DBReporter.RS;
using Serilog;
using Utilities;
using MelneRio.Enums.ConfigItems;
using MelneRio.Enums.VMs;
using Cyleno.Reporter.Shared.Infos.DataSources;
using Cyleno.StructuredLogging;
using DBReporter.Extension_Module.Models;
using DBReporter.Extension_Module.Models.Properties;

namespace DBReporter.DBClasses
{
    /// <summary>
    /// Instances hold only the two definition maps. The connection string and timeout live in
    /// static fields, so every instance and every static helper uses the values from the most
    /// recent constructor call.
    /// </summary>
    public class DBProviderRS
    {
        static readonly ILogger Logger = LogProvider.GetLogger();

        /// <summary>
        /// Holds the UTF-8 preamble decoded as a one-character string (U+FEFF).
        /// Encoding.UTF8.GetString keeps that character when the bytes begin with a byte order
        /// mark, so GetEncodedFileContent compares against this string to strip it.
        /// </summary>
        static readonly string ByteOrderMarkUtf8 = Encoding.UTF8.GetString(Encoding.UTF8.GetPreamble());


        /// <summary>
        /// Definitions are keyed by UID with a case-insensitive comparer, so "abc" and "ABC" share
        /// one slot. AddUnusedReportDefinition keeps the first definition registered for a UID and
        /// ignores later ones, and RemoveUnusedReportDefinition drops an entry by UID.
        /// </summary>
        readonly Dictionary<string, SsrsReportDefinition> m_UnusedReportDefinitions = new Dictionary<string, SsrsReportDefinition>(StringComparer.OrdinalIgnoreCase);
        /// <summary>
        /// Uses the same case-insensitive UID keys and first-wins rule as the unused map and is
        /// filled by InsertAddedReportDefinition. ClearReportDefinitions empties both maps
        /// together.
        /// </summary>
        readonly Dictionary<string, SsrsReportDefinition> m_AddedReportDefinitions = new Dictionary<string, SsrsReportDefinition>(StringComparer.OrdinalIgnoreCase);


        const string CONST_InstallCacheProcedures = "cacheprocedures.sql";
        /// <summary>
        /// This field is static, so a value assigned by any constructor replaces the one used by
        /// all instances. That includes every method here that opens its own SqlConnectionExt and
        /// each RSCacheManager created for the cache calls.
        /// </summary>
        static string m_connectionString;

        /// <summary>
        /// GetCommandTimeoutSeconds converts this to whole seconds for every command. The cache
        /// methods hand it to RSCacheManager unchanged as a TimeSpan.
        /// </summary>
        static TimeSpan m_commandTimeout;

        /// <summary>
        /// GetWidgetDataset skips a procedure parameter whose metadata name matches this text
        /// exactly (ordinal comparison). That parameter gets no SqlParameter and no caller value.
        /// </summary>
        const string refreshMomentParameterName = "LastUpdate";
        /// <summary>
        /// Schema name sent to the parameter metadata lookup in GetWidgetDataset.
        /// ExecDashboardProcedure writes the same schema literally as a prefix when it runs the
        /// procedure.
        /// </summary>
        const string reportPackSchemaName = "reportpack";


        /// <summary>
        /// Session id that the obsolete parameterless cache methods pass to their session-based
        /// counterparts.
        /// </summary>
        public const int LAST_SESSION = -1;


        /// <summary>
        /// Writes both static settings and nothing else, so the two definition maps start empty.
        /// </summary>
        public DBProviderRS(string connectionString, TimeSpan commandTimeout)
        {
            m_connectionString = connectionString;
            m_commandTimeout = commandTimeout;
        }


        public List<rs_ReportTagListRow> GetReportTagList(int? reportDefinition)
        {
            return GetReportTagList(reportDefinition, null, null);
        }

        /// <summary>
        /// Joins the caller's connection and transaction when they are given. With a null
        /// connection it opens one through SqlConnectionExt and disposes it after reading. A null
        /// reportDefinition leaves the filter property unset, and a query with no rows yields an
        /// empty list.
        /// </summary>
        public List<rs_ReportTagListRow> GetReportTagList(int? reportDefinition, SqlConnection sqlConn, SqlTransaction transaction)
        {
            var result = new List<rs_ReportTagListRow>();

            SqlConnectionExt sqlConnExt = null;
            if (sqlConn == null)
            {
                sqlConnExt = new SqlConnectionExt(m_connectionString);
                sqlConn = sqlConnExt.Connection;
            }

            // The transaction-taking constructor is chosen only when a transaction exists, so a
            // query on a caller's transacted connection is enlisted in that transaction.
            var da = transaction != null
                ? new GetReportTag(sqlConn, transaction)
                : new GetReportTag(sqlConn);

            // Every command in this class gets the shared timeout in whole seconds. Without this
            // step it would keep whatever timeout it was created with.
            da.Command.CommandTimeout = GetCommandTimeoutSeconds();

            if (reportDefinition != null)
            {
                da.rs_ReportDefinition = reportDefinition.Value;
            }

            using (SqlDataReader rdr = da.ExecuteReader())
            {
                if (rdr.HasRows)
                {
                    while (rdr.Read())
                    {
                        // ID and Tag are read without null checks, so both columns must be
                        // non-null in the result.
                        var item = new rs_ReportTagListRow
                                   {
                                       Id = rdr.GetInt32(rdr.GetOrdinal("ID")),
                                       Tag = rdr.GetString(rdr.GetOrdinal("Tag"))
                                   };
                        result.Add(item);
                    }
                }
            }
            // Disposal runs only on the normal path. The command is released first, then the owned
            // connection if one was opened; a caller-supplied connection is left open because
            // sqlConnExt stays null in that case.
            da.Dispose();
            sqlConnExt?.Dispose();

            return result;
        }

        /// <summary>
        /// Runs inside the caller's transaction. tagID is set only when it is given;
        /// UpdateReportTags passes null for it before re-adding the definition's tags.
        /// </summary>
        public void DeleteReportTag(int reportDefinition, int? tagID, SqlConnection sqlConn, SqlTransaction trans)
        {
            using (var da = new DeleteReportTag(sqlConn, trans))
            {
                da.Command.CommandTimeout = GetCommandTimeoutSeconds();

                da.rs_ReportDefinition = reportDefinition;

                if (tagID != null)
                {
                    da.TagID = tagID.Value;
                }

                da.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Adds one tag row for the definition in the caller's transaction. It does not check for
        /// an existing tag; UpdateReportTags reads the current list before calling it.
        /// </summary>
        public void AddReportTag(int reportDefinition, string tag, SqlConnection sqlConn, SqlTransaction trans)
        {
            using (var da = new AddReportTag(sqlConn, trans))
            {
                da.Command.CommandTimeout = GetCommandTimeoutSeconds();

                da.rs_ReportDefinition = reportDefinition;
                da.Tag = tag;

                da.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Private query behind the public overload. Each non-null argument becomes a filter, and a
        /// null or empty uid is left out. With withDefinitionXml false the Definition column is not
        /// read, so each row's Definition keeps its default.
        /// </summary>
        List<rs_ReportDefinitionRow> GetReportDefinitionRows(int? reportDefinition, int? reportDefinitionOwner,
                                                             int? extensionModule, string uid, bool withDefinitionXml = true)
        {
            var result = new List<rs_ReportDefinitionRow>();
            using (var sqlConn = new SqlConnectionExt(m_connectionString))
            {
                using (var da = new rs_GetReportDefinition(sqlConn.Connection))
                {
                    da.Command.CommandTimeout = GetCommandTimeoutSeconds();


                    if (reportDefinition != null)
                    {
                        da.rs_ReportDefinition = reportDefinition.Value;
                    }

                    if (reportDefinitionOwner != null)
                    {
                        da.rs_ReportDefinitionOwner = reportDefinitionOwner.Value;
                    }

                    if (extensionModule != null)
                    {
                        da.ExtensionModule = extensionModule.Value;
                    }

                    if (!string.IsNullOrEmpty(uid))
                    {
                        da.UID = uid;
                    }

                    // Each row is mapped by Fillrs_ReportTypeRowFromReader. The reader is closed
                    // explicitly before the command and connection are disposed.
                    SqlDataReader rdr = da.ExecuteReader();
                    if (rdr.HasRows)
                    {
                        while (rdr.Read())
                        {
                            var resultItem = new rs_ReportDefinitionRow();

                            Fillrs_ReportTypeRowFromReader(rdr, resultItem, withDefinitionXml);

                            result.Add(resultItem);
                        }
                    }
                    rdr.Close();
                }
            }
            return result;
        }

        /// <summary>
        /// Visibility filtering happens in memory after the query. With includeHidden false, rows
        /// whose Visible is false are dropped; for example, three rows with Visible true, false and
        /// true give a list of two.
        /// </summary>
        public List<rs_ReportDefinitionRow> GetReportDefinitionRows(bool includeHidden,
                                                                    int? reportDefinition, int? reportDefinitionOwner,
                                                                    int? extensionModule, string reportDefinitionUid,
                                                                    bool withDefinitionXml = true)
        {
            List<rs_ReportDefinitionRow> repDefRows = GetReportDefinitionRows(
                                                                              reportDefinition,
                                                                              reportDefinitionOwner,
                                                                              extensionModule, reportDefinitionUid,
                                                                              withDefinitionXml);

            if (!includeHidden)
            {
                repDefRows = repDefRows.FindAll(item => item.Visible);
            }
            return repDefRows;
        }

#region Loaders And Updaters

        /// <summary>
        /// Maps one report definition row. Nullable columns get fixed defaults: a null UID or State
        /// becomes an empty string, a null SIDVisibility or FreeVersion becomes true, and a null
        /// owner or ObjectType leaves the row's existing value. All other columns are read without
        /// null checks and must be non-null.
        /// </summary>
        private void Fillrs_ReportTypeRowFromReader(SqlDataReader reader, rs_ReportDefinitionRow row,
                                                    bool withDefinitionXml)
        {
            row.ID = reader.GetInt32(reader.GetOrdinal("ID"));

            row.Name = reader.GetString(reader.GetOrdinal("Name"));

            row.DisplayName = reader.GetString(reader.GetOrdinal("DisplayName"));

            if (withDefinitionXml)
            {
                row.Definition = reader.GetString(reader.GetOrdinal("Definition"));
            }

            row.Visible = reader.GetBoolean(reader.GetOrdinal("Visible"));

            row.ReportType = reader.GetByte(reader.GetOrdinal("ReportType"));

            if (!reader.IsDBNull(reader.GetOrdinal("rs_ReportDefinitionOwner")))
            {
                row.rs_ReportDefinitionOwner = reader.GetInt32(reader.GetOrdinal("rs_ReportDefinitionOwner"));
            }

            if (!reader.IsDBNull(reader.GetOrdinal("UID")))
            {
                row.UID = reader.GetString(reader.GetOrdinal("UID"));
            }
            else
            {
                row.UID = string.Empty;
            }

            if (!reader.IsDBNull(reader.GetOrdinal("State")))
            {
                row.State = reader.GetString(reader.GetOrdinal("State"));
            }
            else
            {
                row.State = string.Empty;
            }

            // The column name comes from ShortTableNames.ExtensionModule rather than from a
            // literal. FillWidget reads the same column in the same way.
            row.ExtensionModule = reader.GetInt32(reader.GetOrdinal(ShortTableNames.ExtensionModule));
            row.CustomChart = reader.GetBoolean(reader.GetOrdinal("CustomChart"));


            row.EnableUICache = reader.GetBoolean(reader.GetOrdinal("EnableUICache"));

            row.Description = reader.GetString(reader.GetOrdinal("Description"));

            row.Infrastructure = reader.GetInt32(reader.GetOrdinal("Infrastructure"));

            if (!reader.IsDBNull(reader.GetOrdinal("SIDVisibility")))
            {
                row.SIDVisibility = reader.GetBoolean(reader.GetOrdinal("SIDVisibility"));
            }
            else
            {
                row.SIDVisibility = true;
            }
            if (!reader.IsDBNull(reader.GetOrdinal("FreeVersion")))
            {
                row.FreeVersion = reader.GetBoolean(reader.GetOrdinal("FreeVersion"));
            }
            else
            {
                row.FreeVersion = true;
            }

            if (!reader.IsDBNull(reader.GetOrdinal("ObjectType")))
            {
                row.ObjectType = reader.GetByte(reader.GetOrdinal("ObjectType"));
            }
        }

        /// <summary>
        /// A null widgetId leaves the id filter unset. Each returned row is mapped by FillWidget.
        /// </summary>
        public List<ExtensionItemWidgetRow> GetWidget(int? widgetId)
        {
            var result = new List<ExtensionItemWidgetRow>();
            using (var sqlConn = new SqlConnectionExt(m_connectionString))
            {
                using (var da = new GetWidget(sqlConn.Connection))
                {
                    da.Command.CommandTimeout = GetCommandTimeoutSeconds();


                    if (widgetId != null)
                    {
                        da.WidgetID = widgetId.Value;
                    }

                    SqlDataReader rdr = da.ExecuteReader();
                    if (rdr.HasRows)
                    {
                        while (rdr.Read())
                        {
                            var resultItem = new ExtensionItemWidgetRow();

                            FillWidget(rdr, resultItem);

                            result.Add(resultItem);
                        }
                    }
                    rdr.Close();
                }
            }
            return result;
        }

        /// <summary>
        /// The resource reference columns ExtensionItem, PreviewImage, CSS and SourceCode map a
        /// database null to -1, so callers test for a real id by comparing numbers rather than by a
        /// null check. A null Description becomes an empty string, and a null SIDVisibility leaves
        /// the row's existing value.
        /// </summary>
        private void FillWidget(SqlDataReader reader, ExtensionItemWidgetRow row)
        {
            row.ID = reader.GetInt32(reader.GetOrdinal("ID"));

            row.Name = reader.GetString(reader.GetOrdinal("Name"));

            if (!reader.IsDBNull(reader.GetOrdinal("Description")))
            {
                row.Description = reader.GetString(reader.GetOrdinal("Description"));
            }
            else
            {
                row.Description = string.Empty;
            }

            row.DisplayName = reader.GetString(reader.GetOrdinal("DisplayName"));

            row.IsCustom = reader.GetBoolean(reader.GetOrdinal("IsCustom"));

            if (!reader.IsDBNull(reader.GetOrdinal("ExtensionItem")))
            {
                row.ExtensionItem = reader.GetInt32(reader.GetOrdinal("ExtensionItem"));
            }
            else
            {
                row.ExtensionItem = -1;
            }


            if (!reader.IsDBNull(reader.GetOrdinal("PreviewImage")))
            {
                row.PreviewImage = reader.GetInt32(reader.GetOrdinal("PreviewImage"));
            }
            else
            {
                row.PreviewImage = -1;
            }


            if (!reader.IsDBNull(reader.GetOrdinal("CSS")))
            {
                row.CSS = reader.GetInt32(reader.GetOrdinal("CSS"));
            }
            else
            {
                row.CSS = -1;
            }


            if (!reader.IsDBNull(reader.GetOrdinal("SourceCode")))
            {
                row.SourceCode = reader.GetInt32(reader.GetOrdinal("SourceCode"));
            }
            else
            {
                row.SourceCode = -1;
            }


            row.ExtensionModule = reader.GetInt32(reader.GetOrdinal(ShortTableNames.ExtensionModule));
            row.ReportBased = reader.GetBoolean(reader.GetOrdinal("ReportBased"));

            if (!reader.IsDBNull(reader.GetOrdinal("SIDVisibility")))
            {
                row.SIDVisibility = reader.GetBoolean(reader.GetOrdinal("SIDVisibility"));
            }
        }

        #endregion

        #region General

        /// <summary>
        /// A null report yields an empty string instead of a signature.
        /// </summary>
        public string GetReportSignature(rs_ReportRow rpt)
        {
            return rpt == null ? string.Empty : GetReportSignature(rpt.DisplayName, rpt.ReportID);
        }

        /// <summary>
        /// The signature is the output of DBProvider.EncryptDataFunc for the report id and name
        /// joined by an underscore, id first. For example, ReportID "12" and name "Daily" give the
        /// input text "12_Daily".
        /// </summary>
        public string GetReportSignature(string name, string reportid)
        {
            return DBProvider.EncryptDataFunc(reportid + "_" + name);
        }

        /// <summary>
        /// A null or empty stored signature always passes. Otherwise the signature recomputed from
        /// DisplayName and ReportID must match it exactly. GetReportRows relies on this check to
        /// decide which rows it returns.
        /// </summary>
        public bool CheckReportSignature(rs_ReportRow rpt)
        {
            return string.IsNullOrEmpty(rpt.SampleSignature) || GetReportSignature(rpt) == rpt.SampleSignature;
        }

        /// <summary>
        /// Applies the same rule as the row-based overload, for callers that hold the three values
        /// separately.
        /// </summary>
        public bool CheckReportSignature(string name, string reportid, string sampleSignature)
        {
            return string.IsNullOrEmpty(sampleSignature) || GetReportSignature(name, reportid) == sampleSignature;
        }

        #endregion General

        #region ExtensionItemParameterTypes

        /// <summary>
        /// Installs parameter types in one transaction. For each entry, its source and CSS files
        /// are stored in the resource library first, and then the type row is written with the ids
        /// returned for them. Any exception rolls back every type and resource written so far and
        /// is rethrown.
        /// </summary>
        private void InstallParameterTypes(IDictionary<string, byte[]> files,
                                           SortedDictionary<string, ParameterTypeModel> parameterTypes,
                                           List<ResourceTypeRow> resourceTypes)
        {
            using (var sqlConn = new SqlConnectionExt(m_connectionString))
            {
                // The transaction begins on the owned connection before any write, and every
                // resource and type command in the loop is bound to it.
                SqlTransaction transaction = sqlConn.Connection.BeginTransaction();
                try
                {
                    // Entries are written in the SortedDictionary's key order.
                    foreach (var repParType in parameterTypes)
                    {
                        var sourceCodeId = -1;

                        // A file is stored only when it has both a name and non-empty content. The
                        // consumed name is then removed from files, so afterwards the caller's
                        // dictionary holds only the files that no type claimed.
                        if (!string.IsNullOrEmpty(repParType.Value.SourceFileName) && repParType.Value.SourceFileContent.Length != 0)
                        {
                            sourceCodeId = SetResourceLibraryItem(repParType.Value.SourceFileName, repParType.Value.SourceFileContent, sqlConn.Connection, transaction, resourceTypes);
                            files.Remove(repParType.Value.SourceFileName);
                        }

                        var cssId = -1;

                        if (!string.IsNullOrEmpty(repParType.Value.CssFileName) && repParType.Value.CssFileContent.Length != 0)
                        {
                            cssId = SetResourceLibraryItem(repParType.Value.CssFileName, repParType.Value.CssFileContent, sqlConn.Connection, transaction, resourceTypes);
                            files.Remove(repParType.Value.CssFileName);
                        }

                        using (var da = new SetExtensionParameterType(sqlConn.Connection, transaction))
                        {
                            da.Command.CommandTimeout = GetCommandTimeoutSeconds();

                            da.ParameterName = repParType.Key;

                            // -1 means no file was stored, so the property stays unset; any id of
                            // 0 or more is passed on.
                            if (sourceCodeId >= 0)
                            {
                                da.SourceCode = sourceCodeId;
                            }

                            if (cssId >= 0)
                            {
                                da.CSS = cssId;
                            }

                            da.HasExternalStore = repParType.Value.HasExternalStore;
                            da.HasSaveProcedure = repParType.Value.HasSaveProcedure;

                            // Behavior is sent only when it is not empty.
                            if (!string.IsNullOrEmpty(repParType.Value.Behavior))
                            {
                                da.Behavior = repParType.Value.Behavior;
                            }

                            da.ExecuteNonQuery();
                        }
                    }

                    // Commits only after every type and its files have been written.
                    transaction.Commit();
                }
                catch (Exception e)
                {
                    transaction.Rollback();
                    throw;
                }
            }
        }
        #endregion ExtensionItemParameterTypes

        #region ReportDefinition

        /// <summary>
        /// Re-synchronises tags inside the caller's transaction. First the delete runs for the old
        /// definition with no tag filter. Then each tag of the new installation is looked up in the
        /// tag list read back within the same transaction. A tag already present, such as a
        /// duplicate added earlier in this loop, is marked Changed instead of being added again.
        /// Example: tags a, a and b give one add for a, a Changed mark for the second a, and one
        /// add for b.
        /// </summary>
        private void UpdateReportTags(SqlConnectionExt sqlConn, SqlTransaction transaction, SsrsReportDefinitionInstallation repDef, SsrsReportDefinition repDefOld)
        {
            DeleteReportTag(repDefOld.ReportDefinition.Id, null, sqlConn.Connection, transaction);

            foreach (var row in repDef.ReportTags)
            {
                // The list is re-read on every iteration, so tags added by earlier iterations are
                // visible. This costs one query per tag.
                var drow = GetReportTagList(repDefOld.ReportDefinition.ID, sqlConn.Connection, transaction).Find(item => item.Tag == row.Tag);
                if (drow == null)
                {
                    AddReportTag(repDefOld.ReportDefinition.Id, row.Tag, sqlConn.Connection, transaction);
                }
                else
                {
                    drow.Modifier = DataSets.RowModifier.Changed;
                }
            }
        }

        /// <summary>
        /// Replaces all monitor links of the definition. The delete is keyed by the definition UID,
        /// then every link from the installation is inserted with its object type cast to int. Both
        /// steps use the caller's transaction, so a failure in the loop rolls back together with
        /// the delete.
        /// </summary>
        private void UpdateReportMonitorLinks(SqlConnectionExt sqlConn, SqlTransaction transaction, SsrsReportDefinitionInstallation repDef)
        {
            using (var da = new DeleteReportMonitorLinks(sqlConn.Connection, transaction))
            {
                da.Command.CommandTimeout = GetCommandTimeoutSeconds();

                da.ReportDefinitionUID = repDef.ReportDefinition.UID;

                da.ExecuteNonQuery();
            }


            foreach (var monLink in repDef.MonitorLinks)
            {
                using (var da2 = new AddReportMonitorLink(sqlConn.Connection, transaction))
                {
                    da2.Command.CommandTimeout = GetCommandTimeoutSeconds();

                    da2.ReportDefinitionUID = repDef.ReportDefinition.UID;
                    da2.ObjectType = (int)monLink.ObjectType;
                    da2.ReportParamsURL = monLink.ReportParamsURL;

                    da2.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Deletes one widget by the id held in its WidgetData, inside the caller's transaction.
        /// </summary>
        private void DeleteWidget(SqlConnectionExt sqlConn, SqlTransaction transaction, Widget existingWidget)
        {
            using (var da = new DeleteExtensionItemWidget(sqlConn.Connection, transaction))
            {
                da.Command.CommandTimeout = GetCommandTimeoutSeconds();

                da.Id = existingWidget.WidgetData.Id;

                da.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Loads the data sources of an extension item and then their parameters. Without a
        /// supplied connection, an owned connection serves the first query and is disposed before
        /// the parameter loop; connection is reset to null, so each GetWidgetDataSourceParameters
        /// call opens its own. With a caller connection and transaction, all queries run on them.
        /// </summary>
        private List<DbExtensionItemDataSource> GetWidgetDataSources(int extensionItemId, SqlConnection connection = null, SqlTransaction transaction = null)
        {
            SqlConnectionExt connectionExt = null;
            var dataSources = new List<DbExtensionItemDataSource>();

            if (connection == null)
            {
                connectionExt = new SqlConnectionExt(m_connectionString);
                connection = connectionExt.Connection;
            }

            using (var query = transaction != null
                ? new GetWidgetDataSource(connection, transaction)
                : new GetWidgetDataSource(connection))
            {
                query.Command.CommandTimeout = GetCommandTimeoutSeconds();
                query.ExtensionItemId = extensionItemId;

                using (var reader = query.ExecuteReader())
                {
                    if (reader.HasRows)
                    {
                        while (reader.Read())
                        {
                            // SourceType is read as a byte and cast directly to DataSourceType, so
                            // the stored values must match the enum's numbers.
                            dataSources.Add(new DbExtensionItemDataSource
                            {
                                Id = reader.GetInt32(reader.GetOrdinal("Id")),
                                SourceName = reader.GetString(reader.GetOrdinal("SourceName")),
                                SourceAlias = reader.GetString(reader.GetOrdinal("SourceAlias")),
                                Type = (DataSourceType)reader.GetByte(reader.GetOrdinal("SourceType")),
                                RequireParameters = reader.GetBoolean(reader.GetOrdinal("RequireParameters"))
                            });
                        }
                    }
                }
            }
            if (connectionExt != null)
            {
                connectionExt.Dispose();
                connection = null;
            }

            // Parameters are loaded only after the data source reader is closed. On the same
            // connection, a second command cannot run while a reader is open unless multiple
            // active result sets are enabled.
            foreach (var dataSource in dataSources)
            {
                dataSource.Parameters = GetWidgetDataSourceParameters(dataSource.Id, connection, transaction).ToArray();
            }

            return dataSources;
        }

        /// <summary>
        /// Reads the parameters of one data source, using the same own-or-caller connection rule as
        /// GetWidgetDataSources. Each row records the requested dataSourceId rather than a column
        /// value, and a null or empty default becomes string.Empty.
        /// </summary>
        private List<DbExtensionItemDataSourceParameter> GetWidgetDataSourceParameters(int dataSourceId, SqlConnection connection = null, SqlTransaction transaction = null)
        {
            SqlConnectionExt connectionExt = null;
            var dataSourceParameters = new List<DbExtensionItemDataSourceParameter>();

            if (connection == null)
            {
                connectionExt = new SqlConnectionExt(m_connectionString);
                connection = connectionExt.Connection;
            }

            using (var query = transaction != null
                ? new GetWidgetDataSourceParameters(connection, transaction)
                : new GetWidgetDataSourceParameters(connection))
            {
                query.Command.CommandTimeout = GetCommandTimeoutSeconds();
                query.DataSourceId = dataSourceId;

                using (var reader = query.ExecuteReader())
                {
                    if (reader.HasRows)
                    {
                        while (reader.Read())
                        {
                            var id = reader.GetInt32(reader.GetOrdinal("Id"));
                            var parameterName = reader.GetString(reader.GetOrdinal("ParameterName"));
                            var parameterType = reader.GetString(reader.GetOrdinal("ParameterType"));
                            var defaultValue = reader.GetString(reader.GetOrdinal("DefaultValue"));

                            dataSourceParameters.Add(new DbExtensionItemDataSourceParameter
                            {
                                Id = id,
                                DataSourceId = dataSourceId,
                                ParameterName = parameterName,
                                ParameterType = parameterType,
                                DefaultValue = string.IsNullOrEmpty(defaultValue) ? string.Empty : defaultValue
                            });
                        }
                    }

                    reader.Close();
                }
            }
            connectionExt?.Dispose();

            return dataSourceParameters;
        }

        /// <summary>
        /// Removes report parameter rows tied to a data source. UpdateWidgetDataSource calls it
        /// before deleting that source's own parameters and the data sources themselves.
        /// </summary>
        private void DeleteReportParameterRelatedWithDataSource(SqlConnection connection, SqlTransaction transaction,
                                                                int dataSourceId)
        {
            using (var deleteCommand = new DeleteReportParametersByDataSourceId(connection, transaction))
            {
                deleteCommand.Command.CommandTimeout = GetCommandTimeoutSeconds();
                deleteCommand.DataSourceId = dataSourceId;

                deleteCommand.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Synchronises the stored data sources with the module's list. If the counts match and
        /// every new source is found among the stored ones by WidgetDataSourceEqualityComparer,
        /// nothing is written. Otherwise, each stored source's related report parameters and source
        /// parameters are deleted, then all sources of the item, and finally every new source is
        /// inserted with its parameters. With no stored sources, only the inserts run.
        /// </summary>
        private void UpdateWidgetDataSource(SqlConnection connection, SqlTransaction transaction, int extensionItemId, IReadOnlyCollection<DataSourceModel> widgetDataSources)
        {
            var storedDataSources = GetWidgetDataSources(extensionItemId, connection, transaction);

            if (storedDataSources.Count != 0)
            {
                // Example: two stored sources and two new ones that all compare equal return
                // early. Two stored and three new always rebuild, because the counts differ.
                if (storedDataSources.Count == widgetDataSources.Count)
                {
                    var storedAndExtensionModuleDataSourceIsSame = true;

                    foreach (var extensionModuleDataSource in widgetDataSources)
                    {
                        if (!storedDataSources.Contains<IDataSource>(extensionModuleDataSource, new WidgetDataSourceEqualityComparer()))
                        {
                            storedAndExtensionModuleDataSourceIsSame = false;
                            break;
                        }
                    }

                    if (storedAndExtensionModuleDataSourceIsSame)
                    {
                        return;
                    }
                }

                // Deletes run from the dependent rows up to the data source rows, so references
                // into a data source are removed before the source itself.
                foreach (var storedDataSource in storedDataSources)
                {
                    DeleteReportParameterRelatedWithDataSource(connection, transaction, storedDataSource.Id);

                    using (var storedWidgetDataSourceParametersDeleteCommand = transaction != null
                        ? new DeleteWidgetDataSourceParameters(connection, transaction)
                        : new DeleteWidgetDataSourceParameters(connection))
                    {
                        storedWidgetDataSourceParametersDeleteCommand.Command.CommandTimeout = GetCommandTimeoutSeconds();
                        storedWidgetDataSourceParametersDeleteCommand.DataSourceId = storedDataSource.Id;

                        storedWidgetDataSourceParametersDeleteCommand.ExecuteScalar();
                    }
                }

                using (var storedWidgetDataSourceDeleteCommand = transaction != null
                    ? new DeleteWidgetDataSource(connection, transaction)
                    : new DeleteWidgetDataSource(connection))
                {
                    storedWidgetDataSourceDeleteCommand.Command.CommandTimeout = GetCommandTimeoutSeconds();
                    storedWidgetDataSourceDeleteCommand.ExtensionItemId = extensionItemId;

                    storedWidgetDataSourceDeleteCommand.ExecuteScalar();
                }
            }

            // Id is set to -1 before execution and read back afterwards. The value read back is
            // what links the parameters inserted next to this data source.
            foreach (var dataSource in widgetDataSources)
            {
                var dataSourceId = 0;
                using (var query = new SetWidgetDataSource(connection, transaction))
                {
                    query.Command.CommandTimeout = GetCommandTimeoutSeconds();
                    query.Id = -1;
                    query.ExtensionItemId = extensionItemId;
                    query.SourceName = dataSource.SourceName;
                    query.SourceAlias = dataSource.SourceAlias;
                    query.SourceType = (byte)dataSource.Type;
                    query.RequireParameters = dataSource.RequireParameters;
                    query.ExecuteNonQuery();
                    dataSourceId = query.Id;
                }
                UpdateWidgetDataSourceParameters(connection, transaction, dataSourceId, dataSource.Parameters);
            }
        }

        /// <summary>
        /// Inserts each parameter with Id -1 under the given data source. A null or empty default
        /// is stored as string.Empty, which matches how GetWidgetDataSourceParameters reads it
        /// back.
        /// </summary>
        private void UpdateWidgetDataSourceParameters(SqlConnection connection, SqlTransaction transaction, int dataSourceId, ICollection<IDataSourceParameter> widgetDataSourceParameters)
        {
            foreach (var dataSourceParameters in widgetDataSourceParameters)
            {
                using (var updateCommand = new SetWidgetDataSourceParameters(connection, transaction))
                {
                    updateCommand.Command.CommandTimeout = GetCommandTimeoutSeconds();
                    updateCommand.Id = -1;
                    updateCommand.DataSourceId = dataSourceId;
                    updateCommand.ParameterName = dataSourceParameters.ParameterName;
                    updateCommand.ParameterType = dataSourceParameters.ParameterType;
                    updateCommand.DefaultValue = string.IsNullOrEmpty(dataSourceParameters.DefaultValue)
                        ? string.Empty
                        : dataSourceParameters.DefaultValue;

                    updateCommand.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Deletes the extension module with this id in its own transaction and returns the row
        /// count reported by ExecuteNonQuery. Server settings are fetched first, outside the
        /// transaction. Any exception rolls back the transaction and is rethrown.
        /// </summary>
        public int DeleteSSRSReportPack(int reportPackId, string reportPackName)
        {
            int result = 0;
            DBProvider.Common.GetServerSettings(true);
            using (var sqlConn = new SqlConnectionExt(m_connectionString))
            {
                SqlTransaction transaction = sqlConn.Connection.BeginTransaction();
                try
                {
                    using (var da = new DeleteExtensionModule(sqlConn.Connection, transaction))
                    {
                        da.Command.CommandTimeout = GetCommandTimeoutSeconds();

                        da.Id = reportPackId;

                        result = da.ExecuteNonQuery();
                    }

                    transaction.Commit();
                }
                catch (Exception e)
                {
                    transaction.Rollback();
                    throw;
                }
            }

            return result;
        }

        /// <summary>
        /// Runs the same delete as DeleteSSRSReportPack, by extension module id, but without the
        /// server settings call.
        /// </summary>
        public int DeleteWidgetPack(int widgetPackId, string widgetPackName)
        {
            int result = 0;

            using (var sqlConn = new SqlConnectionExt(m_connectionString))
            {
                SqlTransaction transaction = sqlConn.Connection.BeginTransaction();
                try
                {
                    using (var da = new DeleteExtensionModule(sqlConn.Connection, transaction))
                    {
                        da.Command.CommandTimeout = GetCommandTimeoutSeconds();

                        da.Id = widgetPackId;

                        result = da.ExecuteNonQuery();
                    }

                    transaction.Commit();
                }
                catch (Exception e)
                {
                    transaction.Rollback();
                    throw;
                }
            }

            return result;
        }
        #endregion ReportDefinition

        #region rs_ReportParameterValue

        /// <summary>
        /// Writes one parameter value for a report in the caller's connection and transaction.
        /// additionalValue is passed on as it is, null included; ProcessReportParamValues decides
        /// what each of the two values holds.
        /// </summary>
        public void SetReportParameterValue(int reportId, int reportParameterId, string value, string additionalValue,
                                            SqlConnection conn, SqlTransaction transaction)
        {
            using (var da = new rs_SetReportParameterValue(conn, transaction))
            {
                da.Command.CommandTimeout = GetCommandTimeoutSeconds();

                da.ReportID = reportId;
                da.ReportParameterID = reportParameterId;
                da.Value = value;
                da.AdditionalValue = additionalValue;

                da.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Deletes the value identified by its report and extension item parameter, on its own
        /// connection and without a transaction.
        /// </summary>
        public void DeleteReportParameterValue(rs_ReportParameterValueRow value)
        {
            using (var sqlConn = new SqlConnectionExt(m_connectionString))
            {
                using (var da = new rs_DeleteReportParameterValue(sqlConn.Connection))
                {
                    da.Command.CommandTimeout = GetCommandTimeoutSeconds();

                    da.ReportID = value.rs_Report;
                    da.ReportParameterID = value.ExtensionItemParameter;

                    da.ExecuteNonQuery();
                }
            }
        }
        #endregion rs_ReportParameterValue

        #region rs_ReportParameterType

        public List<ExtensionParameterTypeRow> LoadParameterTypes()
        {
            return GetParameterTypes(null, null);
        }

        /// <summary>
        /// A null connection means an owned one that is disposed at the end. SourceCode and CSS map
        /// a null to -1 like the widget readers, and a null Behavior becomes an empty string. The
        /// ID column is read as a byte, unlike the int ids elsewhere.
        /// </summary>
        List<ExtensionParameterTypeRow> GetParameterTypes
            (SqlConnection sqlConn = null, SqlTransaction transaction = null)
        {
            var result = new List<ExtensionParameterTypeRow>();

            SqlConnectionExt sqlConnExt = null;
            if (sqlConn == null)
            {
                sqlConnExt = new SqlConnectionExt(m_connectionString);
                sqlConn = sqlConnExt.Connection;
            }

            var da = transaction != null
                ? new GetExtensionParameterType(sqlConn, transaction)
                : new GetExtensionParameterType(sqlConn);

            da.Command.CommandTimeout = GetCommandTimeoutSeconds();

            SqlDataReader rdr = da.ExecuteReader();
            if (rdr.HasRows)
            {
                while (rdr.Read())
                {
                    var item = new ExtensionParameterTypeRow();

                    item.ID = rdr.GetByte(rdr.GetOrdinal("ID"));

                    item.Name = rdr.GetString(rdr.GetOrdinal("Name"));

                    item.IsCustom = rdr.GetBoolean(rdr.GetOrdinal("IsCustom"));

                    if (!rdr.IsDBNull(rdr.GetOrdinal("SourceCode")))
                    {
                        item.SourceCode = rdr.GetInt32(rdr.GetOrdinal("SourceCode"));
                    }
                    else
                    {
                        item.SourceCode = -1;
                    }

                    if (!rdr.IsDBNull(rdr.GetOrdinal("CSS")))
                    {
                        item.CSS = rdr.GetInt32(rdr.GetOrdinal("CSS"));
                    }
                    else
                    {
                        item.CSS = -1;
                    }

                    item.HasExternalStore = rdr.GetBoolean(rdr.GetOrdinal("HasExternalStore"));

                    item.HasSaveProcedure = rdr.GetBoolean(rdr.GetOrdinal("HasSaveProcedure"));

                    item.Behavior = rdr.IsDBNull(rdr.GetOrdinal("Behavior"))
                                        ? String.Empty
                                        : rdr.GetString(rdr.GetOrdinal("Behavior"));

                    result.Add(item);
                }
            }

            rdr.Close();
            da.Dispose();
            sqlConnExt?.Dispose();

            return result;
        }
        #endregion rs_ReportParameterType

        #region Monitor

        /// <summary>
        /// Builds a string of the non-null int ids in the first column, separated by the literal
        /// text &lt;/id&gt;&lt;id&gt;. Example: ids 5 and 7 give 5&lt;/id&gt;&lt;id&gt;7, a single
        /// id gives just that number, and no rows give an empty string. allMatched is passed
        /// through to the query.
        /// </summary>
        public string GetReporterObjectIdByMonitorEntity(long entityID, bool allMatched = false)
        {
            string result = "";
            int count = 0;

            using (var sqlConn = new SqlConnectionExt(m_connectionString))
            {
                using (var da = new GetReporterObjectIdByMonitorEntity(sqlConn.Connection))
                {
                    da.Command.CommandTimeout = GetCommandTimeoutSeconds();

                    da.EntityID = entityID;
                    da.AllMatched = allMatched;
                    SqlDataReader rdr = da.ExecuteReader();
                    if (rdr.HasRows)
                    {
                        while (rdr.Read())
                        {
                            if (!rdr.IsDBNull(0))
                            {
                                // The separator is written before every id except the first, so
                                // the result never ends with a separator.
                                if (count > 0) result += "</id><id>";
                                result += rdr.GetInt32(0).ToString();
                                count++;
                            }
                        }
                    }
                    rdr.Close();
                }
            }
            return result;
        }

        #endregion


        /// <summary>
        /// Reads property rows for the given object types string. A row whose first column is null
        /// is skipped before any other column is read.
        /// </summary>
        public List<PropertyRow> rsrp_Backup_CustomInfrastructure_GetProps(string objecttypes)
        {
            var props = new List<PropertyRow>();

            using (var sqlConn = new SqlConnectionExt(m_connectionString))
            {
                using (var da = new rsrp_Backup_CustomInfrastucture_GetProps(sqlConn.Connection))
                {
                    da.Command.CommandTimeout = GetCommandTimeoutSeconds();

                    da.ObjectTypes = objecttypes;
                    SqlDataReader rdr = da.ExecuteReader();
                    if (rdr.HasRows)
                    {
                        while (rdr.Read())
                        {
                            if (!rdr.IsDBNull(0))
                            {
                                var item = new PropertyRow();

                                item.ID = rdr.GetInt32(rdr.GetOrdinal("ID"));

                                item.DisplayName = rdr.GetString(rdr.GetOrdinal("DisplayName"));
                                item.ValueType = rdr.GetString(rdr.GetOrdinal("ValueType"));
                                props.Add(item);
                            }
                        }
                    }
                    rdr.Close();
                }
            }

            return props;
        }

        #region Private

        /// <summary>
        /// Converts the shared TimeSpan to whole seconds. Convert.ToInt32 rounds a fraction to the
        /// nearest integer and sends halves to the even number: 90 seconds gives 90, 30.5 gives 30
        /// and 31.5 gives 32. A TimeSpan above int.MaxValue seconds makes the conversion throw.
        /// </summary>
        protected static int GetCommandTimeoutSeconds()
        {
            return Convert.ToInt32(m_commandTimeout.TotalSeconds);
        }

        /// <summary>
        /// Adds the definition under its UID only if that UID is absent, so the first definition
        /// registered for a UID wins.
        /// </summary>
        internal void AddUnusedReportDefinition(SsrsReportDefinition rDef)
        {
            if (!m_UnusedReportDefinitions.ContainsKey(rDef.ReportDefinition.UID))
            {
                m_UnusedReportDefinitions.Add(rDef.ReportDefinition.UID, rDef);
            }
        }

        /// <summary>
        /// Removing a UID that is not present does nothing.
        /// </summary>
        internal void RemoveUnusedReportDefinition(string uid)
        {
            if (m_UnusedReportDefinitions.ContainsKey(uid))
            {
                m_UnusedReportDefinitions.Remove(uid);
            }
        }

        /// <summary>
        /// Uses the same first-wins rule as AddUnusedReportDefinition, for the added map.
        /// </summary>
        internal void InsertAddedReportDefinition(SsrsReportDefinition rDef)
        {
            if (!m_AddedReportDefinitions.ContainsKey(rDef.ReportDefinition.UID))
            {
                m_AddedReportDefinitions.Add(rDef.ReportDefinition.UID, rDef);
            }
        }

        internal void ClearReportDefinitions()
        {
            m_UnusedReportDefinitions.Clear();
            m_AddedReportDefinitions.Clear();
        }

        /// <summary>
        /// Moves reports from an unused definition to a new one, then deletes the unused
        /// definition. ProcessMovedDefinition commits its own transaction first, so the delete runs
        /// afterwards without a transaction. If the delete fails, the moved reports and remapped
        /// values stay committed.
        /// </summary>
        private void ProcessMovedReportDefinition(SqlConnectionExt sqlConn, SsrsReportDefinition unusedRepDef, SsrsReportDefinition addedRepDef)
        {
            ProcessMovedDefinition(unusedRepDef, addedRepDef, sqlConn.Connection);

            using (var da = new rs_DeleteReportDefinition(sqlConn.Connection))
            {
                da.Command.CommandTimeout = GetCommandTimeoutSeconds();

                da.Id = unusedRepDef.ReportDefinition.Id;

                da.ExecuteNonQuery();
            }
        }

        #endregion

#region Cache Management

        /// <summary>
        /// Each cache call creates an RSCacheManager from the current connection string and
        /// timeout, runs one step for the session and disposes the manager. No manager is kept
        /// between Update, Commit and Rollback.
        /// </summary>
        public void UpdateSSRSCache(int sessionID)
        {
            using (var cacheManager = new RSCacheManager(m_connectionString, m_commandTimeout))
            {
                cacheManager.Update(sessionID);
            }
        }

        public void CommitSSRSCache(int sessionID)
        {
            using (var cacheManager = new RSCacheManager(m_connectionString, m_commandTimeout))
            {
                cacheManager.Commit(sessionID);
            }
        }

        public void RollbackSSRSCache(int sessionID)
        {
            using (var cacheManager = new RSCacheManager(m_connectionString, m_commandTimeout))
            {
                cacheManager.Rollback(sessionID);
            }
        }
#endregion Cache Management

        #region ExtensionItemWidget

        public List<ExtensionItemWidgetRow> GetReportDefinitionWidgets()
        {
            return GetReportDefinitionWidgets(null);
        }

        /// <summary>
        /// A null definition leaves the ExtensionItem filter unset.
        /// </summary>
        public List<ExtensionItemWidgetRow> GetReportDefinitionWidgets(int? reportDefinition)
        {
            return GetReportDefinitionWidgets(reportDefinition, null, null);
        }

        /// <summary>
        /// Reads widgets and then fills each with its resource files. An owned connection, opened
        /// only when none is given, is disposed after the first query and sqlConn is set to null,
        /// so every resource lookup then opens its own connection. With a caller connection, the
        /// lookups run on it and its transaction. A null ExtensionItem column leaves the row's
        /// existing value.
        /// </summary>
        public List<ExtensionItemWidgetRow> GetReportDefinitionWidgets(int? reportDefinition,
                                                                       SqlConnection sqlConn, SqlTransaction transaction)
        {
            var result = new List<ExtensionItemWidgetRow>();

            SqlConnectionExt sqlConnExt = null;
            if (sqlConn == null)
            {
                sqlConnExt = new SqlConnectionExt(m_connectionString);
                sqlConn = sqlConnExt.Connection;
            }

            var da = transaction != null
                ? new GetExtensionItemWidget(sqlConn, transaction)
                : new GetExtensionItemWidget(sqlConn);

            da.Command.CommandTimeout = GetCommandTimeoutSeconds();

            if (reportDefinition != null)
            {
                da.ExtensionItem = reportDefinition.Value;
            }

            SqlDataReader rdr = da.ExecuteReader();
            if (rdr.HasRows)
            {
                while (rdr.Read())
                {
                    var item = new ExtensionItemWidgetRow();

                    item.ID = rdr.GetInt32(rdr.GetOrdinal("ID"));

                    item.Name = rdr.GetString(rdr.GetOrdinal("Name"));

                    item.IsCustom = rdr.GetBoolean(rdr.GetOrdinal("IsCustom"));

                    if (!rdr.IsDBNull(rdr.GetOrdinal("SourceCode")))
                    {
                        item.SourceCode = rdr.GetInt32(rdr.GetOrdinal("SourceCode"));
                    }
                    else
                    {
                        item.SourceCode = -1;
                    }

                    if (!rdr.IsDBNull(rdr.GetOrdinal("CSS")))
                    {
                        item.CSS = rdr.GetInt32(rdr.GetOrdinal("CSS"));
                    }
                    else
                    {
                        item.CSS = -1;
                    }

                    if (!rdr.IsDBNull(rdr.GetOrdinal("PreviewImage")))
                    {
                        item.PreviewImage = rdr.GetInt32(rdr.GetOrdinal("PreviewImage"));
                    }
                    else
                    {
                        item.PreviewImage = -1;
                    }

                    item.DisplayName = rdr.GetString(rdr.GetOrdinal("DisplayName"));

                    item.ReportBased = rdr.GetBoolean(rdr.GetOrdinal("ReportBased"));

                    if (!rdr.IsDBNull(rdr.GetOrdinal("ExtensionItem")))
                    {
                        item.ExtensionItem = rdr.GetInt32(rdr.GetOrdinal("ExtensionItem"));
                    }

                    item.Infrastructure = rdr.GetInt32(rdr.GetOrdinal("Infrastructure"));

                    result.Add(item);
                }
            }
            rdr.Close();

            da?.Dispose();
            if (sqlConnExt != null)
            {
                sqlConnExt.Dispose();
                sqlConn = null;
            }

            // Only resource ids above 0 are looked up, so the -1 stored for a null and any 0 are
            // skipped. Example: CSS 12, PreviewImage -1 and SourceCode 40 load two resources.
            foreach (var row in result)
            {
                if (row.CSS > 0)
                {
                    var css = GetResourceLibraryItem(row.CSS, sqlConn, transaction);
                    row.CSSFileContent = css.Data;
                    row.CSSFileName = css.Filename;
                }
                if (row.PreviewImage > 0)
                {
                    var previewImage = GetResourceLibraryItem(row.PreviewImage, sqlConn, transaction);
                    row.PreviewImageFileContent = previewImage.Data;
                    row.PreviewImageFileName = previewImage.Filename;
                }
                if (row.SourceCode > 0)
                {
                    var source = GetResourceLibraryItem(row.SourceCode, sqlConn, transaction);
                    row.SourceFileContent = source.Data;
                    row.SourceFileName = source.Filename;
                }
            }

            return result;
        }

        /// <summary>
        /// Private shortcut with no old definition, so no existing widgets are looked up or
        /// deleted.
        /// </summary>
        private void SetReportDefinitionWidgets(SsrsReportDefinitionInstallation rDef,
                                                List<ResourceTypeRow> resourceTypes,
                                                SortedDictionary<string, byte[]> files, SqlConnection sqlConnection, SqlTransaction transaction)
        {
            SetReportDefinitionWidgets(rDef, resourceTypes, files, sqlConnection, transaction, null);
        }

        /// <summary>
        /// Writes one widget per dashboard chart type of the installation, in the caller's
        /// transaction. Source, CSS and preview files are stored first and removed from files. The
        /// widget then gets their ids, the definition id, the report pack id, and the
        /// installation's SID visibility and object type. With an old definition, its widgets are
        /// loaded first, and any not matched by DisplayName afterwards are deleted.
        /// </summary>
        public void SetReportDefinitionWidgets(SsrsReportDefinitionInstallation rDef,
                                               List<ResourceTypeRow> resourceTypes,
                                               SortedDictionary<string, byte[]> files, SqlConnection sqlConn,
                                               SqlTransaction transaction, SsrsReportDefinition rDefOld)
        {

            var existingWidgets = new List<ExtensionItemWidgetRow>();

            if (rDefOld != null)
            {
                // Old widgets are read with the caller's connection and transaction, so rows
                // written earlier in the same transaction are visible to this read.
                existingWidgets = GetReportDefinitionWidgets(rDefOld.ReportDefinition.ID, sqlConn, transaction);
            }

            foreach (var row in rDef.DashboardChartTypes)
            {
                int sourceCodeId = -1;
                if (!string.IsNullOrEmpty(row.SourceFileName) && row.SourceFileContent.Length != 0)
                {
                    sourceCodeId = SetResourceLibraryItem(row.SourceFileName,
                                                          row.SourceFileContent,
                                                          sqlConn, transaction, resourceTypes);
                    files.Remove(row.SourceFileName);
                }

                int cssId = -1;
                if (!string.IsNullOrEmpty(row.CSSFileName) && row.CSSFileContent.Length != 0)
                {
                    cssId = SetResourceLibraryItem(row.CSSFileName, row.CSSFileContent,
                                                   sqlConn, transaction, resourceTypes);
                    files.Remove(row.CSSFileName);
                }

                var previewImageId = -1;

                if (!string.IsNullOrEmpty(row.PreviewImageFileName) && row.PreviewImageFileContent.Length != 0)
                {
                    previewImageId = SetResourceLibraryItem(row.PreviewImageFileName, row.PreviewImageFileContent, sqlConn, transaction, resourceTypes);
                    files.Remove(row.PreviewImageFileName);
                }

                using (var da = new SetExtensionItemWidget(sqlConn, transaction))
                {
                    da.Command.CommandTimeout = GetCommandTimeoutSeconds();

                    if (sourceCodeId >= 0)
                    {
                        da.SourceCode = sourceCodeId;
                    }

                    if (cssId >= 0)
                    {
                        da.CSS = cssId;
                    }

                    if (previewImageId >= 0)
                    {
                        da.PreviewImage = previewImageId;
                    }

                    da.DisplayName = row.DisplayName;

                    da.Name = row.Name;
                    if (string.IsNullOrEmpty(row.Description))
                    {
                        da.Description = string.Empty;
                    }
                    else
                    {
                        da.Description = row.Description;
                    }

                    da.ReportBased = row.ReportBased;
                    da.ExtensionItem = rDef.ReportDefinition.Id;
                    da.ExtensionModule = rDef.ReportPack.Id;
                    da.IsCustom = row.IsCustom;
                    da.Infrastructure = row.Infrastructure;
                    da.SIDVisibility = rDef.SidVisibility;

                    if (rDef.ObjectType != null)
                    {
                        da.ObjectType = rDef.ObjectType.Value;
                    }

                    da.ExecuteNonQuery();
                }

                // An old widget with the same DisplayName is marked Changed, so the cleanup below
                // keeps it. The match is exact and case-sensitive.
                if (rDefOld != null)
                {
                    var drow = existingWidgets.Find(item => item.DisplayName == row.DisplayName);
                    if (drow != null)
                    {
                        drow.Modifier = DataSets.RowModifier.Changed;
                    }
                }
            }

            // Example: old widgets Grid and Pie with new chart types Pie and Bar mark Pie, so only
            // Grid is deleted here.
            if (rDefOld != null)
            {
                foreach (var row in existingWidgets.FindAll(item => (item.Modifier != DataSets.RowModifier.Changed)))
                {
                    using (var da = new DeleteExtensionItemWidget(sqlConn, transaction))
                    {
                        da.Command.CommandTimeout = GetCommandTimeoutSeconds();

                        da.Id = row.ID;

                        da.ExecuteNonQuery();
                    }
                }
            }
        }
        #endregion rs_ExtensionItemWidget

        #region DashboardWidget

        /// <summary>
        /// Runs one query per non-null widget on the shared connection and appends each field row
        /// to widget.DataFields, so that collection must already exist. A null column leaves the
        /// field's default. Each reader is closed before the next widget's query starts.
        /// </summary>
        private void FillDashboardDataFieldRows(List<DashboardWidgetRow> widgets, SqlConnectionExt sqlConnection)
        {
            foreach (var widget in widgets)
            {
                if (widget != null)
                {
                    using (var da = new GetDashboardWidgetDataField(sqlConnection.Connection))
                    {
                        da.Command.CommandTimeout = GetCommandTimeoutSeconds();

                        da.DashboardWidget = widget.ID;
                        SqlDataReader rdr = da.ExecuteReader();
                        if (rdr.HasRows)
                        {
                            while (rdr.Read())
                            {
                                var item = new DashboardWidgetDataFieldRow();

                                if (!rdr.IsDBNull(rdr.GetOrdinal("DashboardWidget")))
                                {
                                    item.DashboardWidget = rdr.GetInt32(rdr.GetOrdinal("DashboardWidget"));
                                }

                                if (!rdr.IsDBNull(rdr.GetOrdinal("AggregateFunction")))
                                {
                                    item.AggregateFunction = rdr.GetString(rdr.GetOrdinal("AggregateFunction"));
                                }

                                if (!rdr.IsDBNull(rdr.GetOrdinal("FieldName")))
                                {
                                    item.FieldName = rdr.GetString(rdr.GetOrdinal("FieldName"));
                                }

                                if (!rdr.IsDBNull(rdr.GetOrdinal("FieldType")))
                                {
                                    item.FieldType = rdr.GetByte(rdr.GetOrdinal("FieldType"));
                                }

                                widget.DataFields.Add(item);
                            }
                        }
                        rdr.Close();
                    }
                }
            }


        }


        /// <summary>
        /// Follows the same pattern as FillDashboardDataFieldRows but appends parameter value rows
        /// to widget.ParamValues.
        /// </summary>
        private void FillDashboardParamValueRows(List<DashboardWidgetRow> widgets, SqlConnectionExt sqlConnection)
        {
            foreach (var widget in widgets)
            {
                if (widget != null)
                {
                    using (var da = new GetDashboardWidgetParameterValues(sqlConnection.Connection))
                    {
                        da.Command.CommandTimeout = GetCommandTimeoutSeconds();

                        da.DashboardWidget = widget.ID;
                        SqlDataReader rdr = da.ExecuteReader();
                        if (rdr.HasRows)
                        {
                            while (rdr.Read())
                            {
                                var item = new DashboardWidgetParameterValueRow();

                                if (!rdr.IsDBNull(rdr.GetOrdinal("DashboardWidget")))
                                {
                                    item.DashboardWidget = rdr.GetInt32(rdr.GetOrdinal("DashboardWidget"));
                                }

                                if (!rdr.IsDBNull(rdr.GetOrdinal("ExtensionItemParameter")))
                                {
                                    item.ExtensionItemParameter = rdr.GetInt32(rdr.GetOrdinal("ExtensionItemParameter"));
                                }

                                if (!rdr.IsDBNull(rdr.GetOrdinal("Value")))
                                {
                                    item.Value = rdr.GetString(rdr.GetOrdinal("Value"));
                                }

                                if (!rdr.IsDBNull(rdr.GetOrdinal("AdditionalValue")))
                                {
                                    item.AdditionalValue = rdr.GetString(rdr.GetOrdinal("AdditionalValue"));
                                }

                                widget.ParamValues.Add(item);
                            }
                        }
                        rdr.Close();
                    }
                }
            }


        }


        /// <summary>
        /// Reads the dashboard's widget rows, closes that reader, then fills data fields and
        /// parameter values on the same connection. The reader has to be closed first, because a
        /// connection without multiple active result sets allows only one open reader.
        /// </summary>
        public DashboardWidgetRow[] GetAdminsDashboardWidgets(int dashboard_id)
        {
            var result = new List<DashboardWidgetRow>();
            using (var sqlConn = new SqlConnectionExt(m_connectionString))
            {
                using (var da = new GetAdminsDashboardWidgets(sqlConn.Connection))
                {
                    da.Command.CommandTimeout = GetCommandTimeoutSeconds();

                    da.Dashboard = dashboard_id;
                    SqlDataReader rdr = da.ExecuteReader();
                    if (rdr.HasRows)
                    {
                        while (rdr.Read())
                        {
                            var item = new DashboardWidgetRow();

                            FillReportDashboardDataRow(item, rdr);

                            result.Add(item);
                        }
                    }
                    rdr.Close();
                }

                FillDashboardDataFieldRows(result, sqlConn);
                FillDashboardParamValueRows(result, sqlConn);
            }
            return result.ToArray();
        }

        /// <summary>
        /// Follows the same sequence as GetAdminsDashboardWidgets, with the query for all widgets
        /// of the dashboard.
        /// </summary>
        public DashboardWidgetRow[] GetAllDashboardWidgets(int dashboard_id)
        {
            var result = new List<DashboardWidgetRow>();
            using (var sqlConn = new SqlConnectionExt(m_connectionString))
            {
                using (var da = new GetAllDashboardWidgets(sqlConn.Connection))
                {
                    da.Command.CommandTimeout = GetCommandTimeoutSeconds();

                    da.Dashboard = dashboard_id;
                    SqlDataReader rdr = da.ExecuteReader();
                    if (rdr.HasRows)
                    {
                        while (rdr.Read())
                        {
                            var item = new DashboardWidgetRow();

                            FillReportDashboardDataRow(item, rdr);

                            result.Add(item);
                        }
                    }
                    rdr.Close();
                }

                FillDashboardDataFieldRows(result, sqlConn);
                FillDashboardParamValueRows(result, sqlConn);
            }

            return result.ToArray();
        }

        /// <summary>
        /// An id of -1 returns null without a database call. If the query returns several rows the
        /// last one wins. With no rows, result stays null and the fill helpers skip the null entry
        /// in the one-item list. FreeVersion is read only here, not in FillReportDashboardDataRow.
        /// </summary>
        public DashboardWidgetRow GetDashboardWidget(int dashboardDataId)
        {
            DashboardWidgetRow result = null;
            if (dashboardDataId != -1)
            {
                using (var sqlConn = new SqlConnectionExt(m_connectionString))
                {
                    using (var da = new GetDashboardWidget(sqlConn.Connection))
                    {
                        da.Command.CommandTimeout = GetCommandTimeoutSeconds();

                        da.ID = dashboardDataId;
                        SqlDataReader rdr = da.ExecuteReader();
                        if (rdr.HasRows)
                        {
                            while (rdr.Read())
                            {
                                result = new DashboardWidgetRow();
                                FillReportDashboardDataRow(result, rdr);

                                if (!rdr.IsDBNull(rdr.GetOrdinal("FreeVersion")))
                                {
                                    result.FreeVersion = rdr.GetBoolean(rdr.GetOrdinal("FreeVersion"));
                                }
                            }
                        }
                        rdr.Close();
                    }
                    var list = new List<DashboardWidgetRow>();

                    list.Add(result);

                    FillDashboardDataFieldRows(list, sqlConn);
                    FillDashboardParamValueRows(list, sqlConn);
                }
            }
            return result;
        }

        /// <summary>
        /// Returns null when the query gives no rows; with several rows the last one wins. Each
        /// null column leaves that field at its default.
        /// </summary>
        public ValuesForWidgetReloadDecision GetValuesForWidgetReloadDecision()
        {
            ValuesForWidgetReloadDecision result = null;

            using (var sqlConn = new SqlConnectionExt(m_connectionString))
            {
                using (var da = new GetValuesForWidgetReloadDecision(sqlConn.Connection))
                {
                    da.Command.CommandTimeout = GetCommandTimeoutSeconds();

                    SqlDataReader rdr = da.ExecuteReader();
                    if (rdr.HasRows)
                    {
                        while (rdr.Read())
                        {
                            result = new ValuesForWidgetReloadDecision();

                            if (!rdr.IsDBNull(rdr.GetOrdinal("LastTriggeredAlarmID")))
                            {
                                result.LastTriggeredAlarmID = rdr.GetInt64(rdr.GetOrdinal("LastTriggeredAlarmID"));
                            }

                            if (!rdr.IsDBNull(rdr.GetOrdinal("LastPerfSampleLowTimestamp")))
                            {
                                result.LastPerfSampleLowTimestamp = rdr.GetDateTime(rdr.GetOrdinal("LastPerfSampleLowTimestamp"));
                            }
                        }
                    }

                    rdr.Close();
                }
            }
            return result;
        }

        /// <summary>
        /// Shared mapper for dashboard widget rows. Every column is null-checked and left at the
        /// row's default when null, except SIDVisibility, which becomes true.
        /// </summary>
        static private void FillReportDashboardDataRow(DashboardWidgetRow result, SqlDataReader reader)
        {
            if (!reader.IsDBNull(reader.GetOrdinal("ID")))
            {
                result.ID = reader.GetInt32(reader.GetOrdinal("ID"));
            }

            if (!reader.IsDBNull(reader.GetOrdinal("Report")))
            {
                result.Report = reader.GetInt32(reader.GetOrdinal("Report"));
            }

            if (!reader.IsDBNull(reader.GetOrdinal("Caption")))
            {
                result.Caption = reader.GetString(reader.GetOrdinal("Caption"));
            }

            if (!reader.IsDBNull(reader.GetOrdinal("ExtensionItemWidget")))
            {
                result.ExtensionItemWidget = reader.GetInt32(reader.GetOrdinal("ExtensionItemWidget"));
            }
            if (!reader.IsDBNull(reader.GetOrdinal("Dashboard")))
            {
                result.Dashboard = reader.GetInt32(reader.GetOrdinal("Dashboard"));
            }

            if (!reader.IsDBNull(reader.GetOrdinal("ReportDatasource")))
            {
                result.ReportDatasource = reader.GetString(reader.GetOrdinal("ReportDatasource"));
            }

            if (!reader.IsDBNull(reader.GetOrdinal("Height")))
            {
                result.Height = reader.GetInt32(reader.GetOrdinal("Height"));
            }
            if (!reader.IsDBNull(reader.GetOrdinal("ReportIsCustom")))
            {
                result.ReportIsCustom = reader.GetBoolean(reader.GetOrdinal("ReportIsCustom"));
            }
            if (!reader.IsDBNull(reader.GetOrdinal("Position")))
            {
                result.Position = reader.GetInt32(reader.GetOrdinal("Position"));
            }

            if (!reader.IsDBNull(reader.GetOrdinal("ColumnIndex")))
            {
                result.ColumnIndex = reader.GetInt32(reader.GetOrdinal("ColumnIndex"));
            }

            if (!reader.IsDBNull(reader.GetOrdinal("SIDVisibility")))
            {
                result.SIDVisibility = reader.GetBoolean(reader.GetOrdinal("SIDVisibility"));
            }
            else
            {
                result.SIDVisibility = true;
            }
        }

        /// <summary>
        /// Wraps the detailed overload in its own transaction. On any exception it logs the error,
        /// rolls back and rethrows.
        /// </summary>
        public int SetDashboardWidget(DashboardWidgetRow row)
        {
            var result = 0;
            using (var sqlConn = new SqlConnectionExt(m_connectionString))
            {
                SqlTransaction transaction = sqlConn.Connection.BeginTransaction();
                try
                {
                    result = SetDashboardWidget(row, sqlConn, transaction);

                    transaction.Commit();
                }
                catch (Exception e)
                {
                    Logger.Error(e);
                    transaction.Rollback();
                    throw;
                }
            }
            return result;
        }

        /// <summary>
        /// Saves a widget and replaces its child rows within the caller's transaction. id is sent
        /// only for an ID above 0, and Report and ExtensionItemWidget only when they are neither 0
        /// nor -1. After execution the command's id is kept in TempId and used as the parent for
        /// the inserted data fields and parameter values. Existing child rows are deleted first
        /// when row.Id is positive.
        /// </summary>
        public int SetDashboardWidget(DashboardWidgetRow row,
                                       SqlConnectionExt sqlConn, SqlTransaction trans)
        {
            using (var da = new SetDashboardWidget(sqlConn.Connection, trans))
            {
                da.Command.CommandTimeout = GetCommandTimeoutSeconds();

                if (row.ID > 0)
                {
                    da.id = row.ID; // If row exists - update, otherwise add
                }

                if ((row.Report != -1) && (row.Report != 0))
                {
                    da.Report = row.Report;
                }

                if ((row.ExtensionItemWidget != -1) && (row.ExtensionItemWidget != 0))
                {
                    da.ExtensionItemWidget = row.ExtensionItemWidget;
                }


                da.caption = row.Caption;

                da.Dashboard = row.Dashboard;
                da.ReportDatasource = row.ReportDatasource;
                da.height = row.Height;
                da.ReportIsCustom = row.ReportIsCustom;
                da.columnIndex = row.ColumnIndex;
                da.position = row.Position;

                da.ExecuteNonQuery();

                // For a new widget row.ID is not positive at this point, so the child inserts
                // below link to TempId instead.
                row.TempId = da.id;
            }

            // Adding Data Fields To DashboardWidget
            if (row.Id > 0)
            {
                using (var fieldsDel = new DeleteDashboardWidgetDataField(sqlConn.Connection, trans))
                {
                    fieldsDel.DashboardWidget = row.Id;
                    fieldsDel.ExecuteNonQuery();
                }
            }
            if (row.DataFields != null && row.DataFields.Count > 0)
            {
                foreach (var field in row.DataFields)
                {
                    using (var fields = new AddDashboardWidgetDataField(sqlConn.Connection, trans))
                    {
                        fields.AggregateFunction = field.AggregateFunction;
                        fields.FieldName = field.FieldName;
                        fields.FieldType = field.FieldType;
                        fields.DashboardWidget = row.TempId;
                        fields.ExecuteNonQuery();
                    }
                }
            }

            // Adding Param Values To DashboardWidget
            if (row.Id > 0)
            {
                using (var paramsDel = new DeleteDashboardWidgetParameterValues(sqlConn.Connection, trans))
                {
                    paramsDel.DashboardWidget = row.Id;
                    paramsDel.ExecuteNonQuery();
                }
            }
            if (row.ParamValues != null && row.ParamValues.Count > 0)
            {
                foreach (var param in row.ParamValues)
                {
                    using (var paramValues = new AddDashboardWidgetParameterValue(sqlConn.Connection, trans))
                    {
                        paramValues.AdditionalValue = param.AdditionalValue;
                        paramValues.DashboardWidget = row.TempId;
                        paramValues.ExtensionItemParameter = param.ExtensionItemParameter;
                        paramValues.Value = param.Value;
                        paramValues.ExecuteNonQuery();
                    }
                }
            }

            // ApplyChanges runs after all child writes, and the value returned is row.ID as it
            // stands after that call.
            row.ApplyChanges();

            return row.ID;
        }

        /// <summary>
        /// Deletes a widget by id inside the caller's transaction, for callers that group several
        /// writes.
        /// </summary>
        public void DeleteDashboardWidgetByID(int id, SqlConnectionExt sqlConn, SqlTransaction trans)
        {
            using (var da = new DeleteDashboardWidget(sqlConn.Connection, trans))
            {
                da.Command.CommandTimeout = GetCommandTimeoutSeconds();

                da.ID = id;

                da.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Deletes by id on its own connection, without a transaction, and returns the affected row
        /// count.
        /// </summary>
        public int DeleteDashboardWidget(int id)
        {
            int result = -1;
            using (var sqlConn = new SqlConnectionExt(m_connectionString))
            {
                using (var da = new DeleteDashboardWidget(sqlConn.Connection))
                {
                    da.Command.CommandTimeout = GetCommandTimeoutSeconds();

                    da.ID = id;

                    result = da.ExecuteNonQuery();
                }
            }
            return result;
        }

        /// <summary>
        /// Runs a widget's stored procedure and returns its rows as a DataSet. A widget whose
        /// FreeVersion is false returns an empty DataSet when isFreeVersion is true, and a missing
        /// widget counts as free. Parameters come from the procedure's metadata rather than from
        /// the caller, so extra caller values are ignored and missing ones are logged.
        /// </summary>
        internal DataSet GetWidgetDataset(int widgetId, string storedProcedureName,
                                          IEnumerable<Tuple<string, string>> storedProcedureParams, bool isFreeVersion,
                                          string SID)
        {
            System.Data.DataSet result = new DataSet();

            // Trace: with no widget the lookup gives null, ?? yields true, the negation is false
            // and execution continues. FreeVersion false with isFreeVersion true makes both
            // operands true and returns early.
            if (!(GetDashboardWidget(widgetId)?.FreeVersion ?? true) & isFreeVersion)
            {
                return result;
            }

            List<SqlParameter> spParameters = new List<SqlParameter>();

            // When the SSRSConnectionString setting is not empty, it is passed through
            // DBProvider.DecryptDataFunc and used. Otherwise the main connection string serves
            // both the metadata lookup and the execution.
            DBReporter.DataObjects.ServerSettingsRow srvSetting = DBPrivate.DBProvider.Common.GetServerSettings(true);

            string conectionString = m_connectionString;
            if (!String.IsNullOrEmpty(srvSetting.SSRSConnectionString))
            {
                conectionString = DBPrivate.DBProvider.DecryptDataFunc(srvSetting.SSRSConnectionString);
            }

            using (var sqlConn = new SqlConnectionExt(conectionString))
            {
                using (var da = new GetProcedureParameters(sqlConn.Connection))
                {
                    da.Command.CommandTimeout = GetCommandTimeoutSeconds();

                    da.schemaname = reportPackSchemaName;

                    da.spname = storedProcedureName;

                    SqlDataReader rdr = da.ExecuteReader();

                    if (rdr.HasRows)
                    {
                        while (rdr.Read())
                        {
                            string paramName = rdr["name"].ToString();
                            string type = rdr["Type"].ToString();
                            int length = Convert.ToInt32(rdr["length"]);

                            if (string.CompareOrdinal(paramName, refreshMomentParameterName) == 0)
                                continue;

                            // The metadata type name is parsed case-insensitively into SqlDbType,
                            // so a name without a matching enum member throws and aborts the call.
                            // length comes from the same row and sets the parameter size.
                            SqlDbType paramType = (SqlDbType)Enum.Parse(typeof(SqlDbType), type, true);

                            // The parameter name gets an @ prefix here, while the caller lookup
                            // and the SID check use the name without it.
                            SqlParameter param = new SqlParameter("@" + paramName, paramType, length);

                            // Caller values are matched by exact, case-sensitive name. Without a
                            // match the parameter is still added, but with no value set.
                            var argumentTuple = storedProcedureParams.FirstOrDefault(p => p.Item1 == paramName);

                            if (argumentTuple == null)
                            {
                                Logger.Info("SP Procedure {0}. expected {1}", storedProcedureName, paramName);
                            }
                            else
                            {
                                param.Value = argumentTuple.Item2;
                            }


                            // A parameter named SID always gets the SID argument, replacing any
                            // value supplied in storedProcedureParams.
                            if (paramName == "SID")
                            {
                                param.Value = SID;
                            }

                            spParameters.Add(param);

                        }
                    }
                    rdr.Close();
                }

                // Otherwise start executing
                result = ExecDashboardProcedure(storedProcedureName, widgetId, spParameters, sqlConn);
            }

            return result;
        }

        /// <summary>
        /// Executes the procedure in the reportpack schema on the given connection and copies its
        /// rows into a single DataTable. Columns are created from the reader's names and field
        /// types when the first row is read. If the reader is null or has no rows, no table is
        /// added, so the DataSet has zero tables.
        /// </summary>
        private static System.Data.DataSet ExecDashboardProcedure(string storedProcedure, int dasboardWidgetId,
                                                                  List<SqlParameter> spParameters, SqlConnectionExt sqlConn)
        {
            DataSet result = new DataSet();
            using (SqlCommand command = new SqlCommand())
            {
                command.Connection = sqlConn.Connection;

                command.CommandTimeout = GetCommandTimeoutSeconds();

                command.CommandType = CommandType.StoredProcedure;
                // The schema prefix is written literally here; it holds the same text as
                // reportPackSchemaName.
                command.CommandText = "reportpack." + storedProcedure;

                command.Parameters.AddRange(spParameters.ToArray());

                Logger.Info("Fire {0}th widget dataset getter executing...", dasboardWidgetId);

                using (SqlDataReader reader = QueryRepeater.ExecuteReader(command))
                {
                    if (reader != null && reader.HasRows)
                    {
                        Logger.Info("Start reading {0}th widget dataset...", dasboardWidgetId);

                        DataTable dt = new DataTable();
                        result.Tables.Add(dt);

                        // columns_built makes the schema step run once, on the first row only.
                        bool columns_built = false;
                        while (QueryRepeater.Read(reader))
                        {
                            if (!columns_built)
                            {
                                for (int i = 0; i <= reader.FieldCount - 1; i++)
                                {
                                    dt.Columns.Add(reader.GetName(i), reader.GetFieldType(i));
                                }

                                columns_built = true;
                            }

                            DataRow dr = dt.NewRow();

                            for (int i = 0; i <= reader.FieldCount - 1; i++)
                            {
                                // Values are copied by ordinal, so each row follows the column
                                // order built from the first row. Null database values arrive as
                                // DBNull and are stored as DBNull.
                                dr[i] = reader[i];
                            }

                            dt.Rows.Add(dr);
                        }
                    }
                    else
                    {
                        Logger.Info("No data returned for {0}th widget.", dasboardWidgetId);
                    }

                    Logger.Info("Close reader for {0}th widget.", dasboardWidgetId);

                    reader?.Close();
                }
            }

            return result;
        }

        /// <summary>
        /// This public default stores the image as custom.
        /// </summary>
        public int SetDashboardImage(string filename, byte[] data)
        {
            return SetDashboardImage(filename, data, true);
        }

        /// <summary>
        /// Resource types are loaded before the transaction, on a separate connection. The image is
        /// then stored and registered in one transaction, which is rolled back and rethrown on
        /// failure.
        /// </summary>
        public int SetDashboardImage(string filename, byte[] data, bool custom)
        {
            var resourceTypes = GetResourceTypes();
            var id = 0;
            using (var sqlConn = new SqlConnectionExt(m_connectionString))
            {
                SqlTransaction transaction = sqlConn.Connection.BeginTransaction();
                try
                {
                    id = SetDashboardImage(filename, data, custom, resourceTypes, sqlConn, transaction, null);

                    transaction.Commit();
                }
                catch (Exception e)
                {
                    transaction.Rollback();
                    throw;
                }
            }

            return id;
        }

        /// <summary>
        /// When a previous image id is given, that item is deleted from the resource library first,
        /// in the same transaction. Only the file name part is stored, through FileInfo.Name, so
        /// img/logo.png becomes logo.png, and the resource type is chosen from its extension. The
        /// library id is then registered as a dashboard image with the custom flag.
        /// </summary>
        private int SetDashboardImage(string filename, byte[] data, bool custom, List<ResourceTypeRow> resourceTypes,
                                      SqlConnectionExt sqlConn, SqlTransaction transaction, int? previousImageId)
        {

            if (previousImageId != null)
            {
                DeleteResourceLibrary((int)previousImageId, sqlConn.Connection, transaction);
            }

            FileInfo f = new FileInfo(filename);
            var id = SetResourceLibraryItem(f.Name, data, sqlConn.Connection, transaction, resourceTypes);
            using (var da = new SetDashboardImage(sqlConn.Connection, transaction))
            {
                da.Command.CommandTimeout = GetCommandTimeoutSeconds();

                da.Custom = custom;
                da.Id = id;

                da.ExecuteNonQuery();
            }

            return id;
        }

        /// <summary>
        /// Lists image registrations only as library ids with their custom flags. File content is
        /// fetched separately through GetResourceLibraryItem.
        /// </summary>
        public List<DashboardImageRow> GetDashboardImage()
        {
            var result = new List<DashboardImageRow>();
            using (var sqlConn = new SqlConnectionExt(m_connectionString))
            {
                using (var da = new GetDashboardImage(sqlConn.Connection))
                {
                    da.Command.CommandTimeout = GetCommandTimeoutSeconds();

                    SqlDataReader rdr = da.ExecuteReader();
                    if (rdr.HasRows)
                    {
                        while (rdr.Read())
                        {
                            var item = new DashboardImageRow();

                            item.ResourceLibrary = rdr.GetInt32(rdr.GetOrdinal("ResourceLibrary"));
                            item.Custom = rdr.GetBoolean(rdr.GetOrdinal("Custom"));
                            result.Add(item);
                        }
                    }
                    rdr.Close();
                }
            }
            return result;
        }

        /// <summary>
        /// Removes one dashboard image registration by id, on its own connection.
        /// </summary>
        public void DeleteDashboardImage(int imageId)
        {
            using (var sqlConn = new SqlConnectionExt(m_connectionString))
            {
                using (var da = new DeleteDashboardImage(sqlConn.Connection))
                {
                    da.Command.CommandTimeout = GetCommandTimeoutSeconds();

                    da.Id = imageId;

                    da.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Runs the cleanup command with no parameters on its own connection.
        /// </summary>
        public void ClearDeletedDashboards()
        {
            using (var sqlConn = new SqlConnectionExt(m_connectionString))
            {
                using (var da = new ClearDeletedDashboards(sqlConn.Connection))
                {
                    da.Command.CommandTimeout = GetCommandTimeoutSeconds();

                    da.ExecuteNonQuery();
                }
            }
        }
#endregion DashboardWidget

#region Folders

        /// <summary>
        /// Asks for system folders with no name filter and returns the first one, or null when none
        /// come back.
        /// </summary>
        public rs_FolderRow GetSystemFolder()
        {
            var folders = GetFolders(string.Empty, true, null, null);

            if (folders.Count > 0)
            {
                return folders[0];
            }
            return null;
        }

        public List<rs_FolderRow> GetFolders()
        {
            return GetFolders(string.Empty, null, null, null);
        }

        public List<rs_FolderRow> GetFolders(string name)
        {
            return GetFolders(name, null, null, null);
        }


        /// <summary>
        /// Returns the first folder matching the id, or null.
        /// </summary>
        public rs_FolderRow GetFolderById(int ID)
        {
            var folders = GetFolders(string.Empty, default(bool?), ID, null);

            if (folders.Count > 0)
            {
                return folders[0];
            }
            return null;
        }

        /// <summary>
        /// Every argument is an optional filter. name is sent unless it equals string.Empty, so a
        /// null name is sent as null; the other three are sent only when not null.
        /// OverwriteChildSchedule is always false on the rows read, and each null column leaves the
        /// row default.
        /// </summary>
        public List<rs_FolderRow> GetFolders(string name = "",
                                              bool? IsSystem = null, int? ID = null, int? ParentID = null)
        {

            var result = new List<rs_FolderRow>();

            using (var sqlConn = new SqlConnectionExt(m_connectionString))
            {
                using (var da = new rs_GetFolder(sqlConn.Connection))
                {
                    da.Command.CommandTimeout = GetCommandTimeoutSeconds();

                    if (name != string.Empty)
                    {
                        da.Name = name;
                    }

                    if (IsSystem != null)
                    {
                        da.IsSystem = IsSystem.Value;
                    }

                    if (ID != null)
                    {
                        da.ID = ID.Value;
                    }

                    if (ParentID != null)
                    {
                        da.Parent = ParentID.Value;
                    }

                    SqlDataReader rdr = da.ExecuteReader();
                    if (rdr.HasRows)
                    {
                        while (rdr.Read())
                        {
                            var item = new rs_FolderRow();

                            if (!rdr.IsDBNull(rdr.GetOrdinal("ID")))
                            {
                                item.ID = rdr.GetInt32(rdr.GetOrdinal("ID"));
                            }

                            if (!rdr.IsDBNull(rdr.GetOrdinal("Name")))
                            {
                                item.Name = rdr.GetString(rdr.GetOrdinal("Name"));
                            }

                            if (!rdr.IsDBNull(rdr.GetOrdinal("Parent")))
                            {
                                item.Parent = rdr.GetInt32(rdr.GetOrdinal("Parent"));
                            }

                            item.OverwriteChildSchedule = false;

                            if (!rdr.IsDBNull(rdr.GetOrdinal("IsSystem")))
                            {
                                item.IsSystem = rdr.GetBoolean(rdr.GetOrdinal("IsSystem"));
                            }

                            if (!rdr.IsDBNull(rdr.GetOrdinal("User")))
                            {
                                item.User = rdr.GetInt32(rdr.GetOrdinal("User"));
                            }

                            if (!rdr.IsDBNull(rdr.GetOrdinal("TenantSID")))
                            {
                                item.TenantSID = rdr.GetString(rdr.GetOrdinal("TenantSID"));
                            }

                            result.Add(item);
                        }
                    }
                    rdr.Close();
                }
            }
            return result;
        }

        /// <summary>
        /// Dispatches on the row modifier. A Deleted row returns its ID without a database call,
        /// Added inserts and returns the id read back from the command, Changed updates and returns
        /// row.ID, and any other modifier returns -1. Parent is sent only when positive, User only
        /// when non-zero and TenantSID only when not null; OverwriteChildSchedule is always false.
        /// </summary>
        public int UpdateFolder(rs_FolderRow row)
        {
            var result = -1;

            if (row.Modifier == DataSets.RowModifier.Deleted)
            {
                return row.ID;
            }

            using (var sqlConn = new SqlConnectionExt(m_connectionString))
            {
                if (row.Modifier == DataSets.RowModifier.Added)
                {
                    using (var da = new rs_AddFolder(sqlConn.Connection))
                    {
                        da.Command.CommandTimeout = GetCommandTimeoutSeconds();

                        da.Name = row.Name;
                        if (row.Parent > 0)
                        {
                            da.Parent = row.Parent;
                        }

                        da.OverwriteChildSchedule = false;

                        if (row.User != 0)
                        {
                            da.User = row.User;
                        }
                        if (row.TenantSID != null)
                        {
                            da.TenantSID = row.TenantSID;
                        }
                        da.ExecuteNonQuery();

                        result = da.ID;
                    }
                }
                else if (row.Modifier == DataSets.RowModifier.Changed)
                {
                    using (var da = new rs_UpdateFolder(sqlConn.Connection))
                    {
                        da.Command.CommandTimeout = GetCommandTimeoutSeconds();

                        da.Name = row.Name;
                        if (row.Parent > 0)
                        {
                            da.Parent = row.Parent;
                        }
                        da.OverwriteChildSchedule = false;

                        if (row.User != 0)
                        {
                            da.User = row.User;
                        }

                        if (row.TenantSID != null)
                        {
                            da.TenantSID = row.TenantSID;
                        }

                        da.ID = row.ID;

                        da.ExecuteNonQuery();

                        result = row.ID;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Deletes the folder, passing the current UTC time and the new folder id; isAdmin is sent
        /// as 1 or 0.
        /// </summary>
        public void DeleteFolder(int ID, int newFolderID, bool isAdmin = false)
        {
            using (var sqlConn = new SqlConnectionExt(m_connectionString))
            {
                using (var da = new rs_DeleteFolder(sqlConn.Connection))
                {
                    da.Command.CommandTimeout = GetCommandTimeoutSeconds();

                    da.ID = ID;
                    da.DateUTC = DateTime.UtcNow;
                    da.NewFolderID = newFolderID;
                    da.IsAdmin = isAdmin ? 1 : 0;
                    da.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Uses -1 as the new folder id and non-admin mode.
        /// </summary>
        public void DeleteFolder(int ID)
        {
            DeleteFolder(ID, -1, false);
        }
#endregion Folders

        #region Reports

        /// <summary>
        /// Builds a report parameter from one row. ID, Name, ExtensionParameterType (read as a
        /// byte) and ParameterTypeName must be non-null. Every other column is optional and leaves
        /// the parameter's default when null. Index, ColumnIndex and PageIndex are read as bytes,
        /// while MinValue, MaxValue and the widths are ints.
        /// </summary>
        private RS.SsrsReportParameter Fillrs_ParametersRowFromReader(SqlDataReader reader)
        {
            var id = reader.GetInt32(reader.GetOrdinal("ID"));

            var name = reader.GetString(reader.GetOrdinal("Name"));

            var parameterTypeId = reader.GetByte(reader.GetOrdinal("ExtensionParameterType"));
            var parameterName = reader.GetString(reader.GetOrdinal("ParameterTypeName"));

            var row = new RS.SsrsReportParameter()
                      {
                          Id = id,
                          ParameterTypeName = parameterName,
                          ParameterTypeId = parameterTypeId,
                          Name = name
                      };

            if (!reader.IsDBNull(reader.GetOrdinal("ParamName")))
            {
                row.ParamName = reader.GetString(reader.GetOrdinal("ParamName"));
            }

            if (!reader.IsDBNull(reader.GetOrdinal("Required")))
            {
                row.Required = reader.GetBoolean(reader.GetOrdinal("Required"));
            }

            if (!reader.IsDBNull(reader.GetOrdinal("EmptyText")))
            {
                row.EmptyText = reader.GetString(reader.GetOrdinal("EmptyText"));
            }

            if (!reader.IsDBNull(reader.GetOrdinal("Index")))
            {
                row.Index = reader.GetByte(reader.GetOrdinal("Index"));
            }

            if (!reader.IsDBNull(reader.GetOrdinal("ColumnIndex")))
            {
                row.ColumnIndex = reader.GetByte(reader.GetOrdinal("ColumnIndex"));
            }

            if (!reader.IsDBNull(reader.GetOrdinal("PageIndex")))
            {
                row.PageIndex = reader.GetByte(reader.GetOrdinal("PageIndex"));
            }

            if (!reader.IsDBNull(reader.GetOrdinal("PostfixText")))
            {
                row.PostfixText = reader.GetString(reader.GetOrdinal("PostfixText"));
            }

            if (!reader.IsDBNull(reader.GetOrdinal("MinValue")))
            {
                row.MinValue = reader.GetInt32(reader.GetOrdinal("MinValue"));
            }

            if (!reader.IsDBNull(reader.GetOrdinal("MaxValue")))
            {
                row.MaxValue = reader.GetInt32(reader.GetOrdinal("MaxValue"));
            }

            if (!reader.IsDBNull(reader.GetOrdinal("LabelWidth")))
            {
                row.LabelWidth = reader.GetInt32(reader.GetOrdinal("LabelWidth"));
            }

            if (!reader.IsDBNull(reader.GetOrdinal("ParameterWidth")))
            {
                row.ParameterWidth = reader.GetInt32(reader.GetOrdinal("ParameterWidth"));
            }

            if (!reader.IsDBNull(reader.GetOrdinal("Postback")))
            {
                row.PostBack = reader.GetString(reader.GetOrdinal("Postback"));
            }

            if (!reader.IsDBNull(reader.GetOrdinal("Group")))
            {
                row.Group = reader.GetString(reader.GetOrdinal("Group"));
            }

            if (!reader.IsDBNull(reader.GetOrdinal("Visible")))
            {
                row.Visible = reader.GetBoolean(reader.GetOrdinal("Visible"));
            }

            if (!reader.IsDBNull(reader.GetOrdinal("SPParamName")))
            {
                row.SpParamName = reader.GetString(reader.GetOrdinal("SPParamName"));
            }

            if (!reader.IsDBNull(reader.GetOrdinal("ExtensionItem")))
            {
                row.ExtensionItem = reader.GetInt32(reader.GetOrdinal("ExtensionItem"));
            }

            if (!reader.IsDBNull(reader.GetOrdinal("Validator")))
            {
                row.Validator = reader.GetString(reader.GetOrdinal("Validator"));
            }

            if (!reader.IsDBNull(reader.GetOrdinal("SQLSelectCommand")))
            {
                row.SqlSelectCommand = reader.GetString(reader.GetOrdinal("SQLSelectCommand"));
            }

            if (!reader.IsDBNull(reader.GetOrdinal("Behavior")))
            {
                row.Behavior = reader.GetString(reader.GetOrdinal("Behavior"));
            }

            if (!reader.IsDBNull(reader.GetOrdinal("DefaultValue")))
            {
                row.DefaultValue = reader.GetString(reader.GetOrdinal("DefaultValue"));
            }

            if (!reader.IsDBNull(reader.GetOrdinal("ValueType")))
            {
                row.ValueType = reader.GetString(reader.GetOrdinal("ValueType"));
            }

            return row;
        }


        /// <summary>
        /// Each non-null argument becomes a filter, and an empty name is not sent. Rows are read
        /// one by one and kept only when CheckReportSignature passes. Example: a row with no
        /// SampleSignature is kept, while one whose signature differs from the value for its
        /// ReportID_DisplayName is left out without notice.
        /// </summary>
        public List<rs_ReportRow> GetReportRows(int? id, int? folder, int? owner, int? definition, string name, bool withDeleted)
        {
            var result = new List<rs_ReportRow>();

            using (var sqlConn = new SqlConnectionExt(m_connectionString))
            {
                using (var da = new rs_GetReport(sqlConn.Connection))
                {
                    da.Command.CommandTimeout = GetCommandTimeoutSeconds();

                    if (id != null)
                    {
                        da.Id = id.Value;
                    }

                    if (folder != null)
                    {
                        da.rs_Folder = folder.Value;
                    }

                    if (owner != null)
                    {
                        da.rs_ReportOwner = owner.Value;
                    }

                    if (definition != null)
                    {
                        da.rs_ReportDefinition = definition.Value;
                    }

                    if (!string.IsNullOrEmpty(name))
                    {
                        da.DisplayName = name;
                    }

                    da.WithDeleted = withDeleted;

                    using (SqlDataReader rdr = da.ExecuteReader())
                    {
                        if (rdr.HasRows)
                        {
                            while (rdr.Read())
                            {
                                var resultItem = new rs_ReportRow();

                                Fillrs_ReportRowFromReader(rdr, resultItem);

                                if (CheckReportSignature(resultItem))
                                {
                                    result.Add(resultItem);
                                }
                            }
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Only ID and rs_ReportDefinition are required; other columns keep the row defaults when
        /// null. DisplayName and ReportID read here feed the signature check in GetReportRows, so a
        /// null in either leaves the default that the check then uses.
        /// </summary>
        private void Fillrs_ReportRowFromReader(SqlDataReader reader, rs_ReportRow row)
        {
            row.Id = reader.GetInt32(reader.GetOrdinal("ID"));

            if (!reader.IsDBNull(reader.GetOrdinal("Definition")))
            {
                row.Definition = reader.GetString(reader.GetOrdinal("Definition"));
            }

            row.rs_ReportDefinition = reader.GetInt32(reader.GetOrdinal("rs_ReportDefinition"));

            if (!reader.IsDBNull(reader.GetOrdinal("rs_ReportOwner")))
            {
                row.rs_ReportOwner = reader.GetInt32(reader.GetOrdinal("rs_ReportOwner"));
            }

            if (!reader.IsDBNull(reader.GetOrdinal("Author")))
            {
                row.Author = reader.GetString(reader.GetOrdinal("Author"));
            }

            if (!reader.IsDBNull(reader.GetOrdinal("Description")))
            {
                row.Description = reader.GetString(reader.GetOrdinal("Description"));
            }

            if (!reader.IsDBNull(reader.GetOrdinal("DisplayName")))
            {
                row.DisplayName = reader.GetString(reader.GetOrdinal("DisplayName"));
            }

            if (!reader.IsDBNull(reader.GetOrdinal("ReportID")))
            {
                row.ReportID = reader.GetString(reader.GetOrdinal("ReportID"));
            }

            if (!reader.IsDBNull(reader.GetOrdinal("rs_Folder")))
            {
                row.rs_Folder = reader.GetInt32(reader.GetOrdinal("rs_Folder"));
            }

            if (!reader.IsDBNull(reader.GetOrdinal("SID")))
            {
                row.SID = reader.GetString(reader.GetOrdinal("SID"));
            }

            if (!reader.IsDBNull(reader.GetOrdinal("SampleSignature")))
            {
                row.SampleSignature = reader.GetString(reader.GetOrdinal("SampleSignature"));
            }

            if (!reader.IsDBNull(reader.GetOrdinal("Publish")))
            {
                row.Publish = reader.GetBoolean(reader.GetOrdinal("Publish"));
            }

        }

        /// <summary>
        /// Moves stored values from one parameter id to another in the caller's transaction and
        /// returns the affected row count.
        /// </summary>
        public int RemapParameterValues(SsrsReportParameter oldParameter, SsrsReportParameter newParameter, SqlConnection sqlConn, SqlTransaction transaction)
        {
            using (var da = new rs_RemapReportValues(sqlConn, transaction))
            {
                da.CommandTimeout = GetCommandTimeoutSeconds();

                da.OldParamID = oldParameter.Id;
                da.NewParamID = newParameter.Id;

                return da.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Pairs old and new parameters by case-insensitive name, taking the first match, and
        /// remaps each pair's values. A matched new parameter is removed from the new list, so it
        /// matches only once. After the loop the remaining entries are logged as unmatched and the
        /// matched ones are appended back. Example: old A and B with new b and C remap B to b, log
        /// C, and leave the list as C, b.
        /// </summary>
        public void RemapParameterValues(SsrsReportDefinition oldRepDef, SsrsReportDefinition newRepDef, SqlConnection sqlConn,
                                        SqlTransaction transaction)
        {
            Logger.Info("Remap parameter values for " + oldRepDef.ReportDefinition.Name);

            var matchedParametersList = new List<SsrsReportParameter>();

            foreach (var oldParameter in oldRepDef.ReportParameters)
            {
                SsrsReportParameter matchedParameter = null;
                foreach (var newParameter in newRepDef.ReportParameters)
                {
                    if (string.Compare(oldParameter.Name, newParameter.Name, StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        matchedParameter = newParameter;
                        break;
                    }
                }
                if (matchedParameter != null)
                {
                    matchedParametersList.Add(matchedParameter);

                    RemapParameterValues(oldParameter, matchedParameter, sqlConn, transaction);
                    // The removal happens after the inner loop has exited through break, so that
                    // enumeration is no longer running when the list changes.
                    newRepDef.ReportParameters.Remove(matchedParameter);
                }
                else
                {
                    Logger.Warn("Can not match parameter '{0}' index {1} in report definition '{2}', UID: {3}.",
                                oldParameter.Name, oldParameter.Index,
                                oldRepDef.ReportDefinition.Name,
                                oldRepDef.ReportDefinition.UID);
                }
            }

            var strBuilder = new StringBuilder();
            strBuilder.AppendLine("New unmatched parameters:");
            foreach (var newParam in newRepDef.ReportParameters)
            {
                strBuilder.AppendLine(newParam.Name + " Index: " + newParam.Index.ToString());
            }
            Logger.Info(strBuilder.ToString());
            newRepDef.ReportParameters.AddRange(matchedParametersList);
        }

        /// <summary>
        /// Starts and owns a transaction on the caller's connection. It first repoints reports from
        /// the old definition id to the new one, then remaps the parameter values. Both steps
        /// commit together, or the transaction is rolled back and the exception rethrown. The
        /// connection must not already have an active transaction, since SqlClient rejects parallel
        /// transactions.
        /// </summary>
        public void ProcessMovedDefinition(SsrsReportDefinition oldRepDef, SsrsReportDefinition newRepDef, SqlConnection sqlConn)
        {
            SqlTransaction transaction = sqlConn.BeginTransaction();
            try
            {
                UpdateReportDefinitionID_ForReports(oldRepDef.ReportDefinition.ID, newRepDef.ReportDefinition.ID, sqlConn, transaction);

                RemapParameterValues(oldRepDef, newRepDef, sqlConn, transaction);


                transaction.Commit();
            }
            catch (Exception e)
            {
                transaction.Rollback();
                throw;
            }
        }

        /// <summary>
        /// Returns the number of rows the update reported, within the caller's transaction.
        /// </summary>
        public int UpdateReportDefinitionID_ForReports(int oldId, int newId, SqlConnection sqlConn, SqlTransaction transaction)
        {
            using (var da = new rs_UpdateReportDefinitionID_ForReports(sqlConn, transaction))
            {
                da.CommandTimeout = GetCommandTimeoutSeconds();

                da.OldReportDefinitionID = oldId;
                da.NewReportDefinitionID = newId;

                return da.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Writes every parameter value of the report in the caller's transaction. What goes into
        /// the two values depends on the type: business views store the value twice, and custom
        /// filters store the SQL from CustomFilter2Sql plus the raw text. Report sections store the
        /// raw value twice, and other types store the value with a null additional value. Empty
        /// business-view and custom-filter values become null.
        /// </summary>
        public void ProcessReportParamValues(SsrsReport rpt, SqlConnectionExt sqlConn, SqlTransaction transaction)
        {
            foreach (var param in rpt.ReportParameters)
            {
                switch (param.ParamTypeTyped)
                {
                    case SsrsReportParameterType.BusinessView:
                        {
                            SetReportParameterValue(rpt.rs_Report.Id, param.Id,
                                String.IsNullOrEmpty(param.Value) ? null : param.Value,
                                String.IsNullOrEmpty(param.Value) ? null : param.Value,
                                sqlConn.Connection, transaction);
                        }
                        break;
                    case SsrsReportParameterType.CustomFilter:
                        {
                            SetReportParameterValue(rpt.rs_Report.Id,
                                                    param.Id,
                                                    String.IsNullOrEmpty(param.Value)
                                                        ? null
                                                        : SsrsReport.CustomFilter2Sql(param.Value),
                                                    param.Value,
                                                    sqlConn.Connection, transaction);
                        }
                        break;
                    case SsrsReportParameterType.ReportSections:
                        {
                            SetReportParameterValue(rpt.rs_Report.Id, param.Id, param.Value, param.Value,
                                                    sqlConn.Connection, transaction);
                        }
                        break;
                    default:
                        {
                            // A parameter of another type named exactly Custom Filter is handled
                            // like CustomFilter, so its text is also translated to SQL.
                            if (param.Name == "Custom Filter")
                            {
                                SetReportParameterValue(rpt.rs_Report.Id, param.Id,
                                                        String.IsNullOrEmpty(param.Value)
                                                            ? null
                                                            : SsrsReport.CustomFilter2Sql(param.Value), param.Value,
                                                        sqlConn.Connection, transaction);
                            }
                            else
                            {
                                SetReportParameterValue(rpt.rs_Report.Id, param.Id, param.Value, null,
                                                        sqlConn.Connection, transaction);
                            }
                        }
                        break;
                }
            }

        }

        /// <summary>
        /// Deletes the report by id, passing the current UTC time, in the caller's transaction.
        /// </summary>
        private void DeleteReport(SsrsReport rpt, SqlConnectionExt sqlConn, SqlTransaction transaction)
        {
            using (var da = new rs_DeleteReport(sqlConn.Connection, transaction))
            {
                da.Command.CommandTimeout = GetCommandTimeoutSeconds();

                da.Id = rpt.rs_Report.Id;
                da.Date = DateTime.UtcNow;

                da.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Fills the two caller-owned lists instead of returning data. An empty sid sends no
        /// filter, and a null sid is sent as null. Infrastructure ids are added once each, while
        /// type ids are added for every row, duplicates included. A row whose columns cannot be
        /// read is logged and skipped; if only TypeID fails, its infrastructure id has already been
        /// added.
        /// </summary>
        public void GetVisibleInfrastructures(string sid, List<int> infrastructures, List<int> objectTypes)
        {
            using (var sqlConn = new SqlConnectionExt(m_connectionString))
            {
                using (var da = new GetVisibleInfrastructures(sqlConn.Connection))
                {
                    if (sid != string.Empty)
                    {
                        da.SID = sid;
                    }

                    da.Command.CommandTimeout = GetCommandTimeoutSeconds();

                    SqlDataReader rdr = da.ExecuteReader();
                    if (rdr.HasRows)
                    {
                        while (QueryRepeater.Read(rdr))
                        {
                            try
                            {
                                int infrastructureID = rdr.GetInt32(rdr.GetOrdinal("InfrastructureID"));
                                if (!infrastructures.Contains(infrastructureID))
                                    infrastructures.Add(infrastructureID);

                                objectTypes.Add(rdr.GetInt32(rdr.GetOrdinal("TypeID")));
                            }
                            catch (Exception e)
                            {
                                Logger.Info("{exception}", e);
                                //Do not add to the collection if ID is wrong
                                continue;
                            }
                        }
                    }
                    rdr.Close();
                }
            }
        }

        /// <summary>
        /// Reads parameter metadata for a procedure on the caller's connection, without opening or
        /// closing it. Length, precision and scale are set only when their columns are not null, so
        /// they keep the object's defaults for types that lack them.
        /// </summary>
        public List<DbStoredProcedureParameter> GetStoredProcedureInfo(SqlConnection conn, string schemaName, string storedProcedureName)
        {
            var result = new List<DbStoredProcedureParameter>();

            using (var da = new GetStoredProcedureInfo(conn))
            {
                da.Command.CommandTimeout = GetCommandTimeoutSeconds();

                da.ProcedureName = storedProcedureName;
                da.SchemaName = schemaName;

                using (SqlDataReader rdr = da.ExecuteReader())
                {
                    if (rdr.HasRows)
                    {
                        while (rdr.Read())
                        {
                            var item = new DbStoredProcedureParameter
                                       {
                                           ParameterName = rdr.GetString(rdr.GetOrdinal("PARAMETER_NAME")),
                                           OrdinalPosition = rdr.GetInt32(rdr.GetOrdinal("ORDINAL_POSITION")),
                                           ParameterMode = rdr.GetString(rdr.GetOrdinal("PARAMETER_MODE")),
                                           DataType = rdr.GetString(rdr.GetOrdinal("DATA_TYPE"))
                                       };

                            if (!rdr.IsDBNull(rdr.GetOrdinal("CHARACTER_MAXIMUM_LENGTH")))
                            {
                                item.MaxLength = rdr.GetInt32(rdr.GetOrdinal("CHARACTER_MAXIMUM_LENGTH"));
                            }

                            if (!rdr.IsDBNull(rdr.GetOrdinal("NUMERIC_PRECISION")))
                            {
                                item.NumericPrecision = rdr.GetByte(rdr.GetOrdinal("NUMERIC_PRECISION"));
                            }

                            if (!rdr.IsDBNull(rdr.GetOrdinal("NUMERIC_SCALE")))
                            {
                                item.NumericScale = rdr.GetInt32(rdr.GetOrdinal("NUMERIC_SCALE"));
                            }

                            result.Add(item);
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Exactly one link is set per history row, chosen in this order: the template id when
        /// given, otherwise ReportID as a vmr report when isVmrReport is true, else as an rs
        /// report. Example: ReportID 7, isVmrReport true and reportTemplate 3 record template 3 and
        /// ignore 7.
        /// </summary>
        public void SetReportHistory(int ReportID, string UserBy, bool isVmrReport, int? reportTemplate)
        {
            using (var sqlConn = new SqlConnectionExt(m_connectionString))
            {
                using (var da = new rs_SetReportHistory(sqlConn.Connection))
                {
                    da.Command.CommandTimeout = GetCommandTimeoutSeconds();

                    if (reportTemplate != null)
                    {
                        da.ReportTemplate = reportTemplate.Value;
                    }
                    else if (isVmrReport)
                    {
                        da.vmr_Report = ReportID;
                    }
                    else
                    {
                        da.rs_Report = ReportID;
                    }

                    da.DateUTC = DateTime.UtcNow;
                    da.UserBy = UserBy;
                    da.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// HistoryType follows the last non-null link column checked, so when several links are
        /// set, template wins over vmr and vmr over report. With all three null, the type keeps its
        /// default.
        /// </summary>
        public List<rs_ReportHistoryRow> GetReportHistory(int nodeID)
        {
            var result = new List<rs_ReportHistoryRow>();

            using (var sqlConn = new SqlConnectionExt(m_connectionString))
            {
                using (var da = new rs_GetReportHistory(sqlConn.Connection))
                {
                    da.Command.CommandTimeout = GetCommandTimeoutSeconds();

                    da.nodeID = nodeID;
                    SqlDataReader rdr = da.ExecuteReader();
                    if (rdr.HasRows)
                    {
                        while (QueryRepeater.Read(rdr))
                        {
                            var item = new rs_ReportHistoryRow();

                            if (!rdr.IsDBNull(rdr.GetOrdinal("rs_Report")))
                            {
                                item.rs_Report = rdr.GetInt32(rdr.GetOrdinal("rs_Report"));
                                item.HistoryType = rs_ReportHistoryRow.HistoryItemType.report;
                            }

                            if (!rdr.IsDBNull(rdr.GetOrdinal("vmr_Report")))
                            {
                                item.vmr_Report = rdr.GetInt32(rdr.GetOrdinal("vmr_Report"));
                                item.HistoryType = rs_ReportHistoryRow.HistoryItemType.vmr;
                            }

                            if (!rdr.IsDBNull(rdr.GetOrdinal("ReportTemplate")))
                            {
                                item.ReportTemplate = rdr.GetInt32(rdr.GetOrdinal("ReportTemplate"));
                                item.HistoryType = rs_ReportHistoryRow.HistoryItemType.template;
                            }

                            if (!rdr.IsDBNull(rdr.GetOrdinal("Date")))
                            {
                                item.Date = rdr.GetDateTime(rdr.GetOrdinal("Date"));
                            }
                            result.Add(item);
                        }
                    }
                    rdr.Close();
                }
            }
            return result;
        }

#endregion

        #region Resources

        public ResourceLibraryRow GetResourceLibraryItem(int id)
        {
            return GetResourceLibraryItem(id, string.Empty, null, null);
        }

        /// <summary>
        /// A null id falls back to the name filter.
        /// </summary>
        public ResourceLibraryRow GetResourceLibraryItem(int? id, string name)
        {
            return GetResourceLibraryItem(id, name, null, null);
        }

        public ResourceLibraryRow GetResourceLibraryItem(int id, SqlConnection sqlConn, SqlTransaction transaction)
        {
            return GetResourceLibraryItem(id, string.Empty, sqlConn, transaction);
        }

        /// <summary>
        /// Fetches one library item on the given connection or an owned one. A non-null id is the
        /// only filter sent; the name is used only when id is null and the name is non-empty. A new
        /// empty row is returned when nothing matches, and when several rows match the fields come
        /// from the last one.
        /// </summary>
        public ResourceLibraryRow GetResourceLibraryItem(int? id, string name, SqlConnection sqlConn, SqlTransaction transaction)
        {
            var result = new ResourceLibraryRow();

            SqlConnectionExt sqlConnExt = null;
            if (sqlConn == null)
            {
                sqlConnExt = new SqlConnectionExt(m_connectionString);
                sqlConn = sqlConnExt.Connection;
            }

            var da = transaction != null
                ? new GetResourceLibrary(sqlConn, transaction)
                : new GetResourceLibrary(sqlConn);

            da.Command.CommandTimeout = GetCommandTimeoutSeconds();

            if (id != null)
            {
                da.Id = id.Value;
            }
            else if (!string.IsNullOrEmpty(name))
            {
                da.Name = name;
            }

            SqlDataReader rdr = da.ExecuteReader();
            if (rdr.HasRows)
            {
                while (rdr.Read())
                {
                    // Prepare memory stream
                    var ms = new MemoryStream();
                    var bw = new BinaryWriter(ms);

                    // Stream Data to Memory Stream
                    long retval = rdr.GetBytes(rdr.GetOrdinal("Data"), 0, null, 0, 0);

                    // Calling GetBytes with a null buffer returns the field length, which sizes
                    // the chunk. Example: a 2048-byte value gives a 2048-byte chunk filled by one
                    // read from offset 0, and the loop ends once startIndex reaches 2048.
                    var dataChunk = new byte[retval];
                    var startIndex = 0L;

                    while (startIndex < retval)
                    {
                        startIndex += rdr.GetBytes(rdr.GetOrdinal("Data"), startIndex, dataChunk, 0, (int)retval);
                        bw.Write(dataChunk);
                        bw.Flush();
                    }
                    result.Data = ms.ToArray();
                    GetEncodedFileContent("js", result.Data);
                    result.Id = rdr.GetInt32(rdr.GetOrdinal("Id"));
                    result.ResourceType = rdr.GetByte(rdr.GetOrdinal("ResourceType"));
                    result.Filename = rdr.GetString(rdr.GetOrdinal("Filename"));
                    result.ApplyChanges();
                }
            }
            rdr.Close();

            // The owned connection is disposed here; a caller's connection is left open.
            da.Dispose();
            if (sqlConnExt != null) sqlConnExt.Dispose();

            return result;
        }

        /// <summary>
        /// Stores an item on its own connection, without a transaction, and returns the id read
        /// back from the command.
        /// </summary>
        public int SetResourceLibraryItem(ResourceLibraryRow item)
        {
            var id = -1;
            using (var sqlConn = new SqlConnectionExt(m_connectionString))
            {
                id = SetResourceLibraryItem(item, sqlConn.Connection, null);
            }
            return id;
        }

        /// <summary>
        /// No extension module is passed here, so ExtensionModule becomes -1 and is not sent to the
        /// database.
        /// </summary>
        protected int SetResourceLibraryItem(string fileName, byte[] data, SqlConnection sqlConn, SqlTransaction transaction, List<ResourceTypeRow> resourceTypes)
        {
            return SetResourceLibraryItem(fileName, data, sqlConn, transaction, resourceTypes, null);
        }

        /// <summary>
        /// Builds a library row from a file, taking the resource type from the file extension. When
        /// no type matches, or the match is named xml or rdl, nothing is stored and 0 is returned.
        /// Example: chart.JS maps to a type named js, while report.rdl returns 0.
        /// </summary>
        private int SetResourceLibraryItem(string fileName, byte[] data, SqlConnection sqlConn,
                                           SqlTransaction transaction, List<ResourceTypeRow> resourceTypes, int? extensionModuleID)
        {
            ResourceLibraryRow item = new ResourceLibraryRow();
            item.Data = data;
            item.Filename = fileName;

            ResourceTypeRow type = GetResourceTypeByFileName(fileName, resourceTypes);

            if (type == null || type.Name == "xml" || type.Name == "rdl") return 0;

            item.ResourceType = (byte)type.ID;

            // -1 stands for no extension module. The writer overload checks for it and then leaves
            // the property unset.
            if (extensionModuleID != null)
            {
                item.ExtensionModule = extensionModuleID.Value;
            }
            else
            {
                item.ExtensionModule = -1;
            }

            return SetResourceLibraryItem(item, sqlConn, transaction);
        }

        private void CleanResourceLibraryItems(int ExtensionModule, SqlConnection sqlConn, SqlTransaction transaction)
        {
            using (var da = new CleanResourceLibraryItems (sqlConn))
            {
                // The adapter takes only a connection, so the transaction is attached to its
                // command afterwards. SqlClient rejects a command on a connection with a pending
                // local transaction unless the command carries that transaction.
                if (transaction != null)
                    da.Command.Transaction = transaction;

                da.Command.CommandTimeout = GetCommandTimeoutSeconds();
                da.ID = ExtensionModule;

                da.ExecuteNonQuery();
            }
        }


        /// <summary>
        /// Deletes one library item and attaches the caller's transaction the same way as
        /// CleanResourceLibraryItems.
        /// </summary>
        private void DeleteResourceLibrary(int id, SqlConnection sqlConn, SqlTransaction transaction)
        {
            using (var da = new DeleteResourceLibrary(sqlConn))
            {
                if (transaction != null)
                {
                    da.Command.Transaction = transaction;
                }

                da.Command.CommandTimeout = GetCommandTimeoutSeconds();
                da.id = id;

                da.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Writes an item and returns the command's ID after execution. The item's Id is sent in,
        /// and Data, FileName and ResourceType are always sent; ExtensionModule is sent only when
        /// it is not -1. The transaction is attached to the command, as in
        /// CleanResourceLibraryItems.
        /// </summary>
        private int SetResourceLibraryItem(ResourceLibraryRow item, SqlConnection sqlConn,
                                           SqlTransaction transaction)
        {
            var id = -1;
            using (var da = new UpdateResourceLibrary(sqlConn))
            {
                if (transaction != null)
                {
                    da.Command.Transaction = transaction;
                }

                da.Command.CommandTimeout = GetCommandTimeoutSeconds();

                da.Data = item.Data;
                da.FileName = item.Filename;
                da.ResourceType = item.ResourceType;

                if (item.ExtensionModule != -1)
                    da.ExtensionModule = item.ExtensionModule;

                da.ID = item.Id;

                da.ExecuteNonQuery();

                id = da.ID;
            }
            return id;
        }

        /// <summary>
        /// Lists the items of one resource type. Each binary Data column is read with the same
        /// length-then-chunk pattern as GetResourceLibraryItem.
        /// </summary>
        public List<ResourceLibraryRow> GetResourceLibraryHotFixes(byte resourceType)
        {
            var result = new List<ResourceLibraryRow>();
            using (var sqlConn = new SqlConnectionExt(m_connectionString))
            {
                using (var da = new GetResourceLibraryHotFixes(sqlConn.Connection))
                {
                    da.Command.CommandTimeout = GetCommandTimeoutSeconds();

                    da.ResourceType = resourceType;
                    SqlDataReader rdr = da.ExecuteReader();
                    if (rdr.HasRows)
                    {
                        while (rdr.Read())
                        {
                            // Prepare memory stream
                            var ms = new MemoryStream();
                            var bw = new BinaryWriter(ms);

                            // Stream Data to Memory Stream
                            long retval = rdr.GetBytes(rdr.GetOrdinal("Data"), 0, null, 0, 0);

                            var dataChunk = new byte[retval];
                            var startIndex = 0L;

                            while (startIndex < retval)
                            {
                                startIndex += rdr.GetBytes(rdr.GetOrdinal("Data"), startIndex, dataChunk, 0, (int)retval);
                                bw.Write(dataChunk);
                                bw.Flush();
                            }

                            var item = new ResourceLibraryRow();

                            item.Data = ms.ToArray();
                            item.Id = rdr.GetInt32(rdr.GetOrdinal("Id"));
                            item.ResourceType = rdr.GetByte(rdr.GetOrdinal("ResourceType"));
                            item.Filename = rdr.GetString(rdr.GetOrdinal("Filename"));


                            item.ApplyChanges();

                            result.Add(item);
                        }
                    }
                    rdr.Close();
                }
            }
            return result;
        }

        /// <summary>
        /// Performs the same read as GetResourceLibraryHotFixes, using the resources query for the
        /// type.
        /// </summary>
        public List<ResourceLibraryRow> GetResourceLibraryResources(byte resourceType)
        {
            var result = new List<ResourceLibraryRow>();
            using (var sqlConn = new SqlConnectionExt(m_connectionString))
            {
                using (var da = new GetResourceLibraryResources(sqlConn.Connection))
                {
                    da.Command.CommandTimeout = GetCommandTimeoutSeconds();


                    da.ResourceType = resourceType;
                    SqlDataReader rdr = da.ExecuteReader();
                    if (rdr.HasRows)
                    {
                        while (rdr.Read())
                        {
                            // Prepare memory stream
                            var ms = new MemoryStream();
                            var bw = new BinaryWriter(ms);

                            // Stream Data to Memory Stream
                            long retval = rdr.GetBytes(rdr.GetOrdinal("Data"), 0, null, 0, 0);

                            var dataChunk = new byte[retval];
                            var startIndex = 0L;

                            while (startIndex < retval)
                            {
                                startIndex += rdr.GetBytes(rdr.GetOrdinal("Data"), startIndex, dataChunk, 0, (int)retval);
                                bw.Write(dataChunk);
                                bw.Flush();
                            }

                            var item = new ResourceLibraryRow();

                            item.Data = ms.ToArray();
                            item.Id = rdr.GetInt32(rdr.GetOrdinal("Id"));
                            item.ResourceType = rdr.GetByte(rdr.GetOrdinal("ResourceType"));
                            item.Filename = rdr.GetString(rdr.GetOrdinal("Filename"));

                            item.ApplyChanges();

                            result.Add(item);
                        }
                    }
                    rdr.Close();
                }
            }
            return result;
        }

        /// <summary>
        /// Reads all resource types. GetResourceTypeByFileName matches file extensions against
        /// their Name values, so write paths load this list once and pass it into each resource
        /// write.
        /// </summary>
        public List<ResourceTypeRow> GetResourceTypes()
        {
            var result = new List<ResourceTypeRow>();
            using (var sqlConn = new SqlConnectionExt(m_connectionString))
            {
                using (var da = new GetResourceType(sqlConn.Connection))
                {
                    da.Command.CommandTimeout = GetCommandTimeoutSeconds();


                    SqlDataReader rdr = da.ExecuteReader();
                    if (rdr.HasRows)
                    {
                        while (rdr.Read())
                        {
                            var item = new ResourceTypeRow();
                            item.ID = rdr.GetByte(rdr.GetOrdinal("ID"));
                            item.MIMEType = rdr.GetString(rdr.GetOrdinal("MIMEType"));
                            item.Name = rdr.GetString(rdr.GetOrdinal("Name"));
                            item.ApplyChanges();
                            result.Add(item);
                        }
                    }
                    rdr.Close();
                }
            }

            return result;
        }

        /// <summary>
        /// Strips the dots from the extension, lowercases it, and returns the first type whose Name
        /// equals it exactly, or null when none does. Example: Report.CSS gives css.
        /// </summary>
        public static ResourceTypeRow GetResourceTypeByFileName(string filename, List<ResourceTypeRow> resourceTypes)
        {
            var ext = GetFileExtension(filename).Replace(".", "").ToLower();
            return resourceTypes.Find(delegate (ResourceTypeRow item) { return item.Name == ext; });
        }

        public static string GetFileExtension(string fileName)
        {
            // Returns the text from the last dot on, dot included. A dot at position 0 does not
            // count, so .gitignore yields an empty string, while a.b.js yields .js.
            int index = fileName.LastIndexOf('.');
            return index > 0 ? fileName.Substring(index) : string.Empty;
        }

        /// <summary>
        /// Decodes the bytes as UTF-8 only when an extension is given; otherwise it returns an
        /// empty string without reading them. A leading U+FEFF left by the decoder is removed, so a
        /// file saved with a byte order mark reads the same as one without.
        /// </summary>
        public static string GetEncodedFileContent(string extension, byte[] bytes)
        {
            var result = string.Empty;

            if (!string.IsNullOrEmpty(extension))
            {
                result = Encoding.UTF8.GetString(bytes);
            }

            if(result.StartsWith(ByteOrderMarkUtf8, StringComparison.Ordinal))
                result = result.Remove(0, ByteOrderMarkUtf8.Length);
            
            return result;
        }
        #endregion

        #region Obsolete
        /// <summary>
        /// Obsolete wrappers that run the session-based cache steps with LAST_SESSION.
        /// </summary>
        [Obsolete("Use UpdateSSRSCache(int sessionID) Method")]
        public void UpdateSSRSCache()
        {
            UpdateSSRSCache(LAST_SESSION);
        }

        [Obsolete("Use CommitSSRSCache(int sessionID) Method")]
        public void CommitSSRSCache()
        {
            CommitSSRSCache(LAST_SESSION);
        }

        [Obsolete("Use RollbackSSRSCache(int sessionID) Method")]
        public void RollbackSSRSCache()
        {
            RollbackSSRSCache(LAST_SESSION);
        }
        #endregion Obsolete
    }
}
