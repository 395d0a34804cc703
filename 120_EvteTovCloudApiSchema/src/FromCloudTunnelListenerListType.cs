namespace EvteTo.vCloud.Api.Schema {
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.Diagnostics;
    using System.Xml.Serialization;
    
    
    [System.SerializableAttribute()]
    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute("FromCloudTunnelListenerListType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [XmlRootAttribute("FromCloudTunnelListenerList", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [Description("6.0 A list of the existing from-the-cloud tunnel listeners.")]
    public class FromCloudTunnelListenerListType : ContainerType {
        
        [XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<FromCloudTunnelListenerType> _fromCloudTunnelListener;

        public FromCloudTunnelListenerListType() {
            this._fromCloudTunnelListener = new System.Collections.ObjectModel.Collection<FromCloudTunnelListenerType>();
        }
        
        [XmlElementAttribute("FromCloudTunnelListener")]
        [Description("6.0 none From-the-cloud tunnel listener false")]
        public System.Collections.ObjectModel.Collection<FromCloudTunnelListenerType> FromCloudTunnelListener {
            get {
                return this._fromCloudTunnelListener;
            }
            set {
                this._fromCloudTunnelListener = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool FromCloudTunnelListenerSpecified {
            get {
                return ((this.FromCloudTunnelListener != null) 
                            && (this.FromCloudTunnelListener.Count != 0));
            }
        }
    }
}
