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
    [XmlType("MigrateParamsType", Namespace = "http://www.evteto.com/vcloud/extension/v1.5")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlRoot("MigrateParams", Namespace = "http://www.evteto.com/vcloud/extension/v1.5")]
    [Description("5.1 Parameters that control virtual machine migration.")]
    public class MigrateParamsType {
        public MigrateParamsType() {
            this._vmRef = new Collection<ReferenceType>();
        }

        /// <remarks/>
        [XmlElement("VmRef")]
        [Description(
            "always Entity object reference to a virtual machine which will be migrated. At least one Vm should be provided for migrating to the target resource pool. true")]
        public Collection<ReferenceType> VmRef {
            get { return this._vmRef; }
            set { this._vmRef = value; }
        }

        /// <remarks/>
        [XmlIgnore()]
        public bool VmRefSpecified {
            get { return (VmRef != null) && (VmRef.Count != 0); }
        }

        /// <remarks/>
        [XmlElement("ResourcePoolRef")]
        [Description(
            "always Vim object reference to a resource pool to which the virtual machine will be migrated. This parameter is optional. If it is not provided, the system will automatically choose a target resource pool and migrate the VMs to it. true")]
        public VimObjectRefType ResourcePoolRef { get; set; }

        /// <remarks/>
        [XmlElement("PinToDatastore")]
        [Description("always Whether or not the VM(s) should be pinned to their current datastore(s). This value defaults to true. false")]
        public bool PinToDatastore { get; set; }

        /// <remarks/>
        [XmlIgnore()]
        public bool PinToDatastoreSpecified { get; set; }

        [XmlIgnore()]
        private Collection<ReferenceType> _vmRef;
    }
}
