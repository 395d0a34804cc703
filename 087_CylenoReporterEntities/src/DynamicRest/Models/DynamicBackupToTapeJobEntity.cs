/*
 * Defines the row shape for backup-to-tape job data and links it to
 * [rest].[sp_Vbr_Jobs_backupToTapeJobs] through the FullTableName parameter. Every property
 * carries [SqlCreatable], so each one becomes a column with a type mapped from its CLR type.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using Cyleno.Reporter.Entities.DynamicRest.Models.ServiceClasses;

namespace Cyleno.Reporter.Entities.DynamicRest.Models
{
    [RelatedStoredProcedure(StoredProcedureName = "[rest].[sp_Vbr_Jobs_backupToTapeJobs]", ParameterName = "FullTableName")]
    public class DynamicBackupToTapeJobEntity : Interfaces.IDynamicDataSet
    {
        [SqlCreatable]
        public Guid BackupToTapeJobUid { get; set; }

        [SqlCreatable]
        public Int64 BackupServerId { get; set; }

        [SqlCreatable]
        [Column("LastRun", TypeName = "datetime")]
        public DateTime? LastRun { get; set; }

        /// <summary>
        /// A nullable int is unwrapped before mapping, so this column becomes "[AvgDurationSec] INT
        /// NULL".
        /// </summary>
        [SqlCreatable]
        public Int32? AvgDurationSec { get; set; }

        [SqlCreatable]
        public Int32? LastRunDurationSec { get; set; }

        [SqlCreatable]
        public String Description { get; set; }

        [SqlCreatable]
        public String Name { get; set; }

        [SqlCreatable]
        public Int32 Status { get; set; }

        [SqlCreatable]
        public String Failures { get; set; }

        [SqlCreatable]
        public String RawFailures { get; set; }

        [SqlCreatable]
        public String RawWarnings { get; set; }

        /// <summary>
        /// An Int64? maps to BIGINT, and its nullability gives "[LastTransferredDataBytes] BIGINT
        /// NULL".
        /// </summary>
        [SqlCreatable]
        public Int64? LastTransferredDataBytes { get; set; }
    }
}
