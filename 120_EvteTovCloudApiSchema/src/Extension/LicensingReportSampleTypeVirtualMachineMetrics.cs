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
    [XmlType("LicensingReportSampleTypeVirtualMachineMetrics",
        Namespace = "http://www.evteto.com/vcloud/extension/v1.5", AnonymousType = true)]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    public class LicensingReportSampleTypeVirtualMachineMetrics {
        public LicensingReportSampleTypeVirtualMachineMetrics() {
            this._virtualMachine = new Collection<LicensingVirtualMachineType>();
        }

        /// <remarks/>
        [XmlElement("VirtualMachine")]
        [Description("none One virtual machine metric.")]
        public Collection<LicensingVirtualMachineType> VirtualMachine {
            get { return this._virtualMachine; }
            set { this._virtualMachine = value; }
        }

        /// <remarks/>
        [XmlIgnore()]
        public bool VirtualMachineSpecified {
            get { return (VirtualMachine != null) && (VirtualMachine.Count != 0); }
        }

        [XmlIgnore()]
        private Collection<LicensingVirtualMachineType> _virtualMachine;
    }
}
