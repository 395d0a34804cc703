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
    [XmlType("LicensingReportSampleTypeManagedServerMetrics",
        Namespace = "http://www.evteto.com/vcloud/extension/v1.5", AnonymousType = true)]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    public class LicensingReportSampleTypeManagedServerMetrics {
        public LicensingReportSampleTypeManagedServerMetrics() {
            this._managedServer = new Collection<LicensingManagedServerType>();
        }

        /// <remarks/>
        [XmlElement("ManagedServer")]
        [Description("none One managed server metric.")]
        public Collection<LicensingManagedServerType> ManagedServer {
            get { return this._managedServer; }
            set { this._managedServer = value; }
        }

        /// <remarks/>
        [XmlIgnore()]
        public bool ManagedServerSpecified {
            get { return (ManagedServer != null) && (ManagedServer.Count != 0); }
        }

        [XmlIgnore()]
        private Collection<LicensingManagedServerType> _managedServer;
    }
}
