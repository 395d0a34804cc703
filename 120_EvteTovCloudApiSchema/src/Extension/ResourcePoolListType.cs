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
    [XmlRoot("ResourcePoolList", Namespace="http://www.evteto.com/vcloud/extension/v1.5")]
    [XmlType(Namespace="http://www.evteto.com/vcloud/extension/v1.5")]
    [GeneratedCode("XmlSchemaClassGenerator", "1.0.0.0")]
    [Description("1.0 Represents a list of available resource pools that have not been assigned to any vDCs (provider or org).")]
    public class ResourcePoolListType : ResourceType {
        
        private Collection<ResourcePoolType> _resourcePool;
        
        [XmlElement("ResourcePool")]
        [Description("none Free resource pool information. false")]
        public Collection<ResourcePoolType> ResourcePool {
            get {
                return this._resourcePool;
            }
            set {
                this._resourcePool = value;
            }
        }
        
        [XmlIgnore()]
        public bool ResourcePoolSpecified {
            get {
                return ((this.ResourcePool != null) 
                            && (this.ResourcePool.Count != 0));
            }
        }
        
        public ResourcePoolListType() : 
                base() {
            this._resourcePool = new Collection<ResourcePoolType>();
        }
    }
}
