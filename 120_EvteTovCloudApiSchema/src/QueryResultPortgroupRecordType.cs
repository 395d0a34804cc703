namespace EvteTo.vCloud.Api.Schema {
    using System.Xml.Serialization;

    /// <summary>
    ///1.5 Type for a single portgroup query result in records format. 1.5 always A single portgroup query result in records format.
    ///</summary>
    [System.ComponentModel.Description("1.5 Type for a single portgroup query result in records format. 1.5 always A single portgroup query result in records format.")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("PortgroupRecord", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlTypeAttribute("QueryResultPortgroupRecordType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    public class QueryResultPortgroupRecordType : QueryResultRecordType {
        /// <summary>
        ///1.5 none Managed object reference of the portgroup
        ///</summary>
        [System.ComponentModel.Description("1.5 none Managed object reference of the portgroup")]
        [System.Xml.Serialization.XmlAttributeAttribute("moref")]
        public string moref {
            get;
            set;
        }

        /// <summary>
        ///1.5 none Portgroup name
        ///</summary>
        [System.ComponentModel.Description("1.5 none Portgroup name")]
        [System.Xml.Serialization.XmlAttributeAttribute("name")]
        public string name {
            get;
            set;
        }

        /// <summary>
        ///1.5 none Portgroup type
        ///</summary>
        [System.ComponentModel.Description("1.5 none Portgroup type")]
        [System.Xml.Serialization.XmlAttributeAttribute("portgroupType")]
        public string portgroupType {
            get;
            set;
        }

        /// <summary>
        ///1.5 none Virtual center reference or id
        ///</summary>
        [System.ComponentModel.Description("1.5 none Virtual center reference or id")]
        [System.Xml.Serialization.XmlAttributeAttribute("vc")]
        public string vc {
            get;
            set;
        }

        /// <summary>
        ///1.5 none Vitual center name associated with the portgroup
        ///</summary>
        [System.ComponentModel.Description("1.5 none Vitual center name associated with the portgroup")]
        [System.Xml.Serialization.XmlAttributeAttribute("vcName")]
        public string vcName {
            get;
            set;
        }

        /// <summary>
        ///1.5 none True if the associated vCenter is enabled.
        ///</summary>
        [System.ComponentModel.Description("1.5 none True if the associated vCenter is enabled.")]
        [System.Xml.Serialization.XmlAttributeAttribute("isVCEnabled")]
        public bool isVCEnabled {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isVCEnabledSpecified {
            get;
            set;
        }

        /// <summary>
        ///1.5 none Network reference or id
        ///</summary>
        [System.ComponentModel.Description("1.5 none Network reference or id")]
        [System.Xml.Serialization.XmlAttributeAttribute("network")]
        public string network {
            get;
            set;
        }

        /// <summary>
        ///1.5 none Name of the network that uses the portgroup
        ///</summary>
        [System.ComponentModel.Description("1.5 none Name of the network that uses the portgroup")]
        [System.Xml.Serialization.XmlAttributeAttribute("networkName")]
        public string networkName {
            get;
            set;
        }

        /// <summary>
        ///1.5 none Scope of network using the portgroup(1=Global, 2=Organization, 3=vApp)
        ///</summary>
        [System.ComponentModel.Description("1.5 none Scope of network using the portgroup(1=Global, 2=Organization, 3=vApp)")]
        [System.Xml.Serialization.XmlAttributeAttribute("scopeType")]
        public int scopeType {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool scopeTypeSpecified {
            get;
            set;
        }

        /// <summary>
        ///35.2 none VLAN Id for the portgroup
        ///</summary>
        [System.ComponentModel.Description("35.2 none VLAN Id for the portgroup")]
        [System.Xml.Serialization.XmlAttributeAttribute("vlanId")]
        public int vlanId {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool vlanIdSpecified {
            get;
            set;
        }
    }
}
