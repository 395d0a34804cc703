/*
 * Base for classes that load backup agents, protected groups and the relations between them for
 * one backup server, each mapped to a type the subclass picks. Subclasses supply the three
 * Read...Row methods. The protected Retrieve methods run the matching command against
 * DBProvider.ConnectionString and yield one mapped item per row. Because they are iterators,
 * nothing touches the database until enumeration starts, each new enumeration reruns the query,
 * and the connection stays open until the loop ends or the enumerator is disposed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using DBReporter.DataAdapters;
using DBPrivate;

namespace DBReporter.DBClasses
{
    public abstract class DBProviderMonitorBackup<TBpAgent, TBpProtectedGroup, TBpAgentProtectedGroupRelation>
    {
        /// <summary>
        /// Called once per row with the live reader as the record; copy values out during the call,
        /// because the reader moves to the next row afterwards.
        /// </summary>
        protected abstract TBpAgent ReadBpAgentRow(IDataRecord record);
        protected abstract TBpProtectedGroup ReadBpProtectedGroupRow(IDataRecord record);
        protected abstract TBpAgentProtectedGroupRelation ReadBpAgentProtectedGroupRelationRow(IDataRecord record);

        protected IEnumerable<TBpAgent> RetrieveBpAgentsFromDB(String backupServerUid)
        {
            // CommandBehavior.CloseConnection closes the connection together with the reader. No
            // command timeout is set here, unlike the dashboard and tag methods.
            using (var sqlConn = new SqlConnectionExt(DBProvider.ConnectionString))
            using (var sqlCmd = new RetrieveBpAgents(sqlConn.Connection, backupServerUid))
            using (var reader = sqlCmd.ExecuteReader(CommandBehavior.CloseConnection))
            {
                if (reader.HasRows)
                {
                    while (reader.Read())
                    {
                        yield return ReadBpAgentRow(reader);
                    }
                }
                reader.Close();
            }
        }
        protected IEnumerable<TBpProtectedGroup> RetrieveBpProtectedGroupsFromDB(String backupServerUid)
        {
            using (var sqlConn = new SqlConnectionExt(DBProvider.ConnectionString))
            using (var sqlCmd = new RetrieveBpProtectedGroups(sqlConn.Connection, backupServerUid))
            using (var reader = sqlCmd.ExecuteReader(CommandBehavior.CloseConnection))
            {
                if (reader.HasRows)
                {
                    while (reader.Read())
                    {
                        yield return ReadBpProtectedGroupRow(reader);
                    }
                }
                reader.Close();
            }
        }

        protected IEnumerable<TBpAgentProtectedGroupRelation> RetrieveBpAgentToProtectedGroupRelationsFromDB(String backupServerUid)
        {
            using (var sqlConn = new SqlConnectionExt(DBProvider.ConnectionString))
            using (var sqlCmd = new RetrieveBpAgentToProtectedGroupRelations(sqlConn.Connection, backupServerUid))
            using (var reader = sqlCmd.ExecuteReader(CommandBehavior.CloseConnection))
            {
                if (reader.HasRows)
                {
                    while (reader.Read())
                    {
                        yield return ReadBpAgentProtectedGroupRelationRow(reader);
                    }
                }
                reader.Close();
            }
        }
    }
}
