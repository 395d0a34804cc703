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
    [XmlType("LicensingReportType", Namespace = "http://www.evteto.com/vcloud/extension/v1.5")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlRoot("LicensingReport", Namespace = "http://www.evteto.com/vcloud/extension/v1.5")]
    [Description(
        "1.0 5.5 6.0 Represents a read-only licensing metric report. This type is deprecated since version 5.5 because of scalability issues. The new typed queries 'licensingReportQueryList', 'licensingReportSampleQueryList', 'licensingManagedServerQueryList' and 'licensingVirtualMachineQueryList', when combined, replaces this.")]
    public class LicensingReportType : ResourceType {
        public LicensingReportType() {
            this._sample = new Collection<LicensingReportSampleType>();
        }

        /// <remarks/>
        [XmlAttribute()]
        [Description("none Product serial number. true")]
        [Required(AllowEmptyStrings = true)]
        public string productSerialNumber { get; set; }

        /// <remarks/>
        [XmlElement("Sample")]
        [Description("none One licensing metric sample captured in the report. false")]
        public Collection<LicensingReportSampleType> Sample {
            get { return this._sample; }
            set { this._sample = value; }
        }

        /// <remarks/>
        [XmlIgnore()]
        public bool SampleSpecified {
            get { return (Sample != null) && (Sample.Count != 0); }
        }

        /// <remarks/>
        [XmlAttribute(DataType = "dateTime")]
        [Description("none End of the period for which the report is generated. true")]
        [Required(AllowEmptyStrings = true)]
        public DateTime reportDate { get; set; }

        /// <remarks/>
        [XmlAttribute()]
        [Description("none Cryptographic signature of the report. false")]
        public string signature { get; set; }

        [XmlIgnore()]
        private Collection<LicensingReportSampleType> _sample;
    }
}
