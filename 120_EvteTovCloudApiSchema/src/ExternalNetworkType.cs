using System.CodeDom.Compiler;
using System.Diagnostics;
	
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace EvteTo.vCloud.Api.Schema {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.evteto.com/vcloud/v1.5")]
    [XmlRootAttribute("ExternalNetwork", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.ComponentModel.Description("1.0 Represents the admin view of an external network.")]
    public class ExternalNetworkType : NetworkType {
        [System.Xml.Serialization.XmlElementAttribute("ProviderInfo")]
        [System.ComponentModel.Description("none Shows vCenter server and port group moref used for external network. false")]
        public string ProviderInfo { get; set; }

        [System.Xml.Serialization.XmlIgnore()]
        private System.Collections.ObjectModel.Collection<string> _networkBackingInfo;
        [System.Xml.Serialization.XmlElementAttribute("NetworkBackingInfo")]
        [System.ComponentModel.Description("none List of network backings (vCenter server and port group moref) for this network. false")]
        public System.Collections.ObjectModel.Collection<string> NetworkBackingInfo {
            get {
                return this._networkBackingInfo;
            }
            set {
                this._networkBackingInfo = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public bool NetworkBackingInfoSpecified {
            get { return ((this.NetworkBackingInfo != null)
                        && (this.NetworkBackingInfo.Count != 0)); }
        }
        
        public ExternalNetworkType() {
            this._networkBackingInfo = new System.Collections.ObjectModel.Collection<string>();
        }
    }
}
