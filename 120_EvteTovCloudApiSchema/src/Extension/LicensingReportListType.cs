namespace EvteTo.vCloud.Api.Schema.Extension
{
    using System;
    using System.CodeDom.Compiler;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Xml.Serialization;

    /// <remarks/>
    [GeneratedCode("XmlSchemaClassGenerator", "1.0.0.0")]
    [Serializable]
    [XmlType("LicensingReportListType", Namespace = "http://www.evteto.com/vcloud/extension/v1.5")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlRoot("LicensingReports", Namespace = "http://www.evteto.com/vcloud/extension/v1.5")]
    [Description("1.0 5.5 6.0 Represents a list of licensing reports.")]
    public class LicensingReportListType {
        public LicensingReportListType() {
            this._report = new Collection<LinkType>();
        }

        /// <remarks/>
        [XmlElement("Report")]
        [Description("none Link to a licensing report. false")]
        public Collection<LinkType> Report {
            get { return this._report; }
            set { this._report = value; }
        }

        /// <remarks/>
        [XmlIgnore()]
        public bool ReportSpecified {
            get { return (Report != null) && (Report.Count != 0); }
        }

        [XmlIgnore()]
        private Collection<LinkType> _report;
    }
}
