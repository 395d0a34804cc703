/*
 * Defines an abstract Entity Framework Core context that exposes one DbSet per report entity type
 * and builds its model by applying the same generic ReportEntityConfiguration<T> to each of those
 * types. A concrete subclass supplies the provider and connection through the protected
 * constructor, so this class only fixes which report entities exist and how their configuration is
 * attached. EF Core fills in the DbSet properties when a context is constructed and runs
 * OnModelCreating when the model is first needed. Each report entity here appears once as a DbSet
 * and once in OnModelCreating, in the same order and epic grouping, so a new report entity needs
 * both entries.
 */
using Microsoft.EntityFrameworkCore;

namespace Cyleno.Reporter.ReportEntities;

/// <summary>
/// Being abstract, it cannot be created directly; every context that queries these report sets must
/// derive from it and pass its own options.
/// </summary>
public abstract class ReportsEntityContext : DbContext
{
	/// <summary>
	/// Static and expression-bodied, so it can be read without creating or configuring a context,
	/// and every read returns the same literal; the value changes only when this line is edited.
	/// </summary>
	public static string EntityHash => "dpXIRGtmc3iccBUasUZ2TA==";

	/// <summary>
	/// Takes the non-generic DbContextOptions instead of
	/// DbContextOptions&lt;ReportsEntityContext&gt;, which lets each derived context pass its own
	/// DbContextOptions&lt;TDerived&gt; through to DbContext unchanged.
	/// </summary>
	protected ReportsEntityContext(DbContextOptions options)
	: base(options)
	{
	}

	// Epic: Custom Reports
	public DbSet<CustomReports.BackupCustomInfrastructure> BackupCustomInfrastructure { get; set; }

	// Epic: Public Cloud Data Protection
	public DbSet<PublicCloudDataProtection.ProtectedVMsExp> ProtectedVMsExp { get; set; }

	// Epic: ReportPackNutanix
	public DbSet<ReportPackNutanix.ProtectedVMsNutanix> ProtectedVMsNutanix { get; set; }

	// Epic: Cyleno Backup Agents
	public DbSet<CylenoBackupAgents.AgentBackupStatus> AgentBackupStatus { get; set; }

	/// <summary>
	/// Public DbSet properties with setters are discovered by EF Core and assigned when the context
	/// is created, so they need no initialisation here; by convention the property name is also the
	/// entity's default table name unless its configuration sets another.
	/// </summary>
	public DbSet<CylenoBackupAgents.AgentswithnoArchiveCopy> AgentswithnoArchiveCopy { get; set; }

	public DbSet<CylenoBackupAgents.BackupPolicyHistoricalInformation> BackupPolicyHistoricalInformation { get; set; }

	public DbSet<CylenoBackupAgents.ProtectedAgents> ProtectedAgents { get; set; }

	// Epic: Cyleno Backup Application Plugins
	public DbSet<CylenoBackupApplicationPlugins.BackupSQLJobHistory> BackupSQLJobHistory { get; set; }

	/// <summary>
	/// Every set here is generic over a distinct CLR type, and EF Core keys entity types by that
	/// type, so two report entities may share a short class name in different namespaces, but the
	/// property names in this class must stay unique.
	/// </summary>
	public DbSet<CylenoBackupApplicationPlugins.DatabaseProcessingVerification> DatabaseProcessingVerification { get; set; }

	// Epic: Cyleno Backup Assessment
	public DbSet<CylenoBackupAssessment.BackupComplianceOverview> BackupComplianceOverview { get; set; }

	public DbSet<CylenoBackupAssessment.BackupAssessment> BackupAssessment { get; set; }

	public DbSet<CylenoBackupAssessment.DataSovereigntyOverview> DataSovereigntyOverview { get; set; }

	public DbSet<CylenoBackupAssessment.DataSovereigntyViolations> DataSovereigntyViolations { get; set; }

	public DbSet<CylenoBackupAssessment.ImmutableWorkloads> ImmutableWorkloads { get; set; }

	public DbSet<CylenoBackupAssessment.JobConfigurationChangeTracking> JobConfigurationChangeTracking { get; set; }

	public DbSet<CylenoBackupAssessment.OrphanedVMs> OrphanedVMs { get; set; }

	public DbSet<CylenoBackupAssessment.RestoreOperatorActivity> RestoreOperatorActivity { get; set; }

	public DbSet<CylenoBackupAssessment.UnmappedDatastores> UnmappedDatastores { get; set; }

	public DbSet<CylenoBackupAssessment.VMsBackedUpbyMultipleJobs> VMsBackedUpbyMultipleJobs { get; set; }

	public DbSet<CylenoBackupAssessment.VMswithnoArchiveCopy> VMswithnoArchiveCopy { get; set; }

	// Epic: Cyleno Backup Billing
	public DbSet<CylenoBackupBilling.BackupBillingV3> BackupBillingV3 { get; set; }

	/// <summary>
	/// Registered as a separate entity type next to BackupBillingV3, with its own set and its own
	/// configuration instance; nothing in this class links the two, so any relation between them
	/// comes from their own types or configuration.
	/// </summary>
	public DbSet<CylenoBackupBilling.BackupBillingV3CachingService> BackupBillingV3CachingService { get; set; }

	public DbSet<CylenoBackupBilling.BackupReplicaBilling> BackupReplicaBilling { get; set; }

	// Epic: Cyleno Backup Capacity Planning
	public DbSet<CylenoBackupCapacityPlanning.BackupCapacityPlanning> BackupCapacityPlanning { get; set; }

	public DbSet<CylenoBackupCapacityPlanning.BackupFilesGrowthNew> BackupFilesGrowthNew { get; set; }

	// Epic: Cyleno Backup for Microsoft 365
	public DbSet<CylenoBackupForMicrosoft365.JobHistory> JobHistory { get; set; }

	public DbSet<CylenoBackupForMicrosoft365.ProtectedObjects> ProtectedObjects { get; set; }

	public DbSet<CylenoBackupForMicrosoft365.VBMLatestJobStatus> VBMLatestJobStatus { get; set; }

	public DbSet<CylenoBackupForMicrosoft365.VBMRestoreOperatorActivity> VBMRestoreOperatorActivity { get; set; }

	public DbSet<CylenoBackupForMicrosoft365.VBMBackupSLACompliance> VBMBackupSLACompliance { get; set; }

	// Epic: Cyleno Backup KVM
	public DbSet<CylenoBackupKVM.ProtectedVmsKVM> ProtectedVmsKVM { get; set; }

	// Epic: Cyleno Backup Monitoring
	public DbSet<CylenoBackupMonitoring.BackupCDPSLACompilance> BackupCDPSLACompilance { get; set; }

	public DbSet<CylenoBackupMonitoring.BackupCopyJobGFSBackupFiles> BackupCopyJobGFSBackupFiles { get; set; }

	public DbSet<CylenoBackupMonitoring.BackupInfrastructureAudit> BackupInfrastructureAudit { get; set; }

	/// <summary>
	/// Like the other CachingService entries, this pairs with the set just above only by name; each
	/// is mapped and queried independently.
	/// </summary>
	public DbSet<CylenoBackupMonitoring.BackupInfrastructureAuditCachingService> BackupInfrastructureAuditCachingService { get; set; }

	public DbSet<CylenoBackupMonitoring.BackupJobHistoricalInformation> BackupJobHistoricalInformation { get; set; }

	public DbSet<CylenoBackupMonitoring.BackupJobHistoricalInformationCachingService> BackupJobHistoricalInformationCachingService { get; set; }

	public DbSet<CylenoBackupMonitoring.BackupCopyJob> BackupCopyJob { get; set; }

	public DbSet<CylenoBackupMonitoring.BackupJobStatus> BackupJobStatus { get; set; }

	public DbSet<CylenoBackupMonitoring.BackupObjectsChangeTracking> BackupObjectsChangeTracking { get; set; }

	public DbSet<CylenoBackupMonitoring.BackupObjectsChangeTrackingCachingService> BackupObjectsChangeTrackingCachingService { get; set; }

	public DbSet<CylenoBackupMonitoring.ProtectedFiles> ProtectedFiles { get; set; }

	public DbSet<CylenoBackupMonitoring.ProtectedVMs> ProtectedVMs { get; set; }

	public DbSet<CylenoBackupMonitoring.SureBackupJobsOverview> SureBackupJobsOverview { get; set; }

	public DbSet<CylenoBackupMonitoring.CylenoMalwareDetection> CylenoMalwareDetection { get; set; }

	public DbSet<CylenoBackupMonitoring.VMBackupStatus> VMBackupStatus { get; set; }

	public DbSet<CylenoBackupMonitoring.VMChangeRateHistory> VMChangeRateHistory { get; set; }

	public DbSet<CylenoBackupMonitoring.VMsVerificationOverview> VMsVerificationOverview { get; set; }

	// Epic: Cyleno Backup Overview
	public DbSet<CylenoBackupOverview.BackupPermissions> BackupPermissions { get; set; }
	
	/// <summary>
	/// The blank line above carries trailing whitespace; it has no effect on the model or on
	/// ordering.
	/// </summary>
	public DbSet<CylenoBackupOverview.BackupAlarmsOverview> BackupAlarmsOverview { get; set; }

	public DbSet<CylenoBackupOverview.BackupInventory> BackupInventory { get; set; }

	public DbSet<CylenoBackupOverview.BackupJobDataExclusions> BackupJobDataExclusions { get; set; }

	public DbSet<CylenoBackupOverview.BackupSobrConfiguration> BackupSobrConfiguration { get; set; }

	public DbSet<CylenoBackupOverview.BackupsOnRepository> BackupsOnRepository { get; set; }

	public DbSet<CylenoBackupOverview.BestPracticesAnalysisState> BestPracticesAnalysisState { get; set; }

	public DbSet<CylenoBackupOverview.CurrentBackupAlarmsStateOverview> CurrentBackupAlarmsStateOverview { get; set; }

	public DbSet<CylenoBackupOverview.JobConfigurationDump> JobConfigurationDump { get; set; }

	public DbSet<CylenoBackupOverview.ProtectedVMsJobSchedule> ProtectedVMsJobSchedule { get; set; }

	public DbSet<CylenoBackupOverview.VMsFailoverPlan> VMsFailoverPlan { get; set; }

	public DbSet<CylenoBackupOverview.WorkloadProtectionHistory> WorkloadProtectionHistory { get; set; }

	/// <summary>
	/// Last set of the overview group; its configuration call appears in the same position in
	/// OnModelCreating, which keeps the two lists easy to compare when adding or removing an
	/// entity.
	/// </summary>
	public DbSet<CylenoBackupOverview.WorkloadProtectionHistoryCachingService> WorkloadProtectionHistoryCachingService { get; set; }

	// Epic: Cyleno Backup Tape Reports
	public DbSet<CylenoBackupTapeReports.BackupTapeFiles> BackupTapeFiles { get; set; }

	public DbSet<CylenoBackupTapeReports.BackupTapeVaults> BackupTapeVaults { get; set; }

	public DbSet<CylenoBackupTapeReports.ExportedTapes> ExportedTapes { get; set; }

	public DbSet<CylenoBackupTapeReports.TapeBackupJobs> TapeBackupJobs { get; set; }

	public DbSet<CylenoBackupTapeReports.TapeMediaRetentionPeriod> TapeMediaRetentionPeriod { get; set; }

	public DbSet<CylenoBackupTapeReports.TapeGFSBackupFiles> TapeGFSBackupFiles { get; set; }

	public DbSet<CylenoBackupTapeReports.TapeGFSConfiguration> TapeGFSConfiguration { get; set; }

	// Epic: Cyleno Cloud Connect
	public DbSet<CylenoCloudConnect.BackupInventoryCloud> BackupInventoryCloud { get; set; }

	public DbSet<CylenoCloudConnect.BackupOverProvisionedRepositories> BackupOverProvisionedRepositories { get; set; }

	public DbSet<CylenoCloudConnect.CloudConnectReplicationProvisioning> CloudConnectReplicationProvisioning { get; set; }

	public DbSet<CylenoCloudConnect.TenantsHistory> TenantsHistory { get; set; }

	public DbSet<CylenoCloudConnect.CylenoCloudConnectUserReport> CylenoCloudConnectUserReport { get; set; }

	/// <summary>
	/// Final set in the class; any entity added after it needs a matching ApplyConfiguration call
	/// at the end of OnModelCreating, otherwise it is mapped by convention alone and misses
	/// whatever ReportEntityConfiguration&lt;T&gt; sets up.
	/// </summary>
	public DbSet<CylenoCloudConnect.CylenoTenantsBackupCompatibilityReport> CylenoTenantsBackupCompatibilityReport { get; set; }

	/// <summary>
	/// Builds the model by handing each report type to ReportEntityConfiguration&lt;T&gt;, which
	/// ApplyConfiguration requires to be an IEntityTypeConfiguration&lt;T&gt;; ApplyConfiguration
	/// calls its Configure with that type's EntityTypeBuilder. EF Core caches the finished model
	/// per context type, so this runs once per derived context type rather than once per instance,
	/// and edits here take effect only for a newly built model.
	/// </summary>
	protected override void OnModelCreating(ModelBuilder modelBuilder)
	{
		// Epic: Custom Reports
		modelBuilder.ApplyConfiguration(new ReportEntityConfiguration<CustomReports.BackupCustomInfrastructure>());

		// Epic: Public Cloud Data Protection
		modelBuilder.ApplyConfiguration(new ReportEntityConfiguration<PublicCloudDataProtection.ProtectedVMsExp>());

		// Epic: ReportPackNutanix
		modelBuilder.ApplyConfiguration(new ReportEntityConfiguration<ReportPackNutanix.ProtectedVMsNutanix>());

		// Epic: Cyleno Backup Agents
		modelBuilder.ApplyConfiguration(new ReportEntityConfiguration<CylenoBackupAgents.AgentBackupStatus>());

		// Each call creates a fresh configuration object for one entity type, so no configuration
		// state is shared between report types through this method.
		modelBuilder.ApplyConfiguration(new ReportEntityConfiguration<CylenoBackupAgents.AgentswithnoArchiveCopy>());

		modelBuilder.ApplyConfiguration(new ReportEntityConfiguration<CylenoBackupAgents.BackupPolicyHistoricalInformation>());

		modelBuilder.ApplyConfiguration(new ReportEntityConfiguration<CylenoBackupAgents.ProtectedAgents>());

		// Epic: Cyleno Backup Application Plugins
		modelBuilder.ApplyConfiguration(new ReportEntityConfiguration<CylenoBackupApplicationPlugins.BackupSQLJobHistory>());

		modelBuilder.ApplyConfiguration(new ReportEntityConfiguration<CylenoBackupApplicationPlugins.DatabaseProcessingVerification>());

		// Epic: Cyleno Backup Assessment
		modelBuilder.ApplyConfiguration(new ReportEntityConfiguration<CylenoBackupAssessment.BackupComplianceOverview>());

		// An entity listed only here and not as a DbSet would still be in the model and reachable
		// through Set<T>(), but would have no named property on the context.
		modelBuilder.ApplyConfiguration(new ReportEntityConfiguration<CylenoBackupAssessment.BackupAssessment>());

		modelBuilder.ApplyConfiguration(new ReportEntityConfiguration<CylenoBackupAssessment.DataSovereigntyOverview>());

		modelBuilder.ApplyConfiguration(new ReportEntityConfiguration<CylenoBackupAssessment.DataSovereigntyViolations>());

		modelBuilder.ApplyConfiguration(new ReportEntityConfiguration<CylenoBackupAssessment.ImmutableWorkloads>());

		modelBuilder.ApplyConfiguration(new ReportEntityConfiguration<CylenoBackupAssessment.JobConfigurationChangeTracking>());

		modelBuilder.ApplyConfiguration(new ReportEntityConfiguration<CylenoBackupAssessment.OrphanedVMs>());

		modelBuilder.ApplyConfiguration(new ReportEntityConfiguration<CylenoBackupAssessment.RestoreOperatorActivity>());

		modelBuilder.ApplyConfiguration(new ReportEntityConfiguration<CylenoBackupAssessment.UnmappedDatastores>());

		modelBuilder.ApplyConfiguration(new ReportEntityConfiguration<CylenoBackupAssessment.VMsBackedUpbyMultipleJobs>());

		modelBuilder.ApplyConfiguration(new ReportEntityConfiguration<CylenoBackupAssessment.VMswithnoArchiveCopy>());

		// Epic: Cyleno Backup Billing
		modelBuilder.ApplyConfiguration(new ReportEntityConfiguration<CylenoBackupBilling.BackupBillingV3>());

		// Gets the same generic configuration as BackupBillingV3, so both entity types are shaped
		// by identical rules applied to their own members.
		modelBuilder.ApplyConfiguration(new ReportEntityConfiguration<CylenoBackupBilling.BackupBillingV3CachingService>());

		modelBuilder.ApplyConfiguration(new ReportEntityConfiguration<CylenoBackupBilling.BackupReplicaBilling>());

		// Epic: Cyleno Backup Capacity Planning
		modelBuilder.ApplyConfiguration(new ReportEntityConfiguration<CylenoBackupCapacityPlanning.BackupCapacityPlanning>());

		modelBuilder.ApplyConfiguration(new ReportEntityConfiguration<CylenoBackupCapacityPlanning.BackupFilesGrowthNew>());

		// Epic: Cyleno Backup for Microsoft 365
		modelBuilder.ApplyConfiguration(new ReportEntityConfiguration<CylenoBackupForMicrosoft365.JobHistory>());

		modelBuilder.ApplyConfiguration(new ReportEntityConfiguration<CylenoBackupForMicrosoft365.ProtectedObjects>());

		modelBuilder.ApplyConfiguration(new ReportEntityConfiguration<CylenoBackupForMicrosoft365.VBMLatestJobStatus>());

		modelBuilder.ApplyConfiguration(new ReportEntityConfiguration<CylenoBackupForMicrosoft365.VBMRestoreOperatorActivity>());

		modelBuilder.ApplyConfiguration(new ReportEntityConfiguration<CylenoBackupForMicrosoft365.VBMBackupSLACompliance>());

		// Epic: Cyleno Backup KVM
		modelBuilder.ApplyConfiguration(new ReportEntityConfiguration<CylenoBackupKVM.ProtectedVmsKVM>());

		// Epic: Cyleno Backup Monitoring
		modelBuilder.ApplyConfiguration(new ReportEntityConfiguration<CylenoBackupMonitoring.BackupCDPSLACompilance>());

		modelBuilder.ApplyConfiguration(new ReportEntityConfiguration<CylenoBackupMonitoring.BackupCopyJobGFSBackupFiles>());

		modelBuilder.ApplyConfiguration(new ReportEntityConfiguration<CylenoBackupMonitoring.BackupInfrastructureAudit>());

		// Configured separately from BackupInfrastructureAudit above; dropping either call leaves
		// the other's mapping unchanged.
		modelBuilder.ApplyConfiguration(new ReportEntityConfiguration<CylenoBackupMonitoring.BackupInfrastructureAuditCachingService>());

		modelBuilder.ApplyConfiguration(new ReportEntityConfiguration<CylenoBackupMonitoring.BackupJobHistoricalInformation>());

		// Same pattern as the neighbouring CachingService entries: one configuration call per
		// entity type, in the order the sets are declared.
		modelBuilder.ApplyConfiguration(new ReportEntityConfiguration<CylenoBackupMonitoring.BackupJobHistoricalInformationCachingService>());

		modelBuilder.ApplyConfiguration(new ReportEntityConfiguration<CylenoBackupMonitoring.BackupCopyJob>());

		modelBuilder.ApplyConfiguration(new ReportEntityConfiguration<CylenoBackupMonitoring.BackupJobStatus>());

		modelBuilder.ApplyConfiguration(new ReportEntityConfiguration<CylenoBackupMonitoring.BackupObjectsChangeTracking>());

		// The three CachingService types in this group each get their own call here, matching
		// their three DbSet declarations.
		modelBuilder.ApplyConfiguration(new ReportEntityConfiguration<CylenoBackupMonitoring.BackupObjectsChangeTrackingCachingService>());

		modelBuilder.ApplyConfiguration(new ReportEntityConfiguration<CylenoBackupMonitoring.ProtectedFiles>());

		modelBuilder.ApplyConfiguration(new ReportEntityConfiguration<CylenoBackupMonitoring.ProtectedVMs>());

		modelBuilder.ApplyConfiguration(new ReportEntityConfiguration<CylenoBackupMonitoring.SureBackupJobsOverview>());

		modelBuilder.ApplyConfiguration(new ReportEntityConfiguration<CylenoBackupMonitoring.CylenoMalwareDetection>());

		modelBuilder.ApplyConfiguration(new ReportEntityConfiguration<CylenoBackupMonitoring.VMBackupStatus>());

		modelBuilder.ApplyConfiguration(new ReportEntityConfiguration<CylenoBackupMonitoring.VMChangeRateHistory>());

		modelBuilder.ApplyConfiguration(new ReportEntityConfiguration<CylenoBackupMonitoring.VMsVerificationOverview>());

		// Epic: Cyleno Backup Overview
		modelBuilder.ApplyConfiguration(new ReportEntityConfiguration<CylenoBackupOverview.BackupPermissions>());
		
		// The blank line above carries trailing whitespace, mirroring the set declarations; it
		// does not alter the configuration.
		modelBuilder.ApplyConfiguration(new ReportEntityConfiguration<CylenoBackupOverview.BackupAlarmsOverview>());

		modelBuilder.ApplyConfiguration(new ReportEntityConfiguration<CylenoBackupOverview.BackupInventory>());

		modelBuilder.ApplyConfiguration(new ReportEntityConfiguration<CylenoBackupOverview.BackupJobDataExclusions>());

		modelBuilder.ApplyConfiguration(new ReportEntityConfiguration<CylenoBackupOverview.BackupSobrConfiguration>());

		modelBuilder.ApplyConfiguration(new ReportEntityConfiguration<CylenoBackupOverview.BackupsOnRepository>());

		modelBuilder.ApplyConfiguration(new ReportEntityConfiguration<CylenoBackupOverview.BestPracticesAnalysisState>());

		modelBuilder.ApplyConfiguration(new ReportEntityConfiguration<CylenoBackupOverview.CurrentBackupAlarmsStateOverview>());

		modelBuilder.ApplyConfiguration(new ReportEntityConfiguration<CylenoBackupOverview.JobConfigurationDump>());

		modelBuilder.ApplyConfiguration(new ReportEntityConfiguration<CylenoBackupOverview.ProtectedVMsJobSchedule>());

		modelBuilder.ApplyConfiguration(new ReportEntityConfiguration<CylenoBackupOverview.VMsFailoverPlan>());

		modelBuilder.ApplyConfiguration(new ReportEntityConfiguration<CylenoBackupOverview.WorkloadProtectionHistory>());

		// Closes the overview group with the same entity that closes its DbSet block, keeping both
		// lists aligned group by group.
		modelBuilder.ApplyConfiguration(new ReportEntityConfiguration<CylenoBackupOverview.WorkloadProtectionHistoryCachingService>());

		// Epic: Cyleno Backup Tape Reports
		modelBuilder.ApplyConfiguration(new ReportEntityConfiguration<CylenoBackupTapeReports.BackupTapeFiles>());

		modelBuilder.ApplyConfiguration(new ReportEntityConfiguration<CylenoBackupTapeReports.BackupTapeVaults>());

		modelBuilder.ApplyConfiguration(new ReportEntityConfiguration<CylenoBackupTapeReports.ExportedTapes>());

		modelBuilder.ApplyConfiguration(new ReportEntityConfiguration<CylenoBackupTapeReports.TapeBackupJobs>());

		modelBuilder.ApplyConfiguration(new ReportEntityConfiguration<CylenoBackupTapeReports.TapeMediaRetentionPeriod>());

		modelBuilder.ApplyConfiguration(new ReportEntityConfiguration<CylenoBackupTapeReports.TapeGFSBackupFiles>());

		modelBuilder.ApplyConfiguration(new ReportEntityConfiguration<CylenoBackupTapeReports.TapeGFSConfiguration>());

		// Epic: Cyleno Cloud Connect
		modelBuilder.ApplyConfiguration(new ReportEntityConfiguration<CylenoCloudConnect.BackupInventoryCloud>());

		modelBuilder.ApplyConfiguration(new ReportEntityConfiguration<CylenoCloudConnect.BackupOverProvisionedRepositories>());

		modelBuilder.ApplyConfiguration(new ReportEntityConfiguration<CylenoCloudConnect.CloudConnectReplicationProvisioning>());

		modelBuilder.ApplyConfiguration(new ReportEntityConfiguration<CylenoCloudConnect.TenantsHistory>());

		modelBuilder.ApplyConfiguration(new ReportEntityConfiguration<CylenoCloudConnect.CylenoCloudConnectUserReport>());

		// Last configuration call; once this method returns EF Core finalises the model, so an
		// entity whose call is missing is configured only by convention from its DbSet property.
		modelBuilder.ApplyConfiguration(new ReportEntityConfiguration<CylenoCloudConnect.CylenoTenantsBackupCompatibilityReport>());
	}
}
