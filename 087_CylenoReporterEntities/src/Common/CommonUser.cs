/*
 * Maps a user or role row in common.User and links it to the dashboards, widgets, reports,
 * folders, reporting tasks, public-access records and user profile tied to it. Name and Domain are
 * required and capped at 170 characters, and the database generates Id.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using MelneRio.Enums;
using Cyleno.Reporter.Entities.Reporter.Dashboards;
using Cyleno.Reporter.Entities.Reporter.Reports;
using Cyleno.Reporter.Entities.Reporter.Server;
using Cyleno.Reporter.Entities.Reporter.Tasks;
using Cyleno.Reporter.Shared.Enums;

namespace Cyleno.Reporter.Entities.Common
{
    [System.ComponentModel.DataAnnotations.Schema.Table("User", Schema = "common")]
    public class CommonUser
    {
        /// <summary>
        /// Seven HashSets, one per collection navigation, let code add related items to a new user
        /// before it is saved. A HashSet ignores an item it already holds.
        /// </summary>
        public CommonUser()
        {
            DashboardWidgets = new HashSet<DashboardWidget>();
            TasksReportingDashboard = new HashSet<TaskContainerReportingDashboard>();
            TasksReportingFolder = new HashSet<TaskContainerReportingFolder>();
            TasksReporting = new HashSet<TaskContainerReporting>();
            Reports = new HashSet<RsReport>();
            Folders = new HashSet<RsFolder>();
            Dashboards = new HashSet<Dashboard>();
        }

        [Column("ID")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int Id { get; set; }

        [Required]
        [Column("Name")]
        [StringLength(170)]
        public string Name { get; set; }

        [Required]
        [Column("Domain")]
        [StringLength(170)]
        public string Domain { get; set; }

        /// <summary>
        /// TypeName pins the column type to datetime instead of the type EF Core would choose for
        /// DateTime.
        /// </summary>
        [Column("Deleted", TypeName = "datetime")]
        public DateTime? Deleted { get; set; }

        [Column("DisplayName")]
        [StringLength(500)]
        public string DisplayName { get; set; }

        [Column("SID")]
        [StringLength(500)]
        public string Sid { get; set; }

        [Column("IsRole")]
        public bool? IsRole { get; set; }

        [Column("Email")]
        [StringLength(256)]
        public string Email { get; set; }

        /// <summary>
        /// RoleType and StateFlags have no Column attribute, so they map to columns named after the
        /// properties.
        /// </summary>
        public AccessTokenRole RoleType { get; set; }

        public UserStateFlags StateFlags { get; set; }

        public virtual DashboardPublicAccess DashboardPublicAccess { get; set; }

        public virtual ReportPublicAccess ReportPublicAccess { get; set; }

        public virtual ICollection<DashboardWidget> DashboardWidgets { get; set; }

        public virtual ICollection<TaskContainerReportingDashboard> TasksReportingDashboard { get; set; }

        public virtual ICollection<TaskContainerReporting> TasksReporting { get; set; }

        public virtual ICollection<TaskContainerReportingFolder> TasksReportingFolder { get; set; }

        public virtual ICollection<RsFolder> Folders { get; set; }
        public virtual ICollection<RsReport> Reports { get; set; }

        public virtual ICollection<Dashboard> Dashboards { get; set; }

        /// <summary>
        /// Not set by the constructor, so it is null until assigned or loaded, like the other
        /// single-valued navigations.
        /// </summary>
        public virtual UserProfile ReporterUserProfile { get; set; }
    }
}
