namespace EvteTo.vCloud.Api.Schema.Extension
{
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.Diagnostics;
    using System.Xml.Serialization;
    
    
    [Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [XmlRoot("ShieldManager", Namespace="http://www.evteto.com/vcloud/extension/v1.5")]
    [XmlType(Namespace="http://www.evteto.com/vcloud/extension/v1.5")]
    [GeneratedCode("XmlSchemaClassGenerator", "1.0.0.0")]
    [Description("0.9 Represents credentials to a vShield Manager server.")]
    public class ShieldManagerType : ServerType {
        
        [XmlElement("NetworkProviderScope")]
        [Description("none Public label of this NSX server visible to all tenants. false")]
        public string NetworkProviderScope {
            get;
            set;
        }
        
        [XmlElement("AssociatedVimServer")]
        [Description("always Reference to the vCenter server for this vShield manager. false")]
        public ReferenceType AssociatedVimServer {
            get;
            set;
        }
        
        [XmlElement("ControlVmResourcePoolVcPath")]
        [Description("always Path to the resource pool to use for creating Control VM for Cross-VDC Networking. false")]
        public string ControlVmResourcePoolVcPath {
            get;
            set;
        }
        
        [XmlElement("ControlVmDatastoreName")]
        [Description("always Name of the Datastore to use for creating Control VM for Cross-VDC Networking. false")]
        public string ControlVmDatastoreName {
            get;
            set;
        }
        
        [XmlElement("ControlVmManagementInterfaceName")]
        [Description("always Name of the management interface to use for creating Control VM for Cross-VDC Networking. false")]
        public string ControlVmManagementInterfaceName {
            get;
            set;
        }
        
        [XmlElement("SoftwareVersion")]
        [Description("always Version of the NSX-V Manager false")]
        public string SoftwareVersion {
            get;
            set;
        }
        
        public ShieldManagerType() : 
                base() {
        }
    }
}
