/*
 * Defines the row shape for agent backup job data, so that SqlStatementGenerator can build a
 * matching CREATE TABLE statement from it. Each [SqlCreatable] property becomes one column, and
 * the class attribute records the [rest].[sp_Vbr_Jobs_agentBackupJobs] procedure with
 * FullTableName as its parameter name.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using Cyleno.Reporter.Entities.DynamicRest.Models.ServiceClasses;

namespace Cyleno.Reporter.Entities.DynamicRest.Models
{
    [RelatedStoredProcedure(StoredProcedureName = "[rest].[sp_Vbr_Jobs_agentBackupJobs]", ParameterName = "FullTableName")]
    public class DynamicAgentBackupJobs : Interfaces.IDynamicDataSet
    {
        [SqlCreatable]
        public Guid AgentBackupJobUid { get; set; }

        [SqlCreatable]
        public Int64 BackupServerId { get; set; }

        /// <summary>
        /// The Column name replaces the property name, and the nullable int is unwrapped to INT, so
        /// the generated column is "[platform] INT NULL".
        /// </summary>
        [SqlCreatable]
        [Column("platform")]
        public Int32? Platform { get; set; }

        [SqlCreatable]
        [Column("platform_id")]
        public Guid? PlatformId { get; set; }

        /// <summary>
        /// The generator reads only Column.Name, so TypeName has no effect on the generated SQL;
        /// DateTime? still maps to DATETIME NULL.
        /// </summary>
        [SqlCreatable]
        [Column("LastRun", TypeName = "datetime")]
        public DateTime? LastRun { get; set; }

        [SqlCreatable]
        public Int32? AvgDurationSec { get; set; }

        [SqlCreatable]
        public Int32? LastRunDurationSec { get; set; }

        [SqlCreatable]
        public String Description { get; set; }

        [SqlCreatable]
        public String Name { get; set; }

        [SqlCreatable]
        public Int32? Status { get; set; }

        [SqlCreatable]
        public String Failures { get; set; }

        [SqlCreatable]
        public String RawFailures { get; set; }

        [SqlCreatable]
        public String RawWarnings { get; set; }

        [SqlCreatable]
        public Int64? LastTransferredDataBytes { get; set; }

    }
}
