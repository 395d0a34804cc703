/*
 * Holds one row of a result set as nullable properties bound by name to columns. A row names a
 * backup server and job, a ds id and name with a decimal mult, and one job session's root GUID,
 * start time, VM count and transfer and target sizes. Grand total columns and total_price are
 * carried on the same row.
 */
using Microsoft.EntityFrameworkCore;
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace Cyleno.Reporter.ReportEntities.CylenoBackupBilling
{
    [ReportEntity("dbf6083f-a3f1-4b63-b565-ab26cdd5f7bd", "dsData", "OutputTableName")]
    public class BackupReplicaBilling
    {
        [Column("section_id")]
        public int? section_id { get; set; }
        [Column("row_id")]
        public Guid? row_id { get; set; }
        [Column("bp_server_id")]
        public long? bp_server_id { get; set; }
        [Column("bp_server_name")]
        public string bp_server_name { get; set; }
        [Column("job_uid")]
        public Guid? job_uid { get; set; }
        [Column("job_name")]
        public string job_name { get; set; }
        [Column("ds_id")]
        public long? ds_id { get; set; }
        [Column("ds_name")]
        public string ds_name { get; set; }
        [Column("mult")]
        public decimal? mult { get; set; }
        [Column("job_session_root_uid")]
        public Guid? job_session_root_uid { get; set; }
        /// <summary>
        /// TypeName fixes this column's store type to datetime, as for the date columns in the
        /// other row types.
        /// </summary>
        [Column("job_session_start_time", TypeName = "datetime")]
        public DateTime? job_session_start_time { get; set; }
        [Column("job_session_succesesd_vms")]
        public int? job_session_succesesd_vms { get; set; }
        [Column("transfered_to_target")]
        public long? transfered_to_target { get; set; }
        [Column("total_size_at_target")]
        public long? total_size_at_target { get; set; }
        /// <summary>
        /// The grand total columns sit beside the per-session ones on each row. Counts are int? and
        /// sizes are long?, matching the widths of their per-session counterparts.
        /// </summary>
        [Column("succesesd_vms_grand_total")]
        public int? succesesd_vms_grand_total { get; set; }
        [Column("total_size_at_target_grand_total")]
        public long? total_size_at_target_grand_total { get; set; }
        [Column("transfered_to_target_grand_total")]
        public long? transfered_to_target_grand_total { get; set; }
        [Column("total_price")]
        public decimal? total_price { get; set; }
    }
}
