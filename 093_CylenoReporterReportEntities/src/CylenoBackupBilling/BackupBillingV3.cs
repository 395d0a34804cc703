/*
 * Defines the flat row shape of a backup billing report output and holds no logic of its own. Each
 * auto-property carries a Column attribute with a column name spelled exactly like the property,
 * so the mapping follows the Column string, not the property name. Columns fall into prefixed
 * groups: restore point, restore point chunk, backup, job, backup server, repository, VM restore
 * point and VM, and each group has a start and end date pair. Every property is nullable, so any
 * column may come back empty, and every DateTime property is stored as datetime.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace Cyleno.Reporter.ReportEntities.CylenoBackupBilling;

/// <summary>
/// The three arguments are fixed literals that are independent of the properties. Adding, removing
/// or renaming a column below does not change the GUID or the two name strings.
/// </summary>
[ReportEntity("db91537f-90c7-4e2e-9496-c4dc20a4c21a", "dsCollectingData", "OutputTableName")]
public class BackupBillingV3
{
    /// <summary>
    /// section_id is int? here, while the same column is short? in BackupFilesGrowthNew and long?
    /// in VBMBackupSLACompliance. The CLR type sets the integer width for this entity alone, so
    /// match it to this entity's source column.
    /// </summary>
    [Column("section_id")]                                public int? section_id { get; set; }                                      // id of the section in which row maintains
    [Column("row_id")]                                    public Guid? row_id { get; set; }                                         // GROUP BY op_row_id
    /// <summary>
    /// bool? gives three states, so a row whose tier is not known stays null instead of reading as
    /// false.
    /// </summary>
    [Column("is_arch_tier")]                              public bool? is_arch_tier { get; set; }                                   // does the restore point belong to archive tier
    [Column("restore_point_id")]                          public int? restore_point_id { get; set; }                                // restore_point_id
    /// <summary>
    /// TypeName = "datetime" fixes the store column type, and every DateTime property in this class
    /// sets it. A new date column added without it would not share that type with its neighbours.
    /// </summary>
    [Column("restore_point_creation_date", TypeName = "datetime")]               public DateTime? restore_point_creation_date { get; set; }              // restore_point_creation_date
    /// <summary>
    /// long? rather than int?, so values above int.MaxValue (2,147,483,647) fit. For example,
    /// 3,221,225,472 would overflow an int but is stored here unchanged. restore_point_archive_size
    /// uses the same width.
    /// </summary>
    [Column("restore_point_size")]                        public long? restore_point_size { get; set; }                           // restore_point_size
    [Column("restore_point_vm_count")]                    public int? restore_point_vm_count { get; set; }                          // restore_point_vm_count
    [Column("restore_point_archive_size")]                public long? restore_point_archive_size { get; set; }                   // restore_point_archive_size
    [Column("restore_point_from_12_1cp2")]                public bool? restore_point_from_12_1cp2 { get; set; }                   // restore_point_from_12_1cp2
    [Column("restore_point_start_date", TypeName = "datetime")]                  public DateTime? restore_point_start_date { get; set; }                  // restore_point_start_date, both for backup_restorepoint and archive_restore_point
    [Column("restore_point_end_date", TypeName = "datetime")]                    public DateTime? restore_point_end_date { get; set; }                    // restore_point_end_date, both for backup_restorepoint and archive_restore_point
    /// <summary>
    /// The chunk has its own start and end date pair, kept in columns separate from the restore
    /// point pair above. Nothing in this class derives one pair from the other.
    /// </summary>
    [Column("restore_point_chunk_id")]                    public int? restore_point_chunk_id { get; set; }                          // restore_point_chunk_id
    [Column("restore_point_chunk_start_date", TypeName = "datetime")]            public DateTime? restore_point_chunk_start_date { get; set; }          // restore_point_chunk_start_date
    [Column("restore_point_chunk_end_date", TypeName = "datetime")]              public DateTime? restore_point_chunk_end_date { get; set; }            // restore_point_chunk_end_date
    [Column("backup_id")]                                 public int? backup_id { get; set; }                                       // backup_id
    [Column("backup_start_date", TypeName = "datetime")]                         public DateTime? backup_start_date { get; set; }                         // backup_start_date
    [Column("backup_end_date", TypeName = "datetime")]                           public DateTime? backup_end_date { get; set; }                           // backup_end_date
    /// <summary>
    /// The parent start and end dates are independent columns next to the backup's own pair. The
    /// class enforces no ordering between any start and end value.
    /// </summary>
    [Column("backup_parent_start_date", TypeName = "datetime")]        public DateTime? backup_parent_start_date { get; set; } // backup_parent_start_date
    [Column("backup_parent_end_date", TypeName = "datetime")]          public DateTime? backup_parent_end_date { get; set; } // backup_parent_end_date
    [Column("job_id")]                                    public int? job_id { get; set; }                                          // job_id
    /// <summary>
    /// string? is a nullable reference type, so a missing value reads as null. Callers need a null
    /// check before using the job name, and the same applies to every other string column here.
    /// </summary>
    [Column("job_name")]                                  public string? job_name { get; set; }                                      // job_name
    [Column("job_type")]                                  public int? job_type { get; set; }                                        // job_type
    [Column("job_is_agent_job")]                          public bool? job_is_agent_job { get; set; }                             // job_is_agent_job
    /// <summary>
    /// short? holds a 16-bit value, so codes must lie between -32,768 and 32,767.
    /// backup_server_license_behaviour and repository_extent_type use the same width.
    /// </summary>
    [Column("job_license_behaviour")]                     public short? job_license_behaviour { get; set; }                           // job_license_behaviour
    /// <summary>
    /// The first, second, third and target date pairs are four separate start/end column pairs.
    /// Nothing here ties them together or orders them.
    /// </summary>
    [Column("job_first_start_date", TypeName = "datetime")]                      public DateTime? job_first_start_date { get; set; }                      // job_first_start_date
    [Column("job_first_end_date", TypeName = "datetime")]                        public DateTime? job_first_end_date { get; set; }                        // job_first_end_date
    [Column("job_second_start_date", TypeName = "datetime")]                     public DateTime? job_second_start_date { get; set; }                     // job_second_start_date
    [Column("job_second_end_date", TypeName = "datetime")]                       public DateTime? job_second_end_date { get; set; }                       // job_second_end_date
    [Column("job_third_start_date", TypeName = "datetime")]                      public DateTime? job_third_start_date { get; set; }                     // job_third_start_date
    [Column("job_third_end_date", TypeName = "datetime")]                        public DateTime? job_third_end_date { get; set; }                       // job_third_end_date
    [Column("job_target_start_date", TypeName = "datetime")]                     public DateTime? job_target_start_date { get; set; }                     // job_target_start_date
    [Column("job_target_end_date", TypeName = "datetime")]                       public DateTime? job_target_end_date { get; set; }                       // job_target_end_date
    /// <summary>
    /// backup_server_id and backup_server_reporter_id are two unrelated int columns as far as this
    /// class goes. The same id and reporter_id split repeats for the repository, and the VM carries
    /// only vm_reporter_id.
    /// </summary>
    [Column("backup_server_id")]                          public int? backup_server_id { get; set; }                                // backup_server_id
    [Column("backup_server_reporter_id")]                 public int? backup_server_reporter_id { get; set; }                        // backup_server_reporter_id
    [Column("backup_server_name")]                        public string? backup_server_name { get; set; }                            // backup_server_name
    [Column("backup_server_license_behaviour")]           public short? backup_server_license_behaviour { get; set; }                 // backup_server_license_behaviour
    /// <summary>
    /// The version is kept as text, so ordering or comparing it as a string does not follow numeric
    /// version order unless it is parsed first.
    /// </summary>
    [Column("backup_server_version")]                     public string? backup_server_version { get; set; }                         // backup_server_version
    [Column("backup_server_start_date", TypeName = "datetime")]                  public DateTime? backup_server_start_date { get; set; }                 // backup_server_start_date
    [Column("backup_server_end_date", TypeName = "datetime")]                    public DateTime? backup_server_end_date { get; set; }                   // backup_server_end_date
    [Column("repository_id")]                             public int? repository_id { get; set; }                                   // repository_id
    [Column("repository_reporter_id")]                    public int? repository_reporter_id { get; set; }                           // repository_reporter_id
    [Column("repository_name")]                           public string? repository_name { get; set; }                               // repository_name
    [Column("repository_extent_type")]                    public short? repository_extent_type { get; set; }                          // repository_extent_type
    /// <summary>
    /// This reference is a nullable Guid, unlike the int ids around it, so it cannot be compared or
    /// joined against them as a number.
    /// </summary>
    [Column("repository_extent_reference")]              public Guid? repository_extent_reference { get; set; }                      // repository_extent_reference
    [Column("repository_start_date", TypeName = "datetime")]                     public DateTime? repository_start_date { get; set; }                     // repository_start_date
    [Column("repository_end_date", TypeName = "datetime")]                       public DateTime? repository_end_date { get; set; }                       // repository_end_date
    [Column("repository_parent_reporter_id")]             public int? repository_parent_reporter_id { get; set; }                    // repository_parent_reporter_id
    [Column("repository_parent_start_date", TypeName = "datetime")]        public DateTime? repository_parent_start_date { get; set; }        // repository_parent_start_date
    [Column("repository_parent_end_date", TypeName = "datetime")]          public DateTime? repository_parent_end_date { get; set; }          // repository_parent_end_date
    [Column("vm_restore_point_id")]                       public int? vm_restore_point_id { get; set; }                             // vm_restore_point_id
    [Column("vm_restore_point_vm_id")]                    public int? vm_restore_point_vm_id { get; set; }                          // vm_restore_point_vm_id
    [Column("vm_restore_point_start_date", TypeName = "datetime")]               public DateTime? vm_restore_point_start_date { get; set; }              // vm_restore_point_start_date
    [Column("vm_restore_point_end_date", TypeName = "datetime")]                 public DateTime? vm_restore_point_end_date { get; set; }                // vm_restore_point_end_date
    [Column("vm_restore_point_parent_start_date", TypeName = "datetime")]        public DateTime? vm_restore_point_parent_start_date { get; set; }      // vm_restore_point_parent_start_date
    [Column("vm_restore_point_parent_end_date", TypeName = "datetime")]          public DateTime? vm_restore_point_parent_end_date { get; set; }        // vm_restore_point_parent_end_date
    [Column("vm_name")]                                   public string? vm_name { get; set; }                                       // vm_name
    [Column("vm_reporter_id")]                            public int? vm_reporter_id { get; set; }                                  // vm_reporter_id
    [Column("vm_start_date", TypeName = "datetime")]                             public DateTime? vm_start_date { get; set; }                            // vm_start_date
    /// <summary>
    /// vm_end_date closes the VM date pair. Like every other date in the row, it keeps TypeName
    /// datetime.
    /// </summary>
    [Column("vm_end_date", TypeName = "datetime")]                               public DateTime? vm_end_date { get; set; }                              // vm_end_date
}
