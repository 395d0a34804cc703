/*
 * Binds rows of a report data set to an object of nullable properties, tagged by ReportEntity with
 * its own GUID string, "dsData" and "OutputTableName". It holds only Column-mapped properties and
 * no behavior, so counts such as number_of_backup_files or number_of_restore_points are taken as
 * given from the source rather than computed here.
 */
#pragma warning disable

using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;


namespace Cyleno.Reporter.ReportEntities.CylenoBackupMonitoring
{
	[ ReportEntity("2f099574-77e5-4a3d-8b6f-26aaf577bc59", "dsData", "OutputTableName")]
	public partial class BackupCopyJobGFSBackupFiles
	{
        /// <summary>
        /// As in the other entities, each trailing Column attribute applies to the property on the
        /// following line. Types differ from sibling classes that share these column names:
        /// section_id is Int16? here but Int32? in BackupCDPSLACompilance, and value is Int32?
        /// rather than decimal?, so a source value with a fraction or beyond the Int32 range cannot
        /// be held exactly by this property. cycle, runs_on, retention and retention_type are plain
        /// strings, with no parsing here.
        /// </summary>
        [Column("section_id")]
		public Int16?		 section_id		{ get; set; }        [Column("row_id")]
		public Guid?		 row_id		{ get; set; }        [Column("bs_id")]
		public Int64?		 bs_id		{ get; set; }        [Column("bs_name")]
		public string		 bs_name		{ get; set; }        [Column("job_uid")]
		public Guid?		 job_uid		{ get; set; }        [Column("job_name")]
		public string		 job_name		{ get; set; }        [Column("job_type")]
		public string		 job_type		{ get; set; }        [Column("creation_date", TypeName = "datetime")]
		public DateTime?		 creation_date		{ get; set; }        [Column("repository_id")]
		public Int64?		 repository_id		{ get; set; }        [Column("repository_uid")]
		public Guid?		 repository_uid		{ get; set; }        [Column("repository_name")]
		public string		 repository_name		{ get; set; }        [Column("size")]
		public Int64?		 size		{ get; set; }        [Column("cycle")]
		public string		 cycle		{ get; set; }        [Column("runs_on")]
		public string		 runs_on		{ get; set; }        [Column("retention")]
		public string		 retention		{ get; set; }        [Column("retention_type")]
		public string		 retention_type		{ get; set; }        [Column("restore_point_name")]
		public string		 restore_point_name		{ get; set; }        [Column("stored_vms")]
		public Int32?		 stored_vms		{ get; set; }        [Column("removal_date", TypeName = "datetime")]
		public DateTime?		 removal_date		{ get; set; }        [Column("created_by_job")]
		public string		 created_by_job		{ get; set; }        [Column("number_of_backup_files")]
		public Int32?		 number_of_backup_files		{ get; set; }        [Column("number_of_gfs_jobs")]
		public Int32?		 number_of_gfs_jobs		{ get; set; }        [Column("number_of_restore_points")]
		public Int32?		 number_of_restore_points		{ get; set; }        [Column("key")]
		public string		 key		{ get; set; }        [Column("group")]
		public string		 group		{ get; set; }        [Column("value")]
		public Int32?		 value		{ get; set; }        [Column("color")]
		public string		 color		{ get; set; }	}
}
