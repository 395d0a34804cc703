namespace EvteTo.vCloud.Api.Schema.Extension {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("VMWProviderVdcResourcePoolType", Namespace="http://www.evteto.com/vcloud/extension/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("VMWProviderVdcResourcePool", Namespace="http://www.evteto.com/vcloud/extension/v1.5")]
    [System.ComponentModel.Description("31.0 Represents backing resource pool for provider vDC.")]
    public class VMWProviderVdcResourcePoolType : ResourceType {
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ResourcePoolVimObjectRef")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.ComponentModel.Description("Vim object reference to resource pool true")]
        public VimObjectRefType ResourcePoolVimObjectRef {
            get; set;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ResourcePoolRef")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.ComponentModel.Description("Reference to resource pool true")]
        public ReferenceType ResourcePoolRef {
            get; set;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Enabled")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.ComponentModel.Description("Resource pool enabled status true")]
        public bool Enabled {
            get; set;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("CpuReservationUsed")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.ComponentModel.Description("none The resource pool\'s CPU usage in MHz. true")]
        public long CpuReservationUsed {
            get; set;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("CpuMaxUsage")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.ComponentModel.Description("none The total CPU capacity in MHz for the given resource pool. true")]
        public long CpuMaxUsage {
            get; set;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("MemReservationUsed")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.ComponentModel.Description("none The resource pool\'s memory usage in MB. true")]
        public long MemReservationUsed {
            get; set;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("MemMaxUsage")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.ComponentModel.Description("none The total memory capacity in MB for the given resource pool. true")]
        public long MemMaxUsage {
            get; set;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("primary")]
        [System.ComponentModel.Description("29.0 none True if this is primary resource pool for this provider vDC. This attribute has been deprecated since version 29.0. false")]
        public bool primary {
            get; set;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool primarySpecified {
            get; set;
        }
    }
}
