/*
 * Declares the entity sets this context exposes for the common, reporter, scheduling, task and
 * dynamic REST models, and drops the database tables listed in DynamicTables. DeleteTablesAsync
 * reads schema and table names from the DynamicTables set, hands them to SqlStatementGenerator and
 * runs the resulting SQL directly against the database. OnModelCreating adds value converters,
 * column types, database defaults and relationship rules on top of the base configuration when EF
 * Core builds the model. Each task container and each session links back to TaskBase through a
 * relationship that cascades on delete.
 */
using Microsoft.Data.SqlClient;
using Microsoft.EntityFrameworkCore;
using Cyleno.Reporter.Entities.Common;
using Cyleno.Reporter.Entities.Converters;
using Cyleno.Reporter.Entities.DynamicRest;
using Cyleno.Reporter.Entities.DynamicRest.Models.ServiceClasses;
using Cyleno.Reporter.Entities.Helpers;
using Cyleno.Reporter.Entities.Reporter.Dashboards;
using Cyleno.Reporter.Entities.Reporter.Licenses;
using Cyleno.Reporter.Entities.Reporter.Reports;
using Cyleno.Reporter.Entities.Reporter.Scheduling;
using Cyleno.Reporter.Entities.Reporter.Tasks;
using Cyleno.Reporter.Shared;
using Cyleno.Reporter.Shared.Infos;
using Cyleno.Reporter.Shared.Infos.Dashboards;
using Cyleno.Reporter.Shared.Infos.Email;
using Cyleno.Reporter.Shared.Infos.Reports;
using Cyleno.Reporter.Shared.Serialization;

namespace Cyleno.Reporter.Entities
{
    public partial class ReporterDbContext : DbContext, IPriorityContext
    {
        /// <summary>
        /// Drops all dynamic tables.
        /// </summary>
        public async Task DeleteTablesAsync()
        {
            // Get a list of tables to drop
            var tableNames = await DynamicTables
                .Select(table => $"{table.Schema}.{table.TableName}")
                .ToArrayAsync();

            // Check if there are any tables to drop
            if (tableNames.Any())
            {
                // Example: rows with Schema dbo and TableNames Sales and Stock yield dbo.Sales and
                // dbo.Stock, which are combined into one statement and sent in a single call. When
                // the set is empty, no SQL is sent at all. Only the physical tables are dropped;
                // this method leaves the DynamicTables rows that named them in place.
                string sqlStatement = SqlStatementGenerator.DropMultipleTablesSqlStatement(tableNames);

                // Execute the generated SQL statement to drop the tables
                await Database.ExecuteSqlRawAsync(sqlStatement);
            }
        }

        #region DataSets for Plugin Models

        #region ReportsDB

        #region Common
        public virtual DbSet<CommonBackupRepositoryType> EdCommonBackupRepositoryTypes { get; set; }
        public virtual DbSet<CommonCloudProviderEdition> EdCommonCloudProviderEditions { get; set; }
        public virtual DbSet<CommonGroup> CommonGroups { get; set; }
        public virtual DbSet<CommonGroupMembership> CommonGroupMemberships { get; set; }
        public virtual DbSet<CommonInfrastructure> CommonInfrastructures { get; set; }
        public virtual DbSet<CommonQuestion> CommonQuestions { get; set; }
        public virtual DbSet<CommonReportCategory> EdCommonReportCategories { get; set; }
        public virtual DbSet<CommonReportGenericTemplate> CommonReportGenericTemplates { get; set; }
        public virtual DbSet<CommonReportSubcategory> EdCommonReportSubcategories { get; set; }
        public virtual DbSet<CommonReportTemplate> CommonReportTemplates { get; set; }
        public virtual DbSet<CommonSmtpAuthScheme> EdCommonSmtpAuthSchemes { get; set; }
        public virtual DbSet<CommonSmtpConnectionScheme> EdCommonSmtpConnectionSchemes { get; set; }
        public virtual DbSet<CommonUser> CommonUsers { get; set; }
        #endregion

        #region Reporter
        public virtual DbSet<RsFolder> RsFolders { get; set; }
        public virtual DbSet<RsFolderProfile> RsFolderProfiles { get; set; }
        public virtual DbSet<RsReport> RsReports { get; set; }

        public virtual DbSet<Dashboard> Dashboards { get; set; }
        public virtual DbSet<DashboardItem> DashboardItems { get; set; }
        public virtual DbSet<DashboardItemData> DashboardItemDatas { get; set; }

        #endregion

        #region Scheduling
        public virtual DbSet<TaskBase> TaskBases { get; set; }
        public virtual DbSet<TaskSession> TaskSessions { get; set; }
        public virtual DbSet<TaskSessionLog> TaskSessionLogs { get; set; }
        #endregion

        #region Tasks
        public virtual DbSet<TaskContainerEvteTo> TaskContainerVmWares { get; set; }
        public virtual DbSet<TaskContainerHyperV> TaskContainerHyperVs { get; set; }
        public virtual DbSet<TaskContainerVcloud> TaskContainerVClouds { get; set; }
        public virtual DbSet<TaskContainerBackup> TaskContainerBackups { get; set; }
        public virtual DbSet<TaskContainerReporting> TaskContainerReportings { get; set; }
        public virtual DbSet<TaskContainerReportingDashboard> TaskContainerReportingDashboards { get; set; }
        public virtual DbSet<TaskContainerReportingFolder> TaskContainerReportingFolders { get; set; }
        public virtual DbSet<TaskContainerSelfService> TaskContainerSelfServices { get; set; }
        public virtual DbSet<TaskDataSource> TaskDataSources { get; set; }
        #endregion
        #endregion // ReportsDB

        #endregion // DataSets for Plugin Models

        #region Dynamic REST
        /// <summary>
        /// Each row supplies the Schema and TableName pair that DeleteTablesAsync joins into a
        /// schema-qualified name.
        /// </summary>
        public virtual DbSet<DynamicTable> DynamicTables { get; set; }
        #endregion // Dynamic REST

        #region Configuration
        protected override void OnModelCreating(ModelBuilder modelBuilder)
        {
            // Runs the base configuration first, so the explicit rules below are applied after it
            // and take precedence.
            base.OnModelCreating(modelBuilder);

            modelBuilder.Entity<TaskBase>(entity =>
            {
                // The SchedulePlan object passes through a value converter into a single column,
                // so its inner members are not separate columns and cannot be filtered on in SQL.
                entity.Property(e => e.ScheduleSettings).HasConversion(JsonValueConverter<SchedulePlan>.Default);
            });

            modelBuilder.Entity<TaskContainerEvteTo>(entity =>
            {
                // Database defaults apply only when EF omits the value on insert. EF omits it when
                // the property holds its CLR default, such as null for a string.
                entity.Property(e => e.ApiVersion).HasDefaultValueSql("('2.0')");
                // If IsVirtualCenter is a non-nullable bool, a false value on insert counts as
                // unset, so the database default of 1 is stored instead.
                entity.Property(e => e.IsVirtualCenter).HasDefaultValueSql("((1))");
                // Both password columns are converted on every save and load. A LINQ filter on
                // these properties is compared against the converted column value, not the plain
                // text.
                entity.Property(e => e.Password).HasConversion(CryptedStringConverter.Default);
                entity.Property(e => e.ProxyPassword).HasConversion(CryptedStringConverter.Default);
                // One-to-one link keyed by TaskId. Deleting a TaskBase also deletes its container
                // row.
                entity.HasOne(d => d.Task)
                    .WithOne(p => p.TaskContainerEvteTo)
                    .HasForeignKey<TaskContainerEvteTo>(d => d.TaskId)
                    .OnDelete(DeleteBehavior.Cascade);
            });

            modelBuilder.Entity<TaskContainerHyperV>(entity =>
            {
                // Same password conversion and cascading one-to-one link to TaskBase as the other
                // container types.
                entity.Property(e => e.Password).HasConversion(CryptedStringConverter.Default);

                entity.HasOne(d => d.Task)
                    .WithOne(p => p.TaskContainerHyperV)
                    .HasForeignKey<TaskContainerHyperV>(d => d.TaskId)
                    .OnDelete(DeleteBehavior.Cascade);
            });

            modelBuilder.Entity<TaskContainerVcloud>(entity =>
            {
                // The password is converted on save and load, and the row is removed together with
                // its TaskBase.
                entity.Property(e => e.Password).HasConversion(CryptedStringConverter.Default);
                entity.HasOne(d => d.Task)
                    .WithOne(p => p.TaskContainerVcloud)
                    .HasForeignKey<TaskContainerVcloud>(d => d.TaskId)
                    .OnDelete(DeleteBehavior.Cascade);
            });

            modelBuilder.Entity<TaskContainerBackup>(entity =>
            {
                // Same pattern again: converted password, and a container that is deleted with its
                // task.
                entity.Property(e => e.Password).HasConversion(CryptedStringConverter.Default);

                entity.HasOne(d => d.Task)
                    .WithOne(p => p.TaskContainerBackup)
                    .HasForeignKey<TaskContainerBackup>(d => d.TaskId)
                    .OnDelete(DeleteBehavior.Cascade);
            });

            modelBuilder.Entity<TaskSession>(entity =>
            {
                // The SQL Server datetime type rounds to about three milliseconds and starts in
                // the year 1753. Earlier DateTime values fail to save, and sub-millisecond
                // precision is lost.
                entity.Property(x => x.StartDate).HasColumnType("datetime");
                entity.Property(x => x.EndDate).HasColumnType("datetime");

                // Optional self-reference that builds a session tree. No OnDelete is set, so EF's
                // default for optional links applies: tracked child sessions get their
                // ParentSessionId cleared when the parent is deleted.
                entity.HasOne(d => d.ParentSession)
                    .WithMany(p => p.ChildsSessions)
                    .HasForeignKey(d => d.ParentSessionId)
                    .IsRequired(false);

                // Deleting a task deletes all of its sessions.
                entity.HasOne(d => d.Task)
                    .WithMany(p => p.Sessions)
                    .HasForeignKey(d => d.TaskId)
                    .OnDelete(DeleteBehavior.Cascade);
            });

            modelBuilder.Entity<TaskSessionLog>(entity =>
            {
                // No delete behavior or required flag is set here, so EF conventions decide both
                // from whether SessionId is nullable.
                entity.HasOne(d => d.Session)
                    .WithMany(p => p.SessionLogs)
                    .HasForeignKey(d => d.SessionId);
            });

            modelBuilder.Entity<TaskContainerReporting>(entity =>
            {
                // The user is optional, but the link still cascades. Deleting a CommonUser
                // therefore deletes that user's report tasks, whereas the dashboard and folder
                // task types only clear UserId.
                entity.HasOne(e => e.User)
                    .WithMany(e => e.TasksReporting)
                    .HasForeignKey(e => e.UserId)
                    .IsRequired(false)
                    .OnDelete(DeleteBehavior.Cascade);

                // Deleting a report deletes every reporting task that points to it.
                entity.HasOne(e => e.Report)
                    .WithMany(e => e.TaskReporting)
                    .HasForeignKey(e => e.ReportId)
                    .OnDelete(DeleteBehavior.Cascade);

                // Both settings objects are each stored in one converted column. Report tasks use
                // ReportEmailMessageSetting and ReportScheduleSettings; folder tasks use the same
                // pair.
                entity.Property(e => e.EmailSettings).HasConversion(JsonValueConverter<ReportEmailMessageSetting>.Default);
                entity.Property(e => e.ReportSettings).HasConversion(JsonValueConverter<ReportScheduleSettings>.Default);

                // The principal key is pinned explicitly to TaskBase.Id, so TaskId always refers
                // to that key.
                entity.HasOne(d => d.Task)
                    .WithOne(p => p.TaskReporting)
                    .HasForeignKey<TaskContainerReporting>(d => d.TaskId)
                    .HasPrincipalKey<TaskBase>(e => e.Id)
                    .OnDelete(DeleteBehavior.Cascade);
            });

            modelBuilder.Entity<TaskContainerReportingDashboard>(entity =>
            {
                // SetNull: deleting the user keeps the dashboard task and clears its UserId.
                entity.HasOne(e => e.User)
                    .WithMany(e => e.TasksReportingDashboard)
                    .HasForeignKey(e => e.UserId)
                    .IsRequired(false)
                    .OnDelete(DeleteBehavior.SetNull);

                // Deleting a dashboard removes its scheduled reporting tasks.
                entity.HasOne(e => e.Dashboard)
                    .WithMany(e => e.ReportingTasks)
                    .HasForeignKey(e => e.DashboardId)
                    .OnDelete(DeleteBehavior.Cascade);

                // Dashboard tasks use EmailMessageSetting and DashboardReportSettings instead of
                // the report-specific types, so their stored values have a different shape from
                // the other two reporting task types.
                entity.Property(e => e.EmailSettings).HasConversion(JsonValueConverter<EmailMessageSetting>.Default);
                entity.Property(e => e.ReportSettings).HasConversion(JsonValueConverter<DashboardReportSettings>.Default);

                // Same one-to-one cascade to TaskBase.Id as the report and folder task types.
                entity.HasOne(d => d.Task)
                    .WithOne(p => p.TaskReportingDashboard)
                    .HasForeignKey<TaskContainerReportingDashboard>(d => d.TaskId)
                    .HasPrincipalKey<TaskBase>(e => e.Id)
                    .OnDelete(DeleteBehavior.Cascade);
            });

            modelBuilder.Entity<TaskContainerReportingFolder>(entity =>
            {
                // As with dashboards, removing the user keeps the folder task and sets UserId to
                // null.
                entity.HasOne(e => e.User)
                    .WithMany(e => e.TasksReportingFolder)
                    .HasForeignKey(e => e.UserId)
                    .IsRequired(false)
                    .OnDelete(DeleteBehavior.SetNull);

                // Deleting a folder deletes the reporting tasks scheduled for it.
                entity.HasOne(e => e.Folder)
                    .WithMany(e => e.ReportingTasks)
                    .HasForeignKey(e => e.FolderId)
                    .OnDelete(DeleteBehavior.Cascade);

                // Folder tasks reuse the report email and schedule settings types, so the same
                // values can move between report and folder tasks without reshaping.
                entity.Property(e => e.EmailSettings).HasConversion(JsonValueConverter<ReportEmailMessageSetting>.Default);
                entity.Property(e => e.ReportSettings).HasConversion(JsonValueConverter<ReportScheduleSettings>.Default);

                // Deleting the TaskBase also removes this folder task row.
                entity.HasOne(d => d.Task)
                    .WithOne(p => p.TaskReportingFolder)
                    .HasForeignKey<TaskContainerReportingFolder>(d => d.TaskId)
                    .HasPrincipalKey<TaskBase>(e => e.Id)
                    .OnDelete(DeleteBehavior.Cascade);
            });
        }

        #endregion // Configuration
    }
}
