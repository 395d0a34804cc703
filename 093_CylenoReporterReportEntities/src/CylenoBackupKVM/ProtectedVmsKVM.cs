/*
 * Declares a column-mapped row shape for a report data set on protected virtual machines, in the
 * CylenoBackupKVM namespace rather than CylenoBackupForMicrosoft365. Its using directives sit
 * outside the namespace, which has the same effect here as placing them inside. The columns cover
 * server, VM identity and location, job and policy, restore points, last backup, RPO text,
 * category and chart fields. All value types are nullable.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using Cyleno.Reporter.Sdk;
using Cyleno.Reporter.Sdk.BindingAttributes;

namespace Cyleno.Reporter.ReportEntities.CylenoBackupKVM
{
    [ReportEntity("1e552fb4-ea23-4297-baa0-07021230c91a", "dsData", "OutputTableName")]
    public class ProtectedVmsKVM
    {
        [Column("section_id")]
        public int? section_id { get; set; }

        [Column("row_id")]
        public Guid? row_id { get; set; }

        /// <summary>
        /// The server reference is bp_server_id here, not vbm_server_id as in the Microsoft 365
        /// entities.
        /// </summary>
        [Column("bp_server_id")]
        public long? bp_server_id { get; set; }

        [Column("bs_name")]
        public string bs_name { get; set; }

        [Column("vm_uid")]
        public Guid? vm_uid { get; set; }

        [Column("hierarchy_ref")]
        public string hierarchy_ref { get; set; }

        [Column("vm_name")]
        public string vm_name { get; set; }

        [Column("platform")]
        public string platform { get; set; }

        [Column("location_id")]
        public Guid? location_id { get; set; }

        [Column("location")]
        public string location { get; set; }

        [Column("job_uid")]
        public Guid? job_uid { get; set; }

        [Column("job_name")]
        public string job_name { get; set; }

        [Column("backup_policy_tag")]
        public string backup_policy_tag { get; set; }
              
        [Column("backup_target")]
        public string backup_target { get; set; }

        /// <summary>
        /// This count is int, while available_restore_count further down is long, and both are
        /// separate columns.
        /// </summary>
        [Column("available_restore_point_count")]
        public int? available_restore_point_count { get; set; }

        [Column("last_backup_date", TypeName = "datetime")]
        public DateTime? last_backup_date { get; set; }

        [Column("last_status")]
        public string last_status { get; set; }

        /// <summary>
        /// within_rpo_original and within_rpo are both strings, and the class does not derive one
        /// from the other.
        /// </summary>
        [Column("within_rpo_original")]
        public string within_rpo_original { get; set; }

        [Column("within_rpo")]
        public string within_rpo { get; set; }

        [Column("category")]
        public string category { get; set; }

        /// <summary>
        /// This is a numeric companion to category, so ordering by it avoids comparing the category
        /// text.
        /// </summary>
        [Column("category_order")]
        public int? category_order { get; set; }

        [Column("key")]
        public string key { get; set; }

        [Column("group")]
        public string group { get; set; }

        [Column("value")]
        public int? value { get; set; }

        [Column("color")]
        public string color { get; set; }

        /// <summary>
        /// The last backup date appears three times: last_backup_date as datetime, this text
        /// column, and last_backup_date_date as datetime again. Nothing here keeps the three in
        /// step.
        /// </summary>
        [Column("last_backup_date_txt")]
        public string last_backup_date_txt { get; set; }

        [Column("last_backup_date_date", TypeName = "datetime")]
        public DateTime? last_backup_date_date { get; set; }
                      
        [Column("available_restore_count")]
        public long? available_restore_count { get; set; }

    }
}
