/*
 * Entity class that maps one row of a cloud policy table: each property is bound by a Column
 * attribute to a column of the same name, and Id is the primary key.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Cyleno.Reporter.Entities.Utilities;

namespace Cyleno.Reporter.Entities.TmpTables
{
    public class CloudPoliciesModel
    {
        /// <summary>
        /// The database does not generate Id (DatabaseGeneratedOption.None), so whoever inserts
        /// rows must supply a unique value.
        /// </summary>
        [Key]
        [Column("Id")]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int Id { get; set; }

        [Column("PolicyUid")]
        public Guid PolicyUid { get; set; }

        [Column("PolicyName")]
        public string PolicyName { get; set; }

        /// <summary>
        /// State is nullable, unlike the other integer codes, so a row may have no state at all.
        /// </summary>
        [Column("State")]
        public int? State { get; set; }

        [Column("InstancesCount")]
        public int InstancesCount { get; set; }

        [Column("Platform")]
        public int Platform { get; set; }

        [Column("InstanceType")]
        public int InstanceType { get; set; }

        [Column("BackupServerId")]
        public long BackupServerId { get; set; }

        [Column("BackupServerName")]
        public string BackupServerName { get; set; }

        /// <summary>
        /// Each Last... date is nullable but is paired with a non-nullable int status, so a row
        /// with no date still carries a status value.
        /// </summary>
        [Column("LastSnapshotDate")]
        public DateTime? LastSnapshotDate { get; set; }

        [Column("LastSnapshotStatus")]
        public int LastSnapshotStatus { get; set; }

        [Column("LastBackupDate")]
        public DateTime? LastBackupDate { get; set; }

        [Column("LastBackupStatus")]
        public int LastBackupStatus { get; set; }

        [Column("LastReplicationDate")]
        public DateTime? LastReplicationDate { get; set; }

        [Column("LastReplicationStatus")]
        public int LastReplicationStatus { get; set; }

        [Column("LastArchiveDate")]
        public DateTime? LastArchiveDate { get; set; }

        [Column("LastArchiveStatus")]
        public int LastArchiveStatus { get; set; }

        [Column("InstanceId")]
        public string InstanceId { get; set; }

        [Column("InstanceName")]
        public string InstanceName { get; set; }
    }
}
