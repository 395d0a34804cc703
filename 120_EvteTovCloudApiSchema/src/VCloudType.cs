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
    [System.Xml.Serialization.XmlTypeAttribute("VCloudType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("VCloud", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.ComponentModel.DescriptionAttribute("0.9 Represents the admin view of a cloud.")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class VCloudType : EntityType {
        [System.Xml.Serialization.XmlElementAttribute("OrganizationReferences")]
        [System.ComponentModel.DescriptionAttribute("none Container for references to AdminOrg objects in the system. false")]
        public OrganizationReferencesType OrganizationReferences {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ProviderVdcReferences")]
        [System.ComponentModel.DescriptionAttribute("none A container for references to ProviderVdc objects in the system. false")]
        public ProviderVdcReferencesType ProviderVdcReferences {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("RightReferences")]
        [System.ComponentModel.DescriptionAttribute("33.0 none A container for references to Right objects in the system. false")]
        public RightReferencesType RightReferences {
            get;
            set;
        }

        [System.Xml.Serialization.XmlElementAttribute("RoleReferences")]
        [System.ComponentModel.DescriptionAttribute("33.0 none A container for references to Role objects in the system. false")]
        public RoleReferencesType RoleReferences {
            get;
            set;
        }

        [System.Xml.Serialization.XmlElementAttribute("Networks")]
        [System.ComponentModel.DescriptionAttribute("none A container for references to ExternalNetwork objects in the system. false")]
        public NetworksType Networks {
            get;
            set;
        }
    }
}
