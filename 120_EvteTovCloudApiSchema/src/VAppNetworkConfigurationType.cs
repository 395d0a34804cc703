namespace EvteTo.vCloud.Api.Schema {
    using System.Data.Common;
    using System.Xml.Serialization;
    using System.Diagnostics;
    using System.CodeDom.Compiler;
    using System;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("VAppNetworkConfigurationType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.ComponentModel.DescriptionAttribute("0.9 Represents a vApp network configuration.")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class VAppNetworkConfigurationType : ResourceType {
        [System.Xml.Serialization.XmlElementAttribute("Description")]
        [System.ComponentModel.DescriptionAttribute("always Optional description. false")]
        public string Description {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Configuration")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.ComponentModel.DescriptionAttribute("always Represents a vApp network configuration. true")]
        public NetworkConfigurationType Configuration {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("IsDeployed")]
        [System.ComponentModel.DescriptionAttribute("none True if this network has been deployed. false")]
        public bool IsDeployed {
            get;
            set;
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsDeployedSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.ComponentModel.DescriptionAttribute("always The name of the vApp network. true")]
        public string networkName {
            get;
            set;
        }
    }
}
