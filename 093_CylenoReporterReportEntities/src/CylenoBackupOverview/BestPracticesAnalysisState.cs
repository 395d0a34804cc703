/*
 * Describes one row of a best-practices report as a plain class with no behaviour. Each property
 * is bound by a Column attribute to the result column of the same name. ReportEntity registers the
 * class under a GUID-formatted string and the names "dsData" and "OutputTableName". Every
 * value-type property is nullable, so a row that fills only some of its column groups leaves the
 * rest null rather than zero.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Cyleno.Reporter.ReportEntities.ReportEntityRegistration;

namespace Cyleno.Reporter.ReportEntities.CylenoBackupOverview
{
    /// <summary>
    /// The first argument is a GUID-formatted string, and each class in this namespace passes its
    /// own value.
    /// </summary>
    [ReportEntity("12c3d57c-7e0f-425a-b336-08b766e10234", "dsData", "OutputTableName")]
    public class BestPracticesAnalysisState
    {
        [Column("section_id")]
        public Int16? section_id { get; set; }

        [Column("row_id")]
        public Guid? row_id { get; set; }

        [Column("server_id")]
        public Int64? server_id { get; set; }

        [Column("server_name")]
        public string server_name { get; set; }

        /// <summary>
        /// TypeName sets the store type to datetime instead of leaving it to the provider's default
        /// for DateTime.
        /// </summary>
        [Column("last_check", TypeName = "datetime")]
        public DateTime? last_check { get; set; }

        [Column("bp_id")]
        public Int64? bp_id { get; set; }

        [Column("bp_name")]
        public string bp_name { get; set; }

        [Column("bp_check_result_id")]
        public int? bp_check_result_id { get; set; }

        [Column("bp_check_result")]
        public string bp_check_result { get; set; }

        [Column("bp_server_status")]
        public string bp_server_status { get; set; }

        [Column("recommendation")]
        public string recommendation { get; set; }

        /// <summary>
        /// Passed and total counts come as separate nullable columns, with related text in the
        /// matching _bp column; no ratio is computed here.
        /// </summary>
        [Column("bi_sec_passed")]
        public int? bi_sec_passed { get; set; }

        [Column("bi_sec_total")]
        public int? bi_sec_total { get; set; }

        [Column("bi_sec_bp")]
        public string bi_sec_bp { get; set; }

        [Column("pr_con_passed")]
        public int? pr_con_passed { get; set; }

        [Column("pr_con_total")]
        public int? pr_con_total { get; set; }

        [Column("pr_con_bp")]
        public string pr_con_bp { get; set; }

        [Column("bp_suppressed")]
        public int? bp_suppressed { get; set; }


        /// <summary>
        /// These count columns sit in the same flat row as the per-server detail columns above, and
        /// any of them may be null for a given row.
        /// </summary>
        [Column("servers_total")]
        public int? servers_total { get; set; }

        [Column("passed")]
        public int? passed { get; set; }

        [Column("not_implemented")]
        public int? not_implemented { get; set; }

        [Column("unable_to_detect")]
        public int? unable_to_detect { get; set; }

        [Column("other")]
        public int? other { get; set; }

        [Column("not_checked")]
        public int? not_checked { get; set; }

        [Column("less_week")]
        public int? less_week { get; set; }

        [Column("week_to_month")]
        public int? week_to_month  { get; set; }

        [Column("more_month")]
        public int? more_month { get; set; }

        [Column("key")]
        public string key { get; set; }

        /// <summary>
        /// The Column string sets the exact name group, which is a contextual keyword in C# but
        /// still legal as a property name.
        /// </summary>
        [Column("group")]
        public string group { get; set; }

        [Column("value")]
        public int? value { get; set; }

        [Column("color")]
        public string color { get; set; }

        [Column("chart_order")]
        public int? chart_order { get; set; }
    }
}
