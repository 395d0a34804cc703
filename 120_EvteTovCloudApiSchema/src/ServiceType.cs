namespace EvteTo.vCloud.Api.Schema {
    using System.Xml.Serialization;


    /// <summary>
    /// 5.1 39.0
    /// Public representation of an external service.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("ServiceType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("Service", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.ComponentModel.DescriptionAttribute("5.1 39.0 Public representation of an external service.")]
    public class ServiceType : EntityType {
        
        /// <summary>
        /// none
        ///Namespace for the service.
        ///false</summary>
        [System.Xml.Serialization.XmlElementAttribute()]
        [System.ComponentModel.DescriptionAttribute("none Namespace for the service. false")]
        public string Namespace {
            get;
            set;
        }
        
        /// <summary>
        /// none
        ///External service vendor.
        ///false</summary>
        [System.Xml.Serialization.XmlElementAttribute()]
        [System.ComponentModel.DescriptionAttribute("none External service vendor. false")]
        public string Vendor {
            get;
            set;
        }
    }
}
