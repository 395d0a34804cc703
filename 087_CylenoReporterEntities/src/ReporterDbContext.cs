/*
 * Entity Framework Core context for the reporter database, split across partial class files. Every
 * instance takes its options either from the caller or from the static _defaultOptions, which
 * OverrideDefaultOptions replaces, so an override must run before the contexts that should use it
 * are built. Each instance also carries a fresh Guid and a DbPriority for IPriorityContext.
 * OnModelCreating sets the "reporter" default schema, then runs one configure method per entity
 * area in a fixed order, then the keyless raw models, and finally the UTC DateTime converter.
 */
#nullable disable

using System;
using System.Linq.Expressions;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using MelneRio.Enums;
using Cyleno.Reporter.Entities.Audit;
using Cyleno.Reporter.Entities.Bv;
using Cyleno.Reporter.Entities.Common;
using Cyleno.Reporter.Entities.Converters;
using Cyleno.Reporter.Entities.Extensions;
using Cyleno.Reporter.Entities.Monitor;
using Cyleno.Reporter.Entities.Reporter.Dashboards;
using Cyleno.Reporter.Shared.Enums;

namespace Cyleno.Reporter.Entities
{
    public partial class ReporterDbContext : DbContext, IPriorityContext
    {
        private const string RestSchema = "rest";

        /// <summary>
        /// Changes the options for every context built afterwards without explicit options;
        /// contexts that already exist keep the options they were built with.
        /// </summary>
        public static void OverrideDefaultOptions(DbContextOptions<ReporterDbContext> options)
        {
            _defaultOptions = options;
        }

        /// <summary>
        /// Set once per instance with Guid.NewGuid, so it stays fixed for the context's lifetime
        /// and differs between contexts.
        /// </summary>
        public Guid PriorityContextId { get; } = Guid.NewGuid();

        /// <summary>
        /// Stays Normal unless the priority constructor assigns it; the get-only property can only
        /// be set during construction.
        /// </summary>
        public DbPriority Priority { get; } = DbPriority.Normal;

        /// <summary>
        /// Casting to the non-generic DbContextOptions picks that base constructor overload; the
        /// shared _defaultOptions is read now, not later.
        /// </summary>
        public ReporterDbContext() : base((DbContextOptions)_defaultOptions)
        {
        }

        /// <summary>
        /// When options is null the shared defaults are used, so new ReporterDbContext(priority)
        /// differs from the parameterless constructor only in Priority.
        /// </summary>
        public ReporterDbContext(DbPriority priority, DbContextOptions<ReporterDbContext> options = null) : base(options ?? _defaultOptions)
        {
            Priority = priority;
        }

        protected override void OnModelCreating(ModelBuilder modelBuilder)
        {
            // The default schema applies to every entity that does not name its own schema.
            modelBuilder
                .HasAnnotation("ProductVersion", "2.2.0-rtm-35687")
                .HasDefaultSchema("reporter");

            // The steps run in sequence on the same builder, so a later step that configures an
            // entity type already touched adds to or overrides the earlier settings.
            CommonEntitiesConfigure(modelBuilder);
            DashboardEntitiesConfigure(modelBuilder);
            OtherEntitiesConfigure(modelBuilder);
            PermissionsEntitiesConfigure(modelBuilder);
            TasksEntitiesConfigure(modelBuilder);
            ReportDataEntitiesConfigure(modelBuilder);
            DeploymentProjectEntitiesConfigure(modelBuilder);
            ServerEntitiesConfigure(modelBuilder);
            MonitorEntitiesConfigure(modelBuilder);
            AuditEntitiesConfigure(modelBuilder);
            GeoDataEntitiesConfigure(modelBuilder);
            DynamicEntitiesConfigure(modelBuilder);
            this.KeylessRawModels(modelBuilder);
            // Called after all entity areas and the keyless raw models are registered.
            modelBuilder.ApplyUtcDateTimeConverter();
        }

        public virtual DbSet<Cyleno.Reporter.Entities.Audit.AuditLogin> AuditLogins { get; set; }
        public virtual DbSet<Cyleno.Reporter.Entities.Audit.AuditWidgetsEvent> AuditWidgetsEvents { get; set; }
        public virtual DbSet<Cyleno.Reporter.Entities.Audit.AuditReportsEvent> AuditReportsEvents { get; set; }
        public virtual DbSet<Cyleno.Reporter.Entities.Audit.AuditDeploymentProjectsEvent> AuditDeploymentProjectsEvents { get; set; }

        /// <summary>
        /// All four audit types follow one pattern: EventId is the key, and a unique index named
        /// INDX_DateTime_ID covers (EventTime, EventId). Because EventId alone is already unique,
        /// the composite index can never reject a row. It orders rows by time, with the id breaking
        /// ties.
        /// </summary>
        private void AuditEntitiesConfigure(ModelBuilder modelBuilder)
        {
            modelBuilder.Entity<Cyleno.Reporter.Entities.Audit.AuditDeploymentProjectsEvent>(entity =>
            {
                entity.HasKey(e => e.EventId);

                entity.HasIndex(e => new { e.EventTime, e.EventId }).HasDatabaseName("INDX_DateTime_ID").IsUnique();

                // IsRequired makes the column non-nullable, and HasMaxLength bounds its size, here
                // 1024 characters.
                entity.Property(e => e.ProjectName).IsRequired().HasMaxLength(1024);
            });

            modelBuilder.Entity<Cyleno.Reporter.Entities.Audit.AuditLogin>(entity =>
            {
                entity.HasKey(e => e.EventId);

                entity.HasIndex(e => new { e.EventTime, e.EventId }).HasDatabaseName("INDX_DateTime_ID").IsUnique();

                entity.Property(e => e.UserSid).HasMaxLength(500);
            });

            modelBuilder.Entity<Cyleno.Reporter.Entities.Audit.AuditReportsEvent>(entity =>
            {
                entity.HasKey(e => e.EventId);

                entity.HasIndex(e => new { e.EventTime, e.EventId }).HasDatabaseName("INDX_DateTime_ID").IsUnique();

                entity.Property(e => e.ReportName).IsRequired().HasMaxLength(200);

                entity.Property(e => e.SsrsServerName).HasMaxLength(500);
            });

            modelBuilder.Entity<Cyleno.Reporter.Entities.Audit.AuditWidgetsEvent>(entity =>
            {
                entity.HasKey(e => e.EventId);

                entity.HasIndex(e => new { e.EventTime, e.EventId }).HasDatabaseName("INDX_DateTime_ID").IsUnique();

                entity.Property(e => e.WidgetName).IsRequired().HasMaxLength(500);

                entity.Property(e => e.WidgetTypeName).IsRequired().HasMaxLength(500);
            });
        }

        public virtual DbSet<Cyleno.Reporter.Entities.Bv.IncomingRequestsEntity> IncomingRequests { get; set; }
        public virtual DbSet<Cyleno.Reporter.Entities.Bv.PolicyItemGroupEntity> PolicyItemGroup { get; set; }
        public virtual DbSet<Cyleno.Reporter.Entities.Bv.BvCategoryEntity> BvCategory { get; set; }

        public virtual DbSet<Cyleno.Reporter.Entities.Common.CommonUser> CommonUsers { get; set; }
        public virtual DbSet<Cyleno.Reporter.Entities.Common.CommonServerSettings> CommonServerSettings { get; set; }
        public virtual DbSet<Cyleno.Reporter.Entities.Common.CommonSetting> CommonSettings { get; set; }
        public virtual DbSet<Cyleno.Reporter.Entities.Common.DbEmailSettings> EmailSettings { get; set; }
        public virtual DbSet<Cyleno.Reporter.Entities.Common.DbEmailSettingsServer> EmailSettingsServers { get; set; }
        public virtual DbSet<Cyleno.Reporter.Entities.Common.TrustedSslCert> TrustedSslCert { get; set; }
        public virtual DbSet<Cyleno.Reporter.Entities.Common.CommonExtAppAuth> ExtAppAuth { get; set; }

        /// <summary>
        /// The empty lambdas register these types using conventions only, adding no extra mapping
        /// rules.
        /// </summary>
        private void CommonEntitiesConfigure(ModelBuilder modelBuilder)
        {
            modelBuilder.Entity<Cyleno.Reporter.Entities.Common.CommonUser>(entity =>
            {
            });

            modelBuilder.Entity<Cyleno.Reporter.Entities.Common.CommonSetting>(entity =>
            {
            });

            modelBuilder.Entity<Cyleno.Reporter.Entities.Common.CommonServerSettings>(entity =>
            {
                // A keyless entity can be queried but is not tracked, so rows cannot be inserted,
                // updated or deleted through SaveChanges.
                entity.HasNoKey();
            });

            modelBuilder.Entity<Cyleno.Reporter.Entities.Common.DbEmailSettings>(entity =>
            {
            });

            modelBuilder.Entity<Cyleno.Reporter.Entities.Common.DbEmailSettingsServer>(entity =>
            {
                // The database fills in 0 when an insert leaves the column out.
                entity.Property(e => e.Flags).HasDefaultValueSql("0");

                // The SMTP password and the three OAuth2 secrets are passed through
                // CryptedStringConverter.Default when written and when read, so the entity holds
                // the converted value while the column holds the stored form.
                entity.Property(e => e.SmtpPassword).HasConversion(CryptedStringConverter.Default);

                entity.Property(e => e.OAuth2ClientSecret).HasConversion(CryptedStringConverter.Default);

                entity.Property(e => e.OAuth2AccessToken).HasConversion(CryptedStringConverter.Default);

                entity.Property(e => e.OAuth2RefreshToken).HasConversion(CryptedStringConverter.Default);
            });

            modelBuilder.Entity<Cyleno.Reporter.Entities.Common.TrustedSslCert>(entity =>
            {
            });

            modelBuilder.Entity<Cyleno.Reporter.Entities.Common.CommonExtAppAuth>(entity =>
            {
                entity.Property(e => e.JsonWebKey).HasConversion(CryptedStringConverter.Default);

                // The relationship is required through EntityId, and NoAction means EF Core issues
                // no cascade. Deleting a VbrEntity that still has ExtAppAuth rows depends on how
                // the database handles that foreign key.
                entity.HasOne(d => d.VbrEntity).WithMany(p => p.ExtAppAuth).HasForeignKey(d => d.EntityId).OnDelete(DeleteBehavior.NoAction);
            });
        }

        public virtual DbSet<Cyleno.Reporter.Entities.Reporter.Dashboards.Dashboard> Dashboards { get; set; }
        public virtual DbSet<Cyleno.Reporter.Entities.Reporter.Dashboards.DashboardImage> DashboardImages { get; set; }
        public virtual DbSet<Cyleno.Reporter.Entities.Reporter.Dashboards.DashboardWidget> DashboardWidgets { get; set; }
        public virtual DbSet<Cyleno.Reporter.Entities.Reporter.Dashboards.DashboardWidgetDataField> DashboardWidgetDataFields { get; set; }
        public virtual DbSet<Cyleno.Reporter.Entities.Reporter.Dashboards.DashboardWidgetParameterValue> DashboardWidgetParameterValues { get; set; }
        public virtual DbSet<Cyleno.Reporter.Entities.Reporter.Dashboards.DashboardWidgetLayout> DashboardWidgetLayouts { get; set; }
        public virtual DbSet<Cyleno.Reporter.Entities.Reporter.Dashboards.DashboardPublicAccess> DashboardPublicAccesses { get; set; }
    }
}
