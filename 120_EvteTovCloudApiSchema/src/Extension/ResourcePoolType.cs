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
    [Description("0.9 caldeRex resource pool information.")]
    public class ResourcePoolType : EntityType {
        
        private Collection<VimObjectRefType> _dataStoreRefs;
        
        [Required(AllowEmptyStrings=true)]
        [XmlElement("MoRef")]
        [Description("1.0 none The caldeRex managed object reference of the resource pool. true")]
        public string MoRef {
            get;
            set;
        }
        
        [Required(AllowEmptyStrings=true)]
        [XmlElement("VimObjectType")]
        [Description("1.0 none The vCenter server that provides the resources in this pool. true")]
        public string VimObjectType {
            get;
            set;
        }
        
        [XmlArray("DataStoreRefs")]
        [XmlArrayItem("VimObjectRef", Namespace="http://www.evteto.com/vcloud/extension/v1.5")]
        [Description("none caldeRex datastores accessible from this resource pool. false")]
        public Collection<VimObjectRefType> DataStoreRefs {
            get {
                return this._dataStoreRefs;
            }
            set {
                this._dataStoreRefs = value;
            }
        }
        
        [XmlIgnore()]
        public bool DataStoreRefsSpecified {
            get {
                return ((this.DataStoreRefs != null) 
                            && (this.DataStoreRefs.Count != 0));
            }
        }
        
        public ResourcePoolType() : 
                base() {
            this._dataStoreRefs = new Collection<VimObjectRefType>();
        }
    }
}
