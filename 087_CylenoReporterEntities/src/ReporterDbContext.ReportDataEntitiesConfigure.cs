/*
 * Configures the Entity Framework Core model for the reporting tables: keys, indexes,
 * relationships and delete rules for folders, reports, report definitions, parameter values, tags,
 * public access, data sets and report history, plus composite keys for cached audit and backup
 * user rows. The method is private and receives the ModelBuilder, so its rules reach the model
 * only when the context calls it while the model is built. The DbSet properties at the end let the
 * context query and save license, notification and server setting rows.
 */
using Microsoft.EntityFrameworkCore;
using SelvoVio.Net;
using Cyleno.Reporter.Entities.Common;
using Cyleno.Reporter.Entities.Converters;
using Cyleno.Reporter.Entities.Monitor;
using Cyleno.Reporter.Entities.Reporter.Common;
using Cyleno.Reporter.Entities.Reporter.Extensions;
using Cyleno.Reporter.Entities.Reporter.Extensions.CccExtensions;
using Cyleno.Reporter.Entities.Reporter.Reports;
using Cyleno.Reporter.Entities.Reporter.ReportData;
using Cyleno.Reporter.Entities.Reporter.Resources;
using Cyleno.Reporter.Entities.Reporter.Scheduling;
using Cyleno.Reporter.Entities.Reporter.Scheduling.SbrScheduler;
using Cyleno.Reporter.Entities.Reporter.Server;
using Cyleno.Reporter.Entities.Reporter.WorkSpace;
using Cyleno.Reporter.Entities.Service.Reporter;
using Cyleno.Reporter.Entities.Service.Reporter.CccExtensions;
using Cyleno.Reporter.Entities.Service.Reporter.CProxyManager;
using Cyleno.Reporter.Entities.Service.Reporter.SbrScheduler;
using Cyleno.Reporter.Shared.Enums;
using Cyleno.Reporter.Shared.Infos.WebView.Layout;
using Cyleno.Reporter.Settings.Models.Enum;

namespace Cyleno.Reporter.Entities;

public partial class ReporterDbContext : DbContext, IPriorityContext
{
    /// <summary>
    /// Each Entity block adds to that entity's configuration, and EF Core merges a relationship
    /// configured from both ends, so the blocks can appear in any order.
    /// </summary>
    private void ReportDataEntitiesConfigure(ModelBuilder modelBuilder)
    {
        modelBuilder.Entity<DbwriterSession>(entity =>
        {
            // One-to-one with the foreign key on DbwriterSession: deleting a TaskSession also
            // deletes its DbwriterSession row.
            entity.HasOne(e => e.TaskSession)
                .WithOne(e => e.DbwriterSession)
                .HasForeignKey<DbwriterSession>(e => e.TaskSessionId)
                .OnDelete(DeleteBehavior.Cascade);
        });

        modelBuilder.Entity<ReportCacheAuditUser>(entity =>
        {
            // Composite key: the same Id may appear once for each Initiator, and saving a second
            // row with an existing Id and Initiator pair fails.
            entity.HasKey(e => new { e.Id, e.Initiator });
        });

        modelBuilder.Entity<ReportCacheBackupJobChangeTrackingUser>(entity =>
        {
            entity.HasKey(e => new { e.Id, e.Initiator });
        });

        modelBuilder.Entity<ReportCacheBackupRestoreSessionUser>(entity =>
        {
            entity.HasKey(e => new { e.Id, e.Initiator });
        });

        modelBuilder.Entity<ReporterMonitorMapping>(entity =>
        {
            // The key's index leads with ReporterObjectId, and the unique index below lists the
            // same columns in reverse order, so lookups that start from MonitorObjectId can use an
            // index.
            entity.HasKey(e => new { e.ReporterObjectId, e.MonitorObjectId });
            entity.HasIndex(e => new { e.MonitorObjectId, e.ReporterObjectId })
                .HasDatabaseName("IX_ReporterMonitorMapping")
                .IsUnique();
        });

        modelBuilder.Entity<RsFolder>(entity =>
        {
            // The anonymous member User only names the entry; the indexed column is UserId. Two
            // folders with the same name under the same parent and user can coexist only if their
            // IsSystem or Deleted values differ.
            entity.HasIndex(e => new { e.Name, e.ParentId, User = e.UserId, e.IsSystem, e.Deleted })
                .HasDatabaseName("UniqueKey_rs_Folder")
                .IsUnique();

            // Self-reference for nested folders; with no OnDelete given, EF Core conventions
            // decide what happens to child folders when their parent is deleted.
            entity.HasOne(d => d.Parent)
                .WithMany(p => p.InverseParent)
                .HasForeignKey(d => d.ParentId)
                .HasConstraintName("FK_rs_Folder_rs_Folder");

            // UserId is optional, so a folder can exist without an owning user.
            entity.HasOne(e => e.User)
                .WithMany(e => e.Folders)
                .HasForeignKey(e => e.UserId)
                .IsRequired(false);
        });

        modelBuilder.Entity<RsReport>(entity =>
        {
            // As with folders, a report's UserId may be null.
            entity.HasOne(e => e.User)
                .WithMany(e => e.Reports)
                .HasForeignKey(e => e.UserId)
                .IsRequired(false);

            entity.HasOne(d => d.RsFolder)
                .WithMany(p => p.RsReports)
                .HasForeignKey(d => d.RsFolderId)
                .HasConstraintName("FK_rs_Report_rs_Folder");

            // Deleting a report definition deletes every report built on it.
            entity.HasOne(d => d.RsReportDefinition)
                .WithMany(p => p.RsReports)
                .HasForeignKey(d => d.RsReportDefinitionId)
                .OnDelete(DeleteBehavior.Cascade)
                .HasConstraintName("FK_rs_Report_rs_ReportDefinition");

            entity.HasOne(d => d.ParentRsReport)
                .WithMany(p => p.InverseRsReportOwner)
                .HasForeignKey(d => d.ParentId)
                .HasConstraintName("FK_rs_Report_rs_Report");

            // Property converters
            entity.Property(e => e.WebViewConfig).HasConversion(JsonValueConverter<WebViewLayoutInfo>.Default);
        });

        modelBuilder.Entity<RsReportDefinition>(entity =>
        {
            // Id is never generated because it is also the foreign key to ExtensionItem in the
            // one-to-one below, so the caller must set it to the ExtensionItem's Id.
            entity.Property(e => e.Id).ValueGeneratedNever();

            entity.Property(e => e.Description).HasMaxLength(1024);

            // Shared primary key: deleting the ExtensionItem deletes the definition with the same
            // Id.
            entity.HasOne(d => d.ExtensionItem)
                .WithOne(p => p.RsReportDefinition)
                .HasForeignKey<RsReportDefinition>(d => d.Id)
                .OnDelete(DeleteBehavior.Cascade)
                .HasConstraintName("FK_rs_ReportDefinition_ExtensionItem");

            entity.HasOne(d => d.RsReportDefinitionOwner)
                .WithMany(p => p.InverseRsReportDefinitionOwner)
                .HasForeignKey(d => d.RsReportDefinitionOwnerId)
                .HasConstraintName("FK_rs_ReportDefinition_rs_ReportDefinition");

            // ClientCascade deletes only resources the context is tracking; the database
            // constraint does not cascade, so resource rows that are not loaded can make the
            // delete of a definition fail.
            entity.HasMany(e => e.DefinitionResources)
                .WithOne(e => e.ReportDefinition)
                .HasForeignKey(e => e.DefinitionId)
                .OnDelete(DeleteBehavior.ClientCascade);

            entity.HasMany(d => d.ReportDataSets)
                .WithOne(d => d.Definition)
                .HasForeignKey(d => d.DefinitionId)
                .OnDelete(DeleteBehavior.Cascade);
        });

        modelBuilder.Entity<RsReportParameterValue>(entity =>
        {
            // A parameter value is removed when either its extension item parameter or its report
            // is deleted.
            entity.HasOne(d => d.ExtensionItemParameter)
                .WithMany(p => p.RsReportParameterValues)
                .HasForeignKey(d => d.ExtensionItemParameterId)
                .OnDelete(DeleteBehavior.Cascade)
                .HasConstraintName("FK_rs_ReportParameterValue_ExtensionItemParameter");

            entity.HasOne(d => d.RsReport)
                .WithMany(p => p.RsReportParameterValues)
                .HasForeignKey(d => d.RsReportId)
                .OnDelete(DeleteBehavior.Cascade)
                .HasConstraintName("FK_rs_ReportParameterValue_rs_Report");
        });

        modelBuilder.Entity<RsReportTag>(entity =>
        {
            // The two foreign keys form the key, so a tag is linked to a given definition at most
            // once.
            entity.HasKey(e => new { e.ReportTagListId, e.RsReportDefinitionId })
                .HasName("PK_ReportTag");

            // ClientSetNull gives the database no cascading action, so tag rows still pointing at
            // a tag list or definition block deleting it.
            entity.HasOne(d => d.ReportTagList)
                .WithMany(p => p.RsReportTags)
                .HasForeignKey(d => d.ReportTagListId)
                .HasConstraintName("FK_ReportTag_ReportTagList")
                .OnDelete(DeleteBehavior.ClientSetNull);

            entity.HasOne(d => d.RsReportDefinition)
                .WithMany(p => p.RsReportTags)
                .HasForeignKey(d => d.RsReportDefinitionId)
                .HasConstraintName("FK_ReportTag_rs_ReportDefinition")
                .OnDelete(DeleteBehavior.ClientSetNull);
        });

        modelBuilder.Entity<ReportPublicAccess>(entity =>
        {
            // At most one public access row per report and user pair.
            entity.HasIndex(p => new
            {
                p.ReportId,
                p.UserId
            }).IsUnique();

            // No foreign key is named for these one-to-one links, so EF Core conventions pick the
            // dependent side and key properties.
            entity.HasOne(p => p.Report)
                .WithOne(d => d.PublicAccess);

            entity.HasOne(p => p.User)
                .WithOne(u => u.ReportPublicAccess);
        });

        modelBuilder.Entity<ReportDataSet>(entity =>
        {
            // Fields and parameters belong to their data set and are deleted with it.
            entity.HasMany(s => s.ReportDataSetFields)
                .WithOne(f => f.ReportDataSet)
                .HasForeignKey(f => f.DataSetId)
                .OnDelete(DeleteBehavior.Cascade);

            entity.HasMany(s => s.ReportDataSetParameters)
                .WithOne(p => p.ReportDataSet)
                .HasForeignKey(p => p.DataSetId)
                .OnDelete(DeleteBehavior.Cascade);
        });

        modelBuilder.Entity<RsReportHistory>(entity =>
        {
            // SetNull keeps history rows after their report is deleted and clears RsReportId.
            entity.HasOne(d => d.Report)
                .WithMany(p => p.ReportHistories)
                .HasForeignKey(d => d.RsReportId)
                .OnDelete(DeleteBehavior.SetNull);

            // The foreign key to the definition is the ReportTemplate property; deleting the
            // definition clears it and keeps the history row.
            entity.HasOne(d => d.Definition)
                .WithMany(p => p.ReportHistories)
                .HasForeignKey(d => d.ReportTemplate)
                .OnDelete(DeleteBehavior.SetNull);
        });
    }

    /// <summary>
    /// The method above does not configure these sets, so their mapping comes from conventions or
    /// from configuration elsewhere in the context.
    /// </summary>
    public DbSet<LicenseReport> LicenseReports { get; set; }
    public DbSet<LicensedHost> LicensedHosts { get; set; }
    public DbSet<LicensedHyperVhost> LicensedHyperVhosts { get; set; }
    public DbSet<NotificationSetting> NotificationSettings { get; set; }

    public DbSet<ServerSetting> ServerSettings { get; set; }
}
