namespace EvteTo.vCloud.Api.Schema {
    using System.Data.Common;
    using System.Xml.Serialization;
    using System.Diagnostics;
    using System.CodeDom.Compiler;
    using System;
    using System.ComponentModel;
    using System.Linq;
    using System.ComponentModel.DataAnnotations;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("VAppType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("VApp", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.ComponentModel.DescriptionAttribute("0.9 Represents a vApp.")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class VAppType : AbstractVAppType {
        
        [System.Xml.Serialization.XmlElementAttribute("Owner")]
        [System.ComponentModel.DescriptionAttribute("none vApp owner. false")]
        public OwnerType Owner {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("autoNature")]
        [System.ComponentModel.DescriptionAttribute("none True if this vApp is automatically created by vCD when a new VM is discovered in a vCenter Resource Pool attached to an Organization VDC. false")]
        public bool autoNature {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool autoNatureSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("InMaintenanceMode")]
        [System.ComponentModel.DescriptionAttribute("True if this vApp is in maintenance mode. Prevents users from changing vApp metadata. false")]
        public bool InMaintenanceMode {
            get;
            set;
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool InMaintenanceModeSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Children")]
        [System.ComponentModel.DescriptionAttribute("none Container for virtual machines included in this vApp. false")]
        public VAppChildrenType Children {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DescriptionAttribute("none Read-only indicator that the OVF descriptor for this vApp has been uploaded. false")]
        public bool ovfDescriptorUploaded {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ovfDescriptorUploadedSpecified {
            get;
            set;
        }
    }
}
