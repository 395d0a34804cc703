using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace Cyleno.Reporter.ReportEntities.CylenoBackupForMicrosoft365;

/// <summary>
/// Maps one row of the report's output table; every property is nullable because a row only fills
/// the columns of the section it belongs to, so rows of one section leave the other sections'
/// columns null.
/// </summary>
[ReportEntity("6cadf190-17cf-4d20-b87a-d236d6958124", "dsData", "OutputTableName")]
public class VBMBackupSLACompliance
{
    /// <summary>
    /// Tells apart the row kinds that share this one flat shape: detail rows, per-type summary rows
    /// and chart rows.
    /// </summary>
    [Column("section_id")]      public long? section_id { get; set; }                      // key in table, id of the section in which row maintains
    [Column("row_id")]          public Guid? row_id { get; set; }                          // GROUP BY op_row_id
    [Column("vbm_server_id")]   public long? vbm_server_id { get; set; }                   // organization entity obtaining ID
    [Column("vbm_server_name")] public string? vbm_server_name { get; set; }               // organization server
    [Column("org_uid")]         public Guid? org_uid { get; set; }                         // organization entity obtaining UID
    [Column("org_name")]        public string? org_name { get; set; }                       // organization  
    [Column("object_type_id")]  public long? object_type_id { get; set; }                  // object type entity obtaining ID
    [Column("object_type")]     public string? object_type { get; set; }                    // object type  
    [Column("object_type_order")] public long? object_type_order { get; set; }               // object type order
    [Column("object_id")]       public Guid? object_id { get; set; }                       // user/mailbox entity obtaining UID
    [Column("object_name")]     public string? object_name { get; set; }                    // user/mailbox  
    [Column("job_uid")]         public Guid? job_uid { get; set; }                         // job entity obtaining UID
    [Column("job_name")]        public string? job_name { get; set; }                       // job name  
    [Column("job_schedule")]    public string? job_schedule { get; set; }                   // job schedule
    [Column("repository_name")] public string? repository_name { get; set; }               // repository name
    /// <summary>
    /// Text, not a flag, so the report prints whatever label the query puts here.
    /// </summary>
    [Column("meet_target_sla")] public string? meet_target_sla { get; set; }               // meet target sla
    [Column("mailbox_rps")]     public long? mailbox_rps { get; set; }                     // Mailbox restore points
    [Column("archive_rps")]     public long? archive_rps { get; set; }                     // Archive mailbox restore points
    [Column("onedrive_rps")]    public long? onedrive_rps { get; set; }                    // OneDrive restore points
    [Column("site_rps")]        public long? site_rps { get; set; }                        // SharePoint restore points
    [Column("team_rps")]        public long? team_rps { get; set; }                        // MS Teams restore points
    [Column("successful_js")]   public long? successful_js { get; set; }                   // successful management jobs
    [Column("total_js")]        public long? total_js { get; set; }                        // total management jobs
    /// <summary>
    /// Kept as decimal so a percentage survives without binary rounding before the report formats
    /// it.
    /// </summary>
    [Column("sla")]             public decimal? sla { get; set; }
    [Column("user")]             public string? user { get; set; }
    [Column("group")]            public string? group { get; set; }
    [Column("team")]             public string? team { get; set; }
    [Column("site")]             public string? site { get; set; }
    /// <summary>
    /// Each compliant count pairs with the total count below it; the count is expected not to
    /// exceed that total for the same entity type.
    /// </summary>
    [Column("compliant_groups_number")]       public long? compliant_groups_number { get; set; }         // group entity compliant_groups_number counter
    [Column("groups_number")]                 public long? groups_number { get; set; }                   // group entity group counter
    [Column("groups_avg_sla")]                public decimal? groups_avg_sla { get; set; }               // group entity group SLA
    [Column("compliant_users_number")]        public long? compliant_users_number { get; set; }         // username entity compliant_users_number counter
    [Column("users_number")]                  public long? users_number { get; set; }                   // username entity user counter
    [Column("users_avg_sla")]                 public decimal? users_avg_sla { get; set; }               // username entity user SLA
    [Column("compliant_sites_number")]        public long? compliant_sites_number { get; set; }         // site entity compliant_sites_number counter
    [Column("sites_number")]                  public long? sites_number { get; set; }                   // site entity site counter
    [Column("sites_avg_sla")]                 public decimal? sites_avg_sla { get; set; }               // site entity site SLA
    [Column("compliant_teams_number")]              public long? compliant_teams_number { get; set; }             // team entity compliant_teams_number counter
    [Column("teams_number")]                  public long? teams_number { get; set; }                   // team entity team counter
    [Column("teams_avg_sla")]                 public decimal? teams_avg_sla { get; set; }               // team entity team SLA
    /// <summary>
    /// One value per organization, set on summary rows rather than on per-object rows.
    /// </summary>
    [Column("organization_avg_sla")]                        public decimal? organization_avg_sla { get; set; }                            // organization SLA
    /// <summary>
    /// Preformatted text combining a total with its compliant count, so it is printed as given and
    /// cannot be summed.
    /// </summary>
    [Column("no_of_compl_users")] public string? no_of_compl_users { get; set; } // # of total users (compliant users)
    [Column("no_of_compl_groups")] public string? no_of_compl_groups { get; set; } // # of total groups (compliant groups)
    [Column("no_of_compl_teams")]    public string? no_of_compl_teams { get; set; }    // # of total teams (compliant teams)
    [Column("no_of_compl_sites")]    public string? no_of_compl_sites { get; set; }    // # of total sites (compliant sites)
    /// <summary>
    /// Nesting depth used only for layout of summary tables; null on rows that are not shown in
    /// them.
    /// </summary>
    [Column("indentation")]          public int? indentation { get; set; }          // indentation for summary tables
    [Column("key")]                   public string? key { get; set; }             // Cyleno_Backup_365 + object_type
    [Column("group_chart")]           public string? group_chart { get; set; }       // part of the phrase header for children group tables
    [Column("group_summary")]         public string? group_summary { get; set; }    // part of the phrase header for children summary tables
    [Column("value")]                 public decimal? value { get; set; }
    /// <summary>
    /// Fixes the order of summary blocks independent of their names; a new object type needs its
    /// own number here, or its rows sort among the existing blocks.
    /// </summary>
    [Column("summary_sort_order")]    public short? summary_sort_order { get; set; } // 1 Group, 2 Sites, 3 Team, 4 Users
    /// <summary>
    /// Stored as short, so the values must fit in 16 bits.
    /// </summary>
    [Column("type_enum")]             public short? type_enum { get; set; }           // 2 levels
}
