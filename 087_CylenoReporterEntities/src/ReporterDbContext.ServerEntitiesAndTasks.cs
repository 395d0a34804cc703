/*
 * Declares part of the EF Core context: entity sets for service state, user profiles, task
 * containers, sessions, logs and reporting tasks, plus model setup for server entities.
 * ServerEntitiesConfigure receives a ModelBuilder and sets SQL-side defaults, value conversions
 * for credential and JSON columns, and one-to-one cascading links for user profiles.
 * TaskTypeNamesQuery exposes a raw SQL query built against this same context instance.
 */
using System;
using System.Linq;
using Microsoft.EntityFrameworkCore;
using Cyleno.Reporter.Entities.Common;
using Cyleno.Reporter.Entities.Converters;
using Cyleno.Reporter.Entities.Monitor;
using Cyleno.Reporter.Entities.Reporter.Calendar;
using Cyleno.Reporter.Entities.Reporter.Credentials;
using Cyleno.Reporter.Entities.Reporter.NotSorted;
using Cyleno.Reporter.Entities.Reporter.Reporting;
using Cyleno.Reporter.Entities.Reporter.Scheduling;
using Cyleno.Reporter.Entities.Reporter.Server;
using Cyleno.Reporter.Entities.Reporter.Tasks;
using Cyleno.Reporter.Entities.Reporter.VBO;
using Cyleno.Reporter.Shared.Infos;

namespace Cyleno.Reporter.Entities
{
    public partial class ReporterDbContext : DbContext, IPriorityContext
    {
        public DbSet<ServiceState> ServiceStates { get; set; }

        public DbSet<UserProfile> UserProfiles { get; set; }

        // ReSharper disable once UnusedMember.Local
        private void ServerEntitiesConfigure(ModelBuilder modelBuilder)
        {
            // Registers LicenseReport in the model with conventions only, so it gets no extra
            // configuration here.
            modelBuilder.Entity<LicenseReport>();

            modelBuilder.Entity<ServerSetting>(entity =>
            {
                // The database fills in 10 only when an insert leaves the column out, because this
                // is a SQL default rather than a .NET default.
                entity.Property(e => e.SsrssnapshotMaxSizeMb).HasDefaultValueSql("((10))");

                // Both SSRS identity fields pass through CryptedStringConverter on every save and
                // load, so the database never holds the raw property value.
                entity.Property(e => e.SsrsidentityUserName)
                    .HasConversion(CryptedStringConverter.Default);

                entity.Property(e => e.SsrsidentityPassword)
                    .HasConversion(CryptedStringConverter.Default);
            });

            modelBuilder.Entity<ServiceState>(entity =>
            {
                entity.Property(e => e.WaitThreshold).HasDefaultValueSql("((10000))");
            });

            modelBuilder.Entity<UserProfile>(entity =>
            {
                // The Properties object is stored in a single column via the JSON converter and
                // rebuilt into UserProfileProperties on read.
                entity.Property(e => e.Properties)
                    .HasConversion(JsonValueConverter<UserProfileProperties>.Default);
                // The foreign key lives on UserProfile, so deleting the owning User also deletes
                // its profile.
                entity.HasOne(d => d.User).WithOne(p => p.ReporterUserProfile) 
                    .HasForeignKey<UserProfile>(p => p.UserId).OnDelete(DeleteBehavior.Cascade);
                // Likewise, deleting the linked ExtApp cascades to the profile.
                entity.HasOne(d => d.ExtApp).WithOne(p => p.UserProfile)
                    .HasForeignKey<UserProfile>(p => p.ExtAppId).OnDelete(DeleteBehavior.Cascade);
            });
        }

        #region TaskEntity

        public virtual DbSet<TaskBase> Tasks { get; set; }
        public virtual DbSet<TaskContainerEvteTo> TaskContainerEvteTo { get; set; }
        public virtual DbSet<TaskContainerHyperV> TaskContainerHyperV { get; set; }
        public virtual DbSet<TaskContainerVcloud> TaskContainerVclouds { get; set; }
        public virtual DbSet<TaskContainerBackup> TaskContainerBackup { get; set; }

        public virtual DbSet<TaskSessionLog> TaskSessionLogs { get; set; }
        public virtual DbSet<TaskSession> TaskSessions { get; set; }

        #endregion //TaskEntity

        #region TaskEntity Reporter

        public virtual DbSet<TaskContainerReporting> TasksReporting { get; set; }
        public virtual DbSet<TaskContainerReportingDashboard> TasksReportingDashboard { get; set; }
        public virtual DbSet<TaskContainerReportingFolder> TasksReportingFolder { get; set; }
        public DbSet<EventLogView> EventLogView { get; set; }

        #endregion //TaskEntity Reporter
        
        /// <summary>
        /// Each read of this expression-bodied property creates a new Lazy that wraps the factory
        /// call on this context.
        /// </summary>
        private Lazy<IQueryable<TaskTypeNames>> _lazyTaskTypeNamesQuery =>
            new Lazy<IQueryable<TaskTypeNames>>(() => RawSqlQueryFactory.CreateSqlTaskTypeNamesQuery(this));

        /// <summary>
        /// Reading this property runs RawSqlQueryFactory for this context and returns the resulting
        /// IQueryable, which executes only when it is enumerated.
        /// </summary>
        public IQueryable<TaskTypeNames> TaskTypeNamesQuery =>
            _lazyTaskTypeNamesQuery.Value;
    }
}
