namespace EvteTo.vCloud.Api.Schema.Extension
{
    using System;
    using System.CodeDom.Compiler;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.Diagnostics;
    using System.Xml.Serialization;

    /// <remarks/>
    [GeneratedCode("XmlSchemaClassGenerator", "1.0.0.0")]
    [Serializable]
    [XmlType("LicensingReportSampleType", Namespace = "http://www.evteto.com/vcloud/extension/v1.5")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlRoot("Sample", Namespace = "http://www.evteto.com/vcloud/extension/v1.5")]
    [Description("1.0 5.5 6.0 Represents a single licensing data collection point.")]
    public class LicensingReportSampleType {
        public LicensingReportSampleType() {
            this._managedServerMetrics = new Collection<LicensingManagedServerType>();
            this._virtualMachineMetrics = new Collection<LicensingVirtualMachineType>();
        }

        /// <remarks/>
        [XmlArray("ManagedServerMetrics")]
        [XmlArrayItem("ManagedServer", Namespace = "http://www.evteto.com/vcloud/extension/v1.5")]
        [Description("none Observed managed server metrics. true")]
        [Required(AllowEmptyStrings = true)]
        public Collection<LicensingManagedServerType> ManagedServerMetrics {
            get { return this._managedServerMetrics; }
            set { this._managedServerMetrics = value; }
        }

        /// <remarks/>
        [XmlArray("VirtualMachineMetrics")]
        [XmlArrayItem("VirtualMachine", Namespace = "http://www.evteto.com/vcloud/extension/v1.5")]
        [Description("none Observed virtual machine metrics. true")]
        [Required(AllowEmptyStrings = true)]
        public Collection<LicensingVirtualMachineType> VirtualMachineMetrics {
            get { return this._virtualMachineMetrics; }
            set { this._virtualMachineMetrics = value; }
        }

        /// <remarks/>
        [XmlAttribute(DataType = "dateTime")]
        [Description("none The date when the metrics were observed. true")]
        [Required(AllowEmptyStrings = true)]
        public DateTime observationDate { get; set; }

        [XmlIgnore()]
        private Collection<LicensingManagedServerType> _managedServerMetrics;

        [XmlIgnore()]
        private Collection<LicensingVirtualMachineType> _virtualMachineMetrics;
    }
}
