/*
 * Defines the row shape for backup copy job data and links it to
 * [rest].[sp_Vbr_Jobs_backupCopyJobs] through the FullTableName parameter. Each [SqlCreatable]
 * property becomes a column named after the property.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using Cyleno.Reporter.Entities.DynamicRest.Models.ServiceClasses;

namespace Cyleno.Reporter.Entities.DynamicRest.Models
{
    [RelatedStoredProcedure(StoredProcedureName = "[rest].[sp_Vbr_Jobs_backupCopyJobs]", ParameterName = "FullTableName")]
    public class DynamicBackupCopyJobEntity : Interfaces.IDynamicDataSet
    {
        [SqlCreatable]
        public Guid BackupCopyJobUid { get; set; }

        [SqlCreatable]
        public Int64 BackupServerId { get; set; }

        [SqlCreatable]
        [Column("LastRun", TypeName = "datetime")]
        public DateTime? LastRun { get; set; }

        [SqlCreatable]
        public String Description { get; set; }

        [SqlCreatable]
        public String Name { get; set; }

        /// <summary>
        /// Because this Int32 is not nullable, the column is "[Status] INT NOT NULL", unlike the
        /// nullable Status in the agent job shape.
        /// </summary>
        [SqlCreatable]
        public Int32 Status { get; set; }

        [SqlCreatable]
        public String Failures { get; set; }

        [SqlCreatable]
        public String RawFailures { get; set; }

        [SqlCreatable]
        public String RawWarnings { get; set; }
    }
}
