/*
 * Fixed names, widget IDs, module GUIDs and colors describing three dashboards, each assembled as
 * a tuple of module GUID, display name and widget-ID list. Widget IDs are declared once as const
 * strings and reused by the per-dashboard lists, which are reused in turn by the two cross-app
 * tuple collections, so a changed value flows into every list that names it. Static fields
 * initialize top to bottom, so the lists and tuples must stay below the fields they reference.
 */
using System;
using System.Collections.Generic;

namespace Cyleno.Reporter.Shared;

public static class DashboardsConstants
{
    public const string DataPlatformDashboardName = "Threat Center";
    public const string DataPlatformScoresWidgetId = "DataPlatformScores";
    /// <summary>
    /// The stored value is the string, not the constant name, and they differ here and in
    /// ProtectedWorkloadsWid below, so reference the constant rather than retyping the text.
    /// </summary>
    public const string RansomwareIntelligentDetectionsWidgetId = "RansomewareIntelligentDetections";
    public const string RestorePointObjectiveAnomaliesWidgetId = "RestorePointObjectiveAnomalies";
    public const string SlaSuccessComplianceHeatmapWidgetId = "SlaSuccessComplianceHeatmap";

    public const string BackupAndReplicationDashboardName = "Overview";
    public const string BackupInventoryWidgetId = "BackupInventory";
    public const string ProtectedWorkloadsWidgetId = "ProtectedWorkloadsWid";
    public const string BackupWindowWidgetId = "BackupWindow";
    public const string TopBackupJobsWidgetId = "TopBackupJobs";
    public const string BackupJobStatusWidgetId = "BackupJobStatus";
    public const string TopBackupUsedSpaceWidgetId = "TopBackupUsedSpace";

    public const string BackupHeatmapDashboardName = "Backup Heatmap";
    public const string RepositoriesFreeSpaceWidgetId = "RepositoriesFreeSpace";
    public const string ProxyUsageWidgetId = "ProxyUsage";
    public const string RepositoriesUsageWidgetId = "RepositoriesUsage";

    /// <summary>
    /// Same value as the last entry of DashboardColors, so the default also appears in the palette.
    /// </summary>
    public const string DefaultDashboardColor = "#2D3136";

    // module GUIDs
    public static readonly Guid DataPlatformModuleUid = new("8B67F07C-91B9-402D-BA95-55A1B9273178");
    public static readonly Guid BackupHeatmapModuleUid = new("DABCB015-3C9E-429E-ABB0-D0F2A57E6A05");
    public static readonly Guid BackupAndReplicationModuleUid = new("CFF4CF23-B1D4-4BE3-8D2C-8CF307EA88DE");

    // widgets IDs
    public static readonly ICollection<string> DataProtectionTemplatesEmbeddedOneForVBR =
    [
        DataPlatformScoresWidgetId,
        RansomwareIntelligentDetectionsWidgetId,
        RestorePointObjectiveAnomaliesWidgetId,
        SlaSuccessComplianceHeatmapWidgetId
    ];
    /// <summary>
    /// Same four IDs in the same order as the VBR list, but a separate instance, so either can
    /// change without affecting the other.
    /// </summary>
    public static readonly ICollection<string> DataProtectionTemplatesEmbeddedOneForVDRO =
    [
        DataPlatformScoresWidgetId,
        RansomwareIntelligentDetectionsWidgetId,
        RestorePointObjectiveAnomaliesWidgetId,
        SlaSuccessComplianceHeatmapWidgetId
    ];
    /// <summary>
    /// A collection expression typed as ICollection&lt;string&gt; yields a mutable
    /// List&lt;string&gt;; readonly fixes only the reference, and both cross-app collections hold
    /// this instance, so edits here reach both.
    /// </summary>
    public static readonly ICollection<string> BackupAndReplicationTemplates =
    [
        BackupInventoryWidgetId,
        BackupWindowWidgetId,
        BackupJobStatusWidgetId,
        ProtectedWorkloadsWidgetId,
        TopBackupJobsWidgetId,
        TopBackupUsedSpaceWidgetId
    ];
    public static readonly ICollection<string> BackupHeatmapTemplates =
    [
        RepositoriesFreeSpaceWidgetId,
        ProxyUsageWidgetId,
        RepositoriesUsageWidgetId
    ];

    // dashboard tuples for all cross-application dashboards
    public static readonly ICollection<(Guid ModuleUid, string Name, ICollection<string> Widgets)> CrossAppDashboardsForVBR =
    [
        (DataPlatformModuleUid, DataPlatformDashboardName, DataProtectionTemplatesEmbeddedOneForVBR),
        (BackupAndReplicationModuleUid, BackupAndReplicationDashboardName, BackupAndReplicationTemplates),
        (BackupHeatmapModuleUid, BackupHeatmapDashboardName, BackupHeatmapTemplates)
    ];
    /// <summary>
    /// Differs from the VBR list only in the first tuple's widget collection; its fields sit above
    /// because static initializers run in textual order and a forward reference would capture null.
    /// </summary>
    public static readonly ICollection<(Guid ModuleUid, string Name, ICollection<string> Widgets)> CrossAppDashboardsForVDRO =
    [
        (DataPlatformModuleUid, DataPlatformDashboardName, DataProtectionTemplatesEmbeddedOneForVDRO),
        (BackupAndReplicationModuleUid, BackupAndReplicationDashboardName, BackupAndReplicationTemplates),
        (BackupHeatmapModuleUid, BackupHeatmapDashboardName, BackupHeatmapTemplates)
    ];

    public static readonly string[] DashboardColors =
    [
        "#006FBA",
        "#00406E",
        "#A111D6",
        "#FB6C17",
        "#AC9F01",
        "#00AB4A",
        "#005D24",
        "#00A3AB",
        "#BF0000",
        "#D40077",
        "#505861",
        "#2D3136"
    ];
}
