using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace Cyleno.Reporter.ReportEntities.CylenoBackupCapacityPlanning;

/// <summary>
/// Maps one row of the capacity planning output; table rows and chart point rows share this shape
/// and are told apart by section_id.
/// </summary>
[ReportEntity("62221565-102c-4ec8-851b-d61c03d972d1", "dsData", "OutputTableName")]
public class BackupCapacityPlanning
{
    [Column("section_id")]                          public int? section_id { get; set; }                                       // key in table, id of the section in which row maintains
    [Column("row_id")]                              public Guid? row_id { get; set; }                                           // GROUP BY op_row_id
    [Column("bp_server_id")]                        public long? bp_server_id { get; set; }                                     // backup server entity bs_id
    /// <summary>
    /// Text list of ids for rows that cover more than one server, while bp_server_id holds a single
    /// id; read the list as text rather than as a number.
    /// </summary>
    [Column("bp_server_ids")]                       public string? bp_server_ids { get; set; }                                 // backup server ids
    [Column("bp_server_name")]                      public string? bp_server_name { get; set; }                                 // backup server entity name
    [Column("backup_job")]                          public string? backup_job { get; set; }                                     // job entity job_name
    [Column("repository_id")]                       public long? repository_id { get; set; }                                   // repository entity id
    [Column("repository_ids")]                      public string? repository_ids { get; set; }                               // repository ids
    [Column("repository_name")]                     public string? repository_name { get; set; }                                // repository entity name
    [Column("repository_type")]                     public string? repository_type { get; set; }                                // repository type (on-prem or cloud)
    [Column("cloud_repository_id")]                 public Guid? cloud_repository_id { get; set; }                              // S3/Azure Blob/Google Cloud/IBM Cloud Object Storage/AWS Snowball Edge id
    /// <summary>
    /// Capacity, free_space and used_space are byte counts held as long, since repository sizes can
    /// go past the int range.
    /// </summary>
    [Column("capacity")]                            public long? capacity { get; set; }                                         // last repository extent capacity value if not null else repository maximum value if not null
    [Column("free_space")]                          public long? free_space { get; set; }                                       // last repository extent free space value if not null else repository maximum value if not null
    [Column("used_space")]                          public long? used_space { get; set; }                                       // last repository extent used space value if not null else repository maximum value if not null
    [Column("vms_computers")]                        public int? vms_computers { get; set; }                                     // sum number of backup VMs/Computers
    [Column("file_shares")]                          public int? file_shares { get; set; }                                       // sum number of File shares
    [Column("appl_servers")]                         public int? appl_servers { get; set; }                                      // sum number of appl servers
    [Column("object_storages")]                      public int? object_storages { get; set; }                                   // sum number of object storages
    /// <summary>
    /// Reaches whichever comes first, no free space at all or free space down to a tenth of
    /// capacity; for a capacity of 1000 that is free space falling to 100.
    /// </summary>
    [Column("days_left")]                           public int? days_left { get; set; }                                         // approximate number of days remain until (free_space = 0 or free_space = capacity * 0.1)
    /// <summary>
    /// Follows the comment's formula; for a capacity of 100 and free space of 40 it gives 100 * 6 -
    /// 40 = 560.
    /// </summary>
    [Column("space_to_add")]                        public long? space_to_add { get; set; }                                     // capacity * 6 - free_space
    [Column("repositories")]                        public int? repositories { get; set; }                                      // repository count
    [Column("jobs")]                                public int? jobs { get; set; }                                              // job count
    /// <summary>
    /// Decimal ratio of used space to capacity or quota; for 750 used out of 1000 it is 0.75.
    /// </summary>
    [Column("util_ratio")]                          public decimal? util_ratio { get; set; }                                    // utilization ratio / quota use
    /// <summary>
    /// Stored as short, so only ranks fitting in 16 bits can be held.
    /// </summary>
    [Column("row_num")]                             public short? row_num { get; set; }                                         // TOP 100 ordered by capacity
    [Column("trend")]                               public long? trend { get; set; }                                            // default value a49B638EC-0614-45E2-9362-5501E2372A11 Cloud tier csv
    [Column("limit")]                               public long? limit { get; set; }                                            // default value a49B638EC-0614-45E2-9362-5501E2372A11 Cloud tier csv
    /// <summary>
    /// Mapped to the SQL datetime type, which has a smaller range and coarser precision than
    /// DateTime, so the stored value may be rounded.
    /// </summary>
    [Column("timestamp", TypeName = "datetime")]    public DateTime? timestamp { get; set; }
    /// <summary>
    /// Chart rows read key, group, value, color and time together; key picks the line and group the
    /// part of it a point belongs to.
    /// </summary>
    [Column("key")]                                 public string? key { get; set; }                                            // key in chart represents a line on chart
    [Column("group")]                               public string? group { get; set; }                                          // value in chart represents a part of the line on chart
    [Column("value")]                               public long? value { get; set; }                                            // an $ any metric in bytes   
    [Column("color")]                               public string? color { get; set; }                                          // color of the line
    /// <summary>
    /// Date only, unlike timestamp, so points of one day fall on the same spot on the chart.
    /// </summary>
    [Column("time")]                                public DateOnly? time { get; set; }                                         // period of time
    [Column("chart_order")]                            public int? chart_order { get; set; }                                        // ORDER BY
}
