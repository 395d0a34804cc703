namespace EvteTo.vCloud.Api.Schema {

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("StaticRoutingServiceType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("StaticRoutingService", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.ComponentModel.DescriptionAttribute("1.5 Represents Static Routing network service. always Static Routing ser" +
        "vice settings")]
    public class StaticRoutingServiceType : NetworkServiceType {
        
        private System.Collections.ObjectModel.Collection<StaticRouteType> staticRouteField;
        
        public StaticRoutingServiceType() {
            this.staticRouteField = new System.Collections.ObjectModel.Collection<StaticRouteType>();
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElement("StaticRoute")]
        [System.ComponentModel.DescriptionAttribute("1.5 always Details of each Static Route. false")]
        public System.Collections.ObjectModel.Collection<StaticRouteType> StaticRoute {
            get {
                return this.staticRouteField;
            }
            set {
                this.staticRouteField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StaticRouteSpecified {
            get {
                return ((this.StaticRoute != null) 
                            && (0 != this.StaticRoute.Count));
            }
        }
    }
}
