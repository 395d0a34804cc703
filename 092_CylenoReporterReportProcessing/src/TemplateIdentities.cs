/*
 * Holds report template identifiers, each as a string constant, and for all but
 * LicenseReportTemplateUid also as a parsed Guid field. It also holds two groupings of them: a
 * string set of templates to rebuild and a Guid array of templates excluded from VBR integration.
 * The Guid fields are built by new Guid(string) in the static initializer. A string that is not a
 * valid Guid therefore throws FormatException during type initialization, and the first use of the
 * class fails with TypeInitializationException. Static readonly fields are set in the order they
 * are written, which matters for the array at the end.
 */
using System;
using System.Collections.Generic;
using Cyleno.Reporter.ReportProcessing.Extensions;
using Cyleno.Reporter.SortAndFind.Abstractions.Types;

namespace Cyleno.Reporter.ReportProcessing;

public static class TemplateIdentities
{
   /// <summary>
   /// The first three values are the same as the constants of the same names in ReportConstants, so
   /// the two must be kept in step.
   /// </summary>
   public const string DeploymentProjectTemplateUid = "a22b08da-5c23-49dc-a55a-db1cd4fa8ba8";
   /// <summary>
   /// The one string uid here with no Guid field; code that needs it as a Guid has to parse it.
   /// </summary>
   public const string LicenseReportTemplateUid = "7061d8c0-90c5-40cd-8c9e-9169b6027501";
   public const string ReportBuilderTemplateUid = "1d726c88-a210-41ed-8268-2c8f97cbcf08";
   public const string CustomInfrastructureTemplateUid = "4711792f-b971-43ed-9883-ca006c02372a";
   public const string BackupCustomInfrastructureDataTemplateUid = "5387d1e6-b1c9-405f-88bf-4e20c70cc9f7";
   public const string WorkloadProtectionHistoryTemplateUid = "1805e89f-3e7f-445c-936e-ca284deda413";
   /// <summary>
   /// From here on, several constants drop the TemplateUid suffix but hold template uids just the
   /// same.
   /// </summary>
   public const string UnmappedDatastores = "95093785-26f3-4ce6-9142-7dba121ba9e5";
   public const string ReplicationProvisioning = "32c37b10-7ced-44c1-a5ba-7b581118c3bb";
   public const string ComputerBackupStatus = "b0629670-2d08-4681-a23e-7ebb17f2699e";
   public const string DataSovereigntyOverview = "389dc9c7-5879-4a73-ae86-188ff2f482ec";
   public const string ImmutableWorkloads = "d4a16e8e-f85a-46b3-8fc6-6223683c4918";
   public const string CylenoMalwareDetection = "187c04bd-294d-41e1-87c3-79084596c5d0";
   public const string CylenoProtectedFiles = "40a438d4-f8a3-4550-836a-499177ce7066";
   public const string OrphanedVms = "9a62bcc1-470c-47b8-b90c-11c5f5767210";
   public const string RestoreOperatorActivity = "3e8443ad-4000-41ca-b5f7-19598b25a230";
   public const string RestoreOperatorActivityM365 = "5473d30e-9a3e-4732-a186-41915dd20958";
   public const string ProtectedCloudInstances = "d1eeb962-5c33-4a1d-b3d1-8b0ef2c4c8f1";
   public const string BackupInfrastructureAudit = "3e3667c9-3b92-46cf-ab03-a435d431379e";
   public const string BackupCdpSlaCompliance = "71a64711-075d-4d2f-bb9b-c336a6fb9813";
   public const string BackupSlaComplianceM365 = "6cadf190-17cf-4d20-b87a-d236d6958124";
   public const string BackupJobDataExclusions = "5266be2d-3744-4e6b-9d7d-5f290d8d38c4";
   public const string BackupCopyJobGfsBackupFiles = "2f099574-77e5-4a3d-8b6f-26aaf577bc59";
   public const string BackupExportedTapes = "1ad8d011-fe59-435a-aa49-d96a42520241";
   public const string RecoveryVerificationOverview = "8e2e1de4-042c-495b-8d51-ed6e6188a1e8";
   public const string VmDailyProtectionStatus = "a6495750-c664-4dbd-ac40-faa9d4aea8cc";
   public const string BackupAlarmsOverview = "de673316-d242-460f-b181-d95042ee625c";
   public const string BackupSecurityAndCompliance = "12c3d57c-7e0f-425a-b336-08b766e10234";
   public const string DelegatedRestorePermissionOverview = "aa2f1468-bef7-4ac4-bda5-a957e62003c5";
   public const string ProtectedVmsJobSchedule = "6235f7c9-d2eb-4f75-83f5-4571aeb215b5";
   public const string DatabaseProcessingVerification = "6adf4d4e-1ed3-4196-9176-7551a94720b8";
   public const string BackupLatestJobStatus = "7962844d-db6c-4d29-8b6e-4e0f7db0785f";
   public const string BackupLatestJobStatusM365 = "51faac15-c516-49fd-b1b2-d0aa5e2163b5";
   public const string VmBackedUpByMultipleJobs = "4bfb56a7-d2ef-482d-ad3d-4f939420d8b6";
   public const string DatabaseLogProtectionHistory = "ffefe90f-9ef1-40d7-ae78-11386974bfed";
   public const string VmConfigurationChargeback = "4bdcbb33-caf4-4abe-81cd-bc835e4a540d";
   public const string VmPerformanceChargeback = "a732f25e-1745-4d00-b798-a12bb902fe36";
   public const string HostConfigurationChargeback = "d7996d1e-d145-4d58-83ae-6fa68249c75d";
   public const string HostResourceUsageChargeback = "0662035a-a21f-43ca-98ac-1250919fd57d";

   /// <summary>
   /// Each Guid field parses the string constant of matching meaning, so a change to a uid string
   /// flows into its Guid with no further edit.
   /// </summary>
   public static readonly Guid DeploymentProjectGuid =
      new Guid(DeploymentProjectTemplateUid);

   public static readonly Guid UnmappedDatastoresGuid =
      new Guid(UnmappedDatastores);

   public static readonly Guid ReplicationProvisioningGuid =
      new Guid(ReplicationProvisioning);

   public static readonly Guid ReportBuilderGuid =
      new Guid(ReportBuilderTemplateUid);

   public static readonly Guid CustomInfrastructureGuid =
      new Guid(CustomInfrastructureTemplateUid);

   public static readonly Guid WorkloadProtectionHistoryGuid =
      new Guid(WorkloadProtectionHistoryTemplateUid);

   public static readonly Guid ComputerBackupStatusGuid =
      new Guid(ComputerBackupStatus);

   public static readonly Guid DataSovereigntyOverviewGuid =
      new Guid(DataSovereigntyOverview);

   public static readonly Guid ImmutableWorkloadsGuid =
      new Guid(ImmutableWorkloads);

   public static readonly Guid CylenoMalwareDetectionGuid =
      new Guid(CylenoMalwareDetection);

   public static readonly Guid CylenoProtectedFilesGuid =
      new Guid(CylenoProtectedFiles);

   public static readonly Guid OrphanedVmsGuid =
      new Guid(OrphanedVms);

   public static readonly Guid RestoreOperatorActivityGuid =
       new Guid(RestoreOperatorActivity);

   public static readonly Guid RestoreOperatorActivityM365Guid =
      new Guid(RestoreOperatorActivityM365);

   public static readonly Guid ProtectedCloudInstancesGuid =
      new Guid(ProtectedCloudInstances);
   /// <summary>
   /// Like its neighbours, this field parses the matching string constant.
   /// </summary>
   public static readonly Guid  BackupInfrastructureAuditGuid =
      new Guid(BackupInfrastructureAudit);

   public static readonly Guid BackupCdpSlaComplianceGuid =
      new Guid(BackupCdpSlaCompliance);

   public static readonly Guid BackupSlaComplianceM365Guid =
      new Guid(BackupSlaComplianceM365);

   public static readonly Guid BackupJobDataExclusionsGuid =
      new Guid(BackupJobDataExclusions);

   public static readonly Guid BackupCopyJobGfsBackupFilesGuid =
      new Guid(BackupCopyJobGfsBackupFiles);

   public static readonly Guid BackupExportedTapesGuid =
      new Guid(BackupExportedTapes);

   public static readonly Guid RecoveryVerificationOverviewGuid =
      new Guid(RecoveryVerificationOverview);

   public static readonly Guid VmDailyProtectionStatusGuid =
      new Guid(VmDailyProtectionStatus);

   public static readonly Guid BackupAlarmsOverviewGuid =
      new Guid(BackupAlarmsOverview);

   public static readonly Guid BackupSecurityAndComplianceGuid =
      new Guid(BackupSecurityAndCompliance);

   public static readonly Guid DelegatedRestorePermissionOverviewGuid =
      new Guid(DelegatedRestorePermissionOverview);

   public static readonly Guid ProtectedVmsJobScheduleGuid =
      new Guid(ProtectedVmsJobSchedule);

   public static readonly Guid DatabaseProcessingVerificationGuid =
      new Guid(DatabaseProcessingVerification);

   public static readonly Guid BackupLatestJobStatusGuid =
      new Guid(BackupLatestJobStatus);
      
   public static readonly Guid BackupLatestJobStatusM365Guid =
      new Guid(BackupLatestJobStatusM365);

   /// <summary>
   /// Listed after the other Guid fields, but it parses BackupCustomInfrastructureDataTemplateUid,
   /// declared near the top.
   /// </summary>
   public static readonly Guid BackupCustomInfrastructureDataGuid =
      new Guid(BackupCustomInfrastructureDataTemplateUid);

   public static readonly Guid VmBackedUpByMultipleJobsGuid =
      new Guid(VmBackedUpByMultipleJobs);

   public static readonly Guid DatabaseLogProtectionHistoryGuid =
      new Guid(DatabaseLogProtectionHistory);
   
   public static readonly Guid VmConfigurationChargebackGuid =
      new Guid(VmConfigurationChargeback);
   
   public static readonly Guid VmPerformanceChargebackGuid =
      new Guid(VmPerformanceChargeback);
   
   public static readonly Guid HostConfigurationChargebackGuid =
      new Guid(HostConfigurationChargeback);
   
   public static readonly Guid HostResourceUsageChargebackGuid =
      new Guid(HostResourceUsageChargeback);

   /// <summary>
   /// The comparer is CurrentCulture, which is case-sensitive, and the members are lowercase. A
   /// Guid turned into text with the default ToString() is also lowercase, so it matches. An
   /// uppercase form such as "1D726C88-..." does not match.
   /// </summary>
   public static readonly ISet<string> TemplatesToRebuild = new HashSet<string>(new[]
   {
      ReportBuilderTemplateUid, 
      CustomInfrastructureTemplateUid, 
      WorkloadProtectionHistoryTemplateUid
   }, StringComparer.CurrentCulture);

   /// <summary>
   /// It must stay below the three Guid fields it reads. Static readonly fields run in written
   /// order, so placed above them it would capture Guid.Empty three times. A membership test on
   /// this array scans it one item at a time.
   /// </summary>
   public static readonly Guid[] VBRIntegrationExcludedTemplates =
   [
      UnmappedDatastoresGuid,
      ReplicationProvisioningGuid,
      DelegatedRestorePermissionOverviewGuid
   ];
}
