/*
 * Configures the Entity Framework Core model for the task entities while the model is being built.
 * Schedule, e-mail and report settings are stored through JSON value converters, and passwords
 * through a string converter. Each task container hangs off TaskBase through TaskId and is deleted
 * with its task. Sessions form a parent/child tree and own their logs. The reporting containers
 * also link to a user and to a report, dashboard or folder, and two keyless types are mapped for
 * reading only.
 */
using Microsoft.EntityFrameworkCore;
using System;
using System.Linq;
using System.Threading.Tasks;
using Cyleno.Reporter.Settings;
using Cyleno.Reporter.Settings.EF;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Cyleno.Reporter.Entities.Reporter.Scheduling;
using Reporter=Cyleno.Reporter.Entities.Reporter;
using Cyleno.Reporter.Entities.Reporter.Tasks;
using Cyleno.Reporter.Entities.Converters;
using Cyleno.Reporter.Entities.Common;
using Cyleno.Reporter.Entities.Reporter;
using Cyleno.Reporter.Entities.Reporter.Reports;
using Cyleno.Reporter.Entities.Reporter.Dashboards;

namespace Cyleno.Reporter.Entities
{
    public partial class ReporterDbContext
        : DbContext, IPriorityContext
    {
        
        
        //taskbase:

        
        private void TasksEntitiesConfigure(ModelBuilder modelBuilder)
        {


            // The plan is written to one column as JSON and rebuilt on read, so LINQ filters on
            // its inner members cannot be translated to SQL.
            modelBuilder.Entity<TaskBase>(entity =>
            {

                // ScheduleSettings:
                entity.Property(e => e.ScheduleSettings)
                    .HasConversion(JsonValueConverter<Shared.Infos.SchedulePlan>.Default);

            });

           


            // TaskContainerEvteTo
            modelBuilder.Entity<TaskContainerEvteTo>(entity =>
            {
                // The database supplies '2.0' only when EF leaves this column out of the INSERT,
                // so an entity that sets ApiVersion keeps its own value.
                entity.Property(e => e.ApiVersion)
                    .HasDefaultValueSql("('2.0')");

                // Same as ApiVersion: the database's 1 applies only when EF omits the column from
                // the INSERT.
                entity.Property(e => e.IsVirtualCenter)
                    .HasDefaultValueSql("((1))");

                

                // crypted string
                entity.Property(e => e.Password)
                    .HasConversion(CryptedStringConverter.Default);

                // The column holds the converter's output rather than the value in the entity, and
                // the value is converted back when read, as with Password.
                entity.Property(e => e.ProxyPassword)
                    .HasConversion(CryptedStringConverter.Default);

                // One-to-one keyed by TaskId. Deleting the task deletes its EvteTo container row.
                entity.HasOne(d => d.Task)
                    .WithOne(p => p.TaskContainerEvteTo)
                    .HasForeignKey<TaskContainerEvteTo>(e => e.TaskId)
                    .OnDelete(DeleteBehavior.Cascade);
            });

            

            //TaskContainerHyperV
            modelBuilder.Entity<TaskContainerHyperV>(entity =>
            {

                // crypted string
                entity.Property(e => e.Password)
                    .HasConversion(CryptedStringConverter.Default);

                // As with EvteTo, TaskId is both the foreign key and the one-to-one link, so a
                // task has at most one Hyper-V container and loses it on delete.
                entity.HasOne(d => d.Task)
                    .WithOne(p => p.TaskContainerHyperV)
                    .HasForeignKey<TaskContainerHyperV>(e => e.TaskId)
                    .OnDelete(DeleteBehavior.Cascade);

            });


            // TaskContainerVcloud
            modelBuilder.Entity<TaskContainerVcloud>(entity =>
            {

                // crypted string
                entity.Property(e => e.Password)
                    .HasConversion(CryptedStringConverter.Default);

                // Same one-to-one, cascade-on-delete pattern keyed by TaskId.
                entity.HasOne(d => d.Task)
                    .WithOne(p => p.TaskContainerVcloud)
                    .HasForeignKey<TaskContainerVcloud>(e => e.TaskId)
                    .OnDelete(DeleteBehavior.Cascade);

            });


            // TaskContainerBackup
            modelBuilder.Entity<TaskContainerBackup>(entity =>
            {

                // crypted string
                entity.Property(e => e.Password)
                    .HasConversion(CryptedStringConverter.Default);

                


                // Same one-to-one pattern; the backup container row is removed with its task.
                entity.HasOne(d => d.Task)
                    .WithOne(p => p.TaskContainerBackup)
                    .HasForeignKey<TaskContainerBackup>(e => e.TaskId)
                    .OnDelete(DeleteBehavior.Cascade);

            });


            // TaskSession
            modelBuilder.Entity<TaskSession>(entity =>
            {
                // SQL Server datetime rounds to about 3 ms and starts at the year 1753, so values
                // read back may differ slightly from what was saved.
                entity.Property(x => x.StartDate).HasColumnType("datetime");
                // Same datetime column type and rounding as StartDate.
                entity.Property(x => x.EndDate).HasColumnType("datetime");
                // A session with a null ParentSessionId is a root. No delete behaviour is set, so
                // EF's default for optional links applies: tracked children get their
                // ParentSessionId cleared in memory, and the database does not cascade.
                entity.HasOne<TaskSession>(d => d.ParentSession)
                    .WithMany(e => e.ChildsSessions)
                    .HasForeignKey(e => e.ParentSessionId)
                    .IsRequired(false);

                // Deleting a task deletes all its sessions.
                entity.HasOne<TaskBase>(e => e.Task)
                    .WithMany(e => e.Sessions)
                    .HasForeignKey(e => e.TaskId)
                    .OnDelete(DeleteBehavior.Cascade);
            });

            // TaskSessionLog
            modelBuilder.Entity<TaskSessionLog>(entity =>
            {
                // No delete behaviour is given, so whether logs go with their session follows EF's
                // convention for required or optional SessionId.
                entity.HasOne<TaskSession>(d => d.Session)
                    .WithMany(p => p.SessionLogs)
                    .HasForeignKey(e => e.SessionId);
            });


            // TaskContainerReporting
            modelBuilder.Entity<TaskContainerReporting>(entity =>
            {


                // Unlike the dashboard and folder containers, deleting a user here deletes that
                // user's report tasks rather than clearing UserId.
                entity.HasOne(e => e.User)
                    .WithMany(e => e.TasksReporting)
                    .HasForeignKey(e => e.UserId)
                    .IsRequired(false)
                    .OnDelete(DeleteBehavior.Cascade);

                // Deleting a report removes every reporting container pointing at it.
                entity.HasOne(e => e.Report)
                    .WithMany(e => e.TaskReporting)
                    .HasForeignKey(e => e.ReportId)
                    .OnDelete(DeleteBehavior.Cascade);

                // Stored as JSON; the report variant of the e-mail settings, shared with the
                // folder container.
                entity.Property(e => e.EmailSettings)
                    .HasConversion(JsonValueConverter<Shared.Infos.Email.ReportEmailMessageSetting>.Default);

                // Stored as JSON and rebuilt on each read.
                entity.Property(e => e.ReportSettings)
                    .HasConversion(JsonValueConverter<Shared.Infos.Reports.ReportScheduleSettings>.Default);


                // TaskBase.Id is named as the principal key, and TaskId is the dependent key, so
                // each task has at most one reporting container.
                entity.HasOne<TaskBase>(d => d.Task)
                    .WithOne(p => p.TaskReporting)
                    .HasForeignKey<TaskContainerReporting>(e => e.TaskId)
                    .HasPrincipalKey<TaskBase>(e => e.Id)
                    .OnDelete(DeleteBehavior.Cascade);
            });


            // TaskContainerReportingDashboard
            modelBuilder.Entity<TaskContainerReportingDashboard>(entity =>
            {


                // Deleting a user keeps the dashboard task and sets UserId to null, which needs a
                // nullable UserId column.
                entity.HasOne(e => e.User)
                    .WithMany(e => e.TasksReportingDashboard)
                    .HasForeignKey(e => e.UserId)
                    .IsRequired(false)
                    .OnDelete(DeleteBehavior.SetNull);

                // Deleting a dashboard deletes its reporting tasks.
                entity.HasOne(e => e.Dashboard)
                    .WithMany(e => e.ReportingTasks)
                    .HasForeignKey(e => e.DashboardId)
                    .OnDelete(DeleteBehavior.Cascade);

                // Uses the plain e-mail setting type, not the report variant used by the report
                // and folder containers.
                entity.Property(e => e.EmailSettings)
                    .HasConversion(JsonValueConverter<Shared.Infos.Email.EmailMessageSetting>.Default);

                // Dashboard-specific report settings, serialized to JSON.
                entity.Property(e => e.ReportSettings)
                    .HasConversion(JsonValueConverter<Shared.Infos.Dashboards.DashboardReportSettings>.Default);


                // One-to-one with TaskBase on Id, with cascade delete, matching the report
                // container.
                entity.HasOne<TaskBase>(d => d.Task)
                    .WithOne(p => p.TaskReportingDashboard)
                    .HasForeignKey<TaskContainerReportingDashboard>(e => e.TaskId)
                    .HasPrincipalKey<TaskBase>(e => e.Id)
                    .OnDelete(DeleteBehavior.Cascade);
            });


            // TaskContainerReportingFolder
            modelBuilder.Entity<TaskContainerReportingFolder>(entity =>
            {


                // As with dashboards, removing the user only clears UserId.
                entity.HasOne(e => e.User)
                    .WithMany(e => e.TasksReportingFolder)
                    .HasForeignKey(e => e.UserId)
                    .IsRequired(false)
                    .OnDelete(DeleteBehavior.SetNull);

                // Deleting a folder deletes its reporting tasks.
                entity.HasOne(e => e.Folder)
                    .WithMany(e => e.ReportingTasks)
                    .HasForeignKey(e => e.FolderId)
                    .OnDelete(DeleteBehavior.Cascade);

                // Same JSON-converted settings types as the report container.
                entity.Property(e => e.EmailSettings)
                    .HasConversion(JsonValueConverter<Shared.Infos.Email.ReportEmailMessageSetting>.Default);

                // Serialized to JSON on save and rebuilt on read.
                entity.Property(e => e.ReportSettings)
                    .HasConversion(JsonValueConverter<Shared.Infos.Reports.ReportScheduleSettings>.Default);


                // One-to-one link to TaskBase, removed with the task.
                entity.HasOne<TaskBase>(d => d.Task)
                    .WithOne(p => p.TaskReportingFolder)
                    .HasForeignKey<TaskContainerReportingFolder>(e => e.TaskId)
                    .HasPrincipalKey<TaskBase>(e => e.Id)
                    .OnDelete(DeleteBehavior.Cascade);
            });


            modelBuilder.Entity<EventLogView>(entity =>
            {
                // EF matches result columns to properties by name, so each SQL alias must equal an
                // EventLogView property; for example, StatusID is read into Status, and renaming a
                // property requires changing its alias.
                entity.HasNoKey();

                // Keyless projection built from an inner join of TaskSessions and Tasks. A session
                // whose TaskId matches no task row never appears. Rows are read-only and never
                // tracked, so changes to an EventLogView cannot be saved. Id carries the session
                // Id, but EF does not treat it as a key.
                // (ToQuery is gone from EF Core; the same inner join as SQL over the mapped tables.)
                entity.ToSqlQuery("SELECT s.[ID] AS [Id], s.[TaskID] AS [TaskId], s.[StatusID] AS [Status], s.[Progress], " +
                    "s.[StartDate], s.[EndDate], s.[Visible], t.[Name] AS [TaskName], t.[TaskType] " +
                    "FROM [reporter].[TaskSession] AS s INNER JOIN [reporter].[Task] AS t ON s.[TaskID] = t.[ID]");

            });


            // Keyless, so TaskTypeNames rows can be queried but not inserted, updated or deleted
            // through the context.
            modelBuilder.Entity<TaskTypeNames>().HasNoKey();
            
        }

    }
}
