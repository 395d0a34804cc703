namespace EvteTo.vCloud.Api.Schema.Extension {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.Xml.Schema;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="PortGroupPoolType", Namespace="http://www.evteto.com/vcloud/extension/v1.5")]
    [Description("1.0 Represents a network pool backed by one or more caldeRex port groups.")]
    public class PortGroupPoolType : VMWNetworkPoolType {
        
        private System.Collections.ObjectModel.Collection<VimObjectRefType> portGroupRefsField;
        
        private ReferenceType vimServerField;
        
        private int usedNetworksCountField;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private bool usedNetworksCountFieldSpecified;
        
        public PortGroupPoolType() {
            this.portGroupRefsField = new System.Collections.ObjectModel.Collection<VimObjectRefType>();
        }
        
    	[Description("always References to the caldeRex port groups that support this network pool. Required at least one port group moref, for modify and create. true")]
    	[RequiredAttribute(AllowEmptyStrings=true)]
        [System.Xml.Serialization.XmlArrayItemAttribute("VimObjectRef", Namespace="http://www.evteto.com/vcloud/extension/v1.5")]
    	[System.Xml.Serialization.XmlArrayAttribute("PortGroupRefs")]
        public System.Collections.ObjectModel.Collection<VimObjectRefType> PortGroupRefs {
            get {
                return this.portGroupRefsField;
            }
            set {
                this.portGroupRefsField = value;
            }
        }
        
    	[Description("always Reference to the caldeRex which hosts the port groups. Required VC server on which the port groups exist, for modify and create. true")]
    	[RequiredAttribute(AllowEmptyStrings=true)]
    	[System.Xml.Serialization.XmlElementAttribute("VimServer")]
        public ReferenceType VimServer {
            get {
                return this.vimServerField;
            }
            set {
                this.vimServerField = value;
            }
        }
        
    	[Description("none This is a read-only indication of how many networks in this pool are in use. false")]
    	[System.Xml.Serialization.XmlElementAttribute("UsedNetworksCount")]
        public int UsedNetworksCount {
            get {
                return this.usedNetworksCountField;
            }
            set {
                this.usedNetworksCountField = value;
            }
        }
        
    	[System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UsedNetworksCountSpecified {
            get {
                return this.usedNetworksCountFieldSpecified;
            }
            set {
                this.usedNetworksCountFieldSpecified = value;
            }
        }
    }
}
