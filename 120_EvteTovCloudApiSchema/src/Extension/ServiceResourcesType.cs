namespace EvteTo.vCloud.Api.Schema.Extension
{
    using System;
    using System.CodeDom.Compiler;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.Diagnostics;
    using System.Xml.Serialization;
    
    
    [Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [XmlType(Namespace="http://www.evteto.com/vcloud/extension/v1.5")]
    [GeneratedCode("XmlSchemaClassGenerator", "1.0.0.0")]
    [Description("5.1 A list of extension service resources.")]
    public class ServiceResourcesType : VCloudExtensibleType {
        
        private Collection<ServiceResourceType> _serviceResource;
        
        [XmlElement("ServiceResource")]
        [Description("always Represents an extension service resource. false")]
        public Collection<ServiceResourceType> ServiceResource {
            get {
                return this._serviceResource;
            }
            set {
                this._serviceResource = value;
            }
        }
        
        [XmlIgnore()]
        public bool ServiceResourceSpecified {
            get {
                return ((this.ServiceResource != null) 
                            && (this.ServiceResource.Count != 0));
            }
        }
        
        public ServiceResourcesType() : 
                base() {
            this._serviceResource = new Collection<ServiceResourceType>();
        }
    }
}
