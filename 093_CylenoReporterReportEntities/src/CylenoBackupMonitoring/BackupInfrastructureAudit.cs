/*
 * Maps rows of the "dsCollectingData" data set into nullable properties. The ReportEntity
 * attribute uses the same GUID string as BackupInfrastructureAuditCachingService, which names
 * "dsData" instead, so the data set name is the only attribute argument that differs between the
 * two.
 */
#pragma warning disable

using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;


namespace Cyleno.Reporter.ReportEntities.CylenoBackupMonitoring
{
	[ ReportEntity("3e3667c9-3b92-46cf-ab03-a435d431379e", "dsCollectingData", "OutputTableName")]
	public partial class BackupInfrastructureAudit
	{
        /// <summary>
        /// Each trailing Column attribute binds the property on the next line. event_time uses the
        /// "datetime" column type, and nothing here records a time zone for it. object_type is
        /// Int16? while object_id is Int32?.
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
		public Int64?		 event_id		{ get; set; }	}
}
