/*
 * Declares the row shape for a report data set about backup job runs. Each public property is
 * mapped by a Column attribute to a column of the same name. Every property is either a string or
 * a nullable value type, so a missing column value is read as null rather than a default such as
 * 0. The ReportEntity attribute gives the class an identifier string plus the literals "dsData"
 * and "OutputTableName". The class has no behaviour of its own; it only takes values that the code
 * reading these attributes puts into it.
 */
namespace Cyleno.Reporter.ReportEntities.CylenoBackupForMicrosoft365
{
    using System;
    using System.ComponentModel.DataAnnotations.Schema;
    using Cyleno.Reporter.Sdk;
    using Cyleno.Reporter.Sdk.BindingAttributes;

    /// <summary>
    /// Each entity class in these files carries a different identifier as the first ReportEntity
    /// argument, while the other two arguments are the same on all of them.
    /// </summary>
    [ReportEntity("2e0279ea-8d2d-45e2-969b-e527199ec24f", "dsData", "OutputTableName")]
    public class JobHistory
    {
        /// <summary>
        /// The Column attribute fixes the column name, so renaming the property alone leaves the
        /// mapped column as "section_id".
        /// </summary>
        [Column("section_id")]
        public int? section_id { get; set; }

        [Column("row_id")]
        public Guid? row_id { get; set; }

        [Column("vbm_server_id")]
        public long? vbm_server_id { get; set; }

        [Column("vbm_server_name")]
        public string vbm_server_name { get; set; }

        [Column("organization_uid")]
        public Guid? organization_uid { get; set; }

        [Column("organization_name")]
        public string organization_name { get; set; }

        [Column("job_uid")]
        public Guid? job_uid { get; set; }

        [Column("job_name")]
        public string job_name { get; set; }

        [Column("job_type")]
        public int? job_type { get; set; }

        [Column("job_type_name")]
        public string job_type_name { get; set; }

        /// <summary>
        /// TypeName pins this column's database type to datetime, while most other columns leave
        /// the type to the mapper.
        /// </summary>
        [Column("start_time", TypeName = "datetime")]
        public DateTime? start_time { get; set; }

        [Column("duration_sec")]
        public long? duration_sec { get; set; }

        [Column("status")]
        public string status { get; set; }

        /// <summary>
        /// This is a short, not a bool, so values other than 0 and 1 can arrive; compare it as a
        /// number rather than reading it as a flag.
        /// </summary>
        [Column("is_successful")]
        public short? is_successful { get; set; }

        [Column("processing_rate_bytes_per_sec")]
        public long? processing_rate_bytes_per_sec { get; set; }

        [Column("transferred_data_bytes")]
        public long? transferred_data_bytes { get; set; }

        [Column("processed_objects_count")]
        public long? processed_objects_count { get; set; }

        [Column("total_objects_count")]
        public long? total_objects_count { get; set; }

        /// <summary>
        /// This is a text column next to the numeric counts above, so it sorts as text: under
        /// ordinal comparison "10" comes before "9". Use processed_objects_count and
        /// total_objects_count for arithmetic or ordering.
        /// </summary>
        [Column("no_of_processed_objects")]
        public string no_of_processed_objects { get; set; }

        [Column("rank_by_average_duration")]
        public long? rank_by_average_duration { get; set; }

        [Column("average_duration_by_job_sec")]
        public long? average_duration_by_job_sec { get; set; }

        [Column("rank_by_transferred_data")]
        public long? rank_by_transferred_data { get; set; }

        [Column("transferred_data_by_job_bytes")]
        public long? transferred_data_by_job_bytes { get; set; }

        [Column("key")]
        public string key { get; set; }

        /// <summary>
        /// group is only a contextual keyword in C#, so it is valid as a property name here. Every
        /// entity class in these files has key, group, value and color columns.
        /// </summary>
        [Column("group")]
        public string group { get; set; }

        /// <summary>
        /// DateOnly has no time part, unlike start_time, and requires .NET 6 or later.
        /// </summary>
        [Column("group_date")]
        public DateOnly? group_date { get; set; }

        /// <summary>
        /// value is decimal here, but VBMLatestJobStatus, VBMRestoreOperatorActivity and
        /// ProtectedVmsKVM declare value as int, so code shared across entities cannot assume one
        /// type.
        /// </summary>
        [Column("value")]
        public decimal? value { get; set; }

        [Column("color")]
        public string color { get; set; }

    }
}
