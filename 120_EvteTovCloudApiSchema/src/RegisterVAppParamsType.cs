namespace EvteTo.vCloud.Api.Schema
{
    using System.Xml.Serialization;

    [System.Xml.Serialization.XmlTypeAttribute("RegisterVAppParamsType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("RegisterVAppParams", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.ComponentModel.Description("5.5 Represents vApp registration parameters.")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.Serializable()]
    public class RegisterVAppParamsType : ParamsType {
        
        private string ovfField;
        
        private System.Collections.ObjectModel.Collection<VsToVmxMapTypeEntry> _vsToVmxMap;
        
        private System.Collections.ObjectModel.Collection<OvfToVdcNetworkMapTypeEntry> _ovfToVdcNetworkMap;
        
        private System.Collections.ObjectModel.Collection<ExternalNatIpMapTypeEntry> _externalNatIpMap;
        
        private System.Collections.ObjectModel.Collection<NicIpMapTypeEntry> _nicIpMap;
        
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.Xml.Serialization.XmlElementAttribute("Ovf")]
        [System.ComponentModel.Description("always Embedded OVF. Must be embedded as CDATA. confirm")]
        public string Ovf {
            get {
                return this.ovfField;
            }
            set {
                this.ovfField = value;
            }
        }
        
        [System.ComponentModel.Description("always Map from OVF Virtual Systems via the BIOS UUID to the datastore location of the replicated VM\'s files on the destination site. confirm")]
        [System.Xml.Serialization.XmlArrayAttribute("VsToVmxMap")]
        [System.Xml.Serialization.XmlArrayItemAttribute("Entry", Namespace="http://www.evteto.com/vcloud/v1.5")]
        public System.Collections.ObjectModel.Collection<VsToVmxMapTypeEntry> VsToVmxMap {
            get {
                return this._vsToVmxMap;
            }
            set {
                this._vsToVmxMap = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool VsToVmxMapSpecified {
            get {
                return ((this.VsToVmxMap != null) 
                            && (this.VsToVmxMap.Count != 0));
            }
        }
        public RegisterVAppParamsType() {
            this._vsToVmxMap = new System.Collections.ObjectModel.Collection<VsToVmxMapTypeEntry>();
            this._ovfToVdcNetworkMap = new System.Collections.ObjectModel.Collection<OvfToVdcNetworkMapTypeEntry>();
            this._externalNatIpMap = new System.Collections.ObjectModel.Collection<ExternalNatIpMapTypeEntry>();
            this._nicIpMap = new System.Collections.ObjectModel.Collection<NicIpMapTypeEntry>();
        }
        
        [System.ComponentModel.Description("always Maps from OVF to site specific networks. confirm")]
        [System.Xml.Serialization.XmlArrayAttribute("OvfToVdcNetworkMap")]
        [System.Xml.Serialization.XmlArrayItemAttribute("Entry", Namespace="http://www.evteto.com/vcloud/v1.5")]
        public System.Collections.ObjectModel.Collection<OvfToVdcNetworkMapTypeEntry> OvfToVdcNetworkMap {
            get {
                return this._ovfToVdcNetworkMap;
            }
            set {
                this._ovfToVdcNetworkMap = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OvfToVdcNetworkMapSpecified {
            get {
                return ((this.OvfToVdcNetworkMap != null) 
                            && (this.OvfToVdcNetworkMap.Count != 0));
            }
        }
        
        [System.ComponentModel.Description("always Maps source site external NAT IP addresses to destination site external NAT IP addresses. confirm")]
        [System.Xml.Serialization.XmlArrayAttribute("ExternalNatIpMap")]
        [System.Xml.Serialization.XmlArrayItemAttribute("Entry", Namespace="http://www.evteto.com/vcloud/v1.5")]
        public System.Collections.ObjectModel.Collection<ExternalNatIpMapTypeEntry> ExternalNatIpMap {
            get {
                return this._externalNatIpMap;
            }
            set {
                this._externalNatIpMap = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ExternalNatIpMapSpecified {
            get {
                return ((this.ExternalNatIpMap != null) 
                            && (this.ExternalNatIpMap.Count != 0));
            }
        }
        
        [System.ComponentModel.Description("always VM\'s with NICs that are connected directly to a VDC network and where the NICs have manually assigned IP addresses needs to be mapped to a valid IP address within the IP range of the destination site\'s VDC network. This element provides that mapping. confirm")]
        [System.Xml.Serialization.XmlArrayAttribute("NicIpMap")]
        [System.Xml.Serialization.XmlArrayItemAttribute("Entry", Namespace="http://www.evteto.com/vcloud/v1.5")]
        public System.Collections.ObjectModel.Collection<NicIpMapTypeEntry> NicIpMap {
            get {
                return this._nicIpMap;
            }
            set {
                this._nicIpMap = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NicIpMapSpecified {
            get {
                return ((this.NicIpMap != null) 
                            && (this.NicIpMap.Count != 0));
            }
        }
    }
}
