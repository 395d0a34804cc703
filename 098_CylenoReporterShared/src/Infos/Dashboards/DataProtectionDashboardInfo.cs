namespace Cyleno.Reporter.Shared.Infos.Dashboards
{
	/// <summary>
	/// Информация о дашборде Data Protection
	/// </summary>
	public class DataProtectionDashboardInfo
	{
		/// <summary>
		/// Id дашборда
		/// </summary>
		public int DashboardId { get; set; }
		/// <summary>
		/// DataPlatform Scores Id виджета
		/// </summary>
		public int DataPlatformScoresWidgetId { get; set; }
		/// <summary>
		/// Ransomware Intelligent Detections Id виджета
		/// </summary>
		public int RansomwareIntelligentDetectionsWidgetId { get; set; }
		/// <summary>
		/// Restore Point Objrctive Anomalies Id виджета
		/// </summary>
		public int RestorePointObjrctiveAnomaliesWidgetId { get; set; }
		/// <summary>
		/// Sla Success Compliance Heatmap Id виджета
		/// </summary>
		public int SlaSuccessComplianceHeatmapWidgetId { get; set; }

	}
}
