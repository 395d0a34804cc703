/*
 * Settings for which report a reporting task produces and how: an SSRS report ID and format,
 * folder, report, dashboard and user IDs, a caption, an attach-dashboard choice and an object
 * type. The nullable IDs keep "not set" distinct from every number, and Clone returns an
 * independent copy.
 */
using System;

namespace DBCommon
{
    public class ReportsConfig : ICloneable
    {
        public ReportsConfig() { }

        /// <summary>
        /// Lifted comparison: a null ID compares false, so null, 0 and negative IDs all mean no
        /// SSRS report, while 7 gives true.
        /// </summary>
        public bool IsSSRSReport { get { return (m_SSRSReportId > 0); } }

        public int? SSRSReportId
        {
            get { return m_SSRSReportId; }
            set { m_SSRSReportId = value; }
        }

        public SSRSReportFormat SSRSReportFormat
        {
            get { return m_SSRSReportFormat; }
            set { m_SSRSReportFormat = value; }
        }

        public int? FolderId
        {
            get { return m_FolderId; }
            set { m_FolderId = value; }
        }

        public int? VMRReportId
        {
            get { return m_vmrReportId; }
            set { m_vmrReportId = value; }
        }

        public string ReportsCaption { get; set; } = string.Empty;

        public int? DashboardId
        {
            get { return m_dashboardId; }
            set { m_dashboardId = value; }
        }

        public int? UserId
        {
            get { return m_userId; }
            set { m_userId = value; }
        }


        public bool? AttachDashboard
        {
            get { return m_attachDashboard; }
            set { m_attachDashboard = value; }
        }

        public ReportingObjectTypes ReportingObjectType
        {
            get { return m_reportingObjectType; }
            set { m_reportingObjectType = value; }
        }


        /// <summary>
        /// Copies every field, all value types or strings, so later changes to the clone never
        /// reach the original. The initializer can set private fields because it runs inside the
        /// class. A field added later must be listed here, or the clone keeps that field's default.
        /// </summary>
        public object Clone()
        {          
            var config = new ReportsConfig()
            {
                ReportsCaption = this.ReportsCaption,
                m_SSRSReportFormat = m_SSRSReportFormat,
                m_SSRSReportId = m_SSRSReportId,
                m_FolderId = m_FolderId,
                m_vmrReportId = m_vmrReportId,
                m_dashboardId = m_dashboardId,
                m_userId = m_userId,
                m_reportingObjectType = m_reportingObjectType,
                m_attachDashboard = m_attachDashboard
            };
            return config;
        }

        private int? m_SSRSReportId;
        private SSRSReportFormat m_SSRSReportFormat;

        private int? m_FolderId;
        private int? m_vmrReportId;

        private int? m_dashboardId;

        private int? m_userId;
        private bool? m_attachDashboard;
        /// <summary>
        /// Starts as Unknown rather than the enum's zero value.
        /// </summary>
        private ReportingObjectTypes m_reportingObjectType = ReportingObjectTypes.Unknown;
    }
}
