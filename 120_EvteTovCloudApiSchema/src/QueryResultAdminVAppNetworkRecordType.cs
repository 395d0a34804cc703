namespace EvteTo.vCloud.Api.Schema {
    using System.Xml.Serialization;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("QueryResultAdminVAppNetworkRecordType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.evteto.com/vcloud/v1.5", ElementName="AdminVAppNetworkRecord")]
    [System.ComponentModel.DescriptionAttribute("1.5 Type for a single adminVAppNetwork query result in records format. 1.5 alway" +
        "s A single adminVAppNetwork query result in records format.")]
    public class QueryResultAdminVAppNetworkRecordType : QueryResultRecordType {
        [System.Xml.Serialization.XmlAttributeAttribute("name")]
        [System.ComponentModel.DescriptionAttribute("1.5 none The name of this network.")]
        public string name {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("org")]
        [System.ComponentModel.DescriptionAttribute("1.5 none Organization reference or id")]
        public string org {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("isIpScopeInherited")]
        [System.ComponentModel.DescriptionAttribute("1.5 none True if this network\'s IP scope is inherited.")]
        public bool isIpScopeInherited {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isIpScopeInheritedSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("gateway")]
        [System.ComponentModel.DescriptionAttribute("1.5 none Gateway")]
        public string gateway {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("netmask")]
        [System.ComponentModel.DescriptionAttribute("1.5 none Netmask")]
        public string netmask {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("subnetPrefixLength")]
        [System.ComponentModel.DescriptionAttribute("1.5 none Prefix length")]
        public int subnetPrefixLength {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool subnetPrefixLengthSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("dns1")]
        [System.ComponentModel.DescriptionAttribute("1.5 none Primary DNS")]
        public string dns1 {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("dns2")]
        [System.ComponentModel.DescriptionAttribute("1.5 none Secondary DNS")]
        public string dns2 {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("dnsSuffix")]
        [System.ComponentModel.DescriptionAttribute("1.5 none DNS suffix")]
        public string dnsSuffix {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("parentNetworkId")]
        [System.ComponentModel.DescriptionAttribute("38.0 none parentNetworkId")]
        public string parentNetworkId {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("vApp")]
        [System.ComponentModel.DescriptionAttribute("1.5 none VApp reference or id")]
        public string vApp {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("vappName")]
        [System.ComponentModel.DescriptionAttribute("1.5 none Vapp name")]
        public string vappName {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("isBusy")]
        [System.ComponentModel.DescriptionAttribute("1.5 none True if this entity is busy")]
        public bool isBusy {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isBusySpecified {
            get;
            set;
        }
    }
}
