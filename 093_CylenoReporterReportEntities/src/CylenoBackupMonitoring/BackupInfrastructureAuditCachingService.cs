/*
 * Carries the same thirteen audit columns as BackupInfrastructureAudit, with identical names and
 * types, plus group as a string and value as a decimal?. It is tagged with the same GUID string as
 * that class but with "dsData" as the data set name, and like it holds only nullable Column-mapped
 * properties.
 */
#pragma warning disable

using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;


namespace Cyleno.Reporter.ReportEntities.CylenoBackupMonitoring
{
	[ ReportEntity("3e3667c9-3b92-46cf-ab03-a435d431379e", "dsData", "OutputTableName")]
	public partial class BackupInfrastructureAuditCachingService
	{
        /// <summary>
        /// The trailing Column attributes apply to the property on the following line. Because the
        /// two audit classes share thirteen column names and types, a type change made in only one
        /// of them makes the same column bind to different types in the two classes.
        /// </summary>
        [Column("section_id")]
		public Int16?		 section_id		{ get; set; }        [Column("row_id")]
		public Guid?		 row_id		{ get; set; }        [Column("object_id")]
		public Int32?		 object_id		{ get; set; }        [Column("object_type")]
		public Int16?		 object_type		{ get; set; }        [Column("type_name")]
		public string		 type_name		{ get; set; }        [Column("event_time", TypeName = "datetime")]
		public DateTime?		 event_time		{ get; set; }        [Column("event_description")]
		public string		 event_description		{ get; set; }        [Column("event_initiator")]
		public string		 event_initiator		{ get; set; }        [Column("event_initiator_id")]
		public Int64?		 event_initiator_id		{ get; set; }        [Column("object_name")]
		public string		 object_name		{ get; set; }        [Column("backup_server")]
		public string		 backup_server		{ get; set; }        [Column("ev_num")]
		public Int32?		 ev_num		{ get; set; }        [Column("event_id")]
		public Int64?		 event_id		{ get; set; }        [Column("group")]
		public string		 group		{ get; set; }        [Column("value")]
		public decimal?		 value		{ get; set; }	}
}
