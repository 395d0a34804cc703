/*
 * Describes a report result row that is mapped column by column through Column attributes; every
 * property is nullable, so missing values load as null. After the identifiers and the include and
 * exclude names it ends with key, group, value and color columns, where value is an Int32.
 */
using Microsoft.EntityFrameworkCore;
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace Cyleno.Reporter.ReportEntities.CylenoBackupOverview
{
    [ReportEntity("5266be2d-3744-4e6b-9d7d-5f290d8d38c4","dsData","OutputTableName")]
    public class BackupJobDataExclusions
    {
        [Column("section_id")]
        public Int32? section_id { get; set; }
        [Column("row_id")]
        public Guid? row_id { get; set; }
        [Column("bp_server_id")]
        public Int32? bp_server_id { get; set; }
        [Column("bs_name")]
        public String? bs_name { get; set; }
        [Column("obj_uid")]
        public Guid? obj_uid { get; set; }
        [Column("job_uid")]
        public Guid? job_uid { get; set; }
        [Column("job_name")]
        public String? job_name { get; set; }
        [Column("include_name")]
        public String? include_name { get; set; }
        [Column("include_type")]
        public String? include_type { get; set; }
        [Column("excluded_name")]
        public String? excluded_name { get; set; }
        [Column("excluded_type")]
        public String? excluded_type { get; set; }
        [Column("status")]
        public String? status { get; set; }
        [Column("category")]
        public String? category { get; set; }
        /// <summary>
        /// group is a contextual keyword in C#, so it is valid as a property name here, and the
        /// Column attribute gives the result column names key and group exactly as written.
        /// </summary>
        [Column("key")]
        public String? key { get; set; }
        [Column("group")]
        public String? group { get; set; }
        [Column("value")]
        public Int32? value { get; set; }
        [Column("color")]
        public String? color { get; set; }
    }
}
