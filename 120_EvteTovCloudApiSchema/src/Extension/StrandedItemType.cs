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
    [XmlRoot("StrandedItem", Namespace="http://www.evteto.com/vcloud/extension/v1.5")]
    [XmlType(Namespace="http://www.evteto.com/vcloud/extension/v1.5")]
    [GeneratedCode("XmlSchemaClassGenerator", "1.0.0.0")]
    [Description("5.1 Represents the stranded item.")]
    public class StrandedItemType : EntityType {
        
        private Collection<StrandedItemVimObjectType> _strandedItemVimObjects;
        
        [XmlElement("EntityType")]
        [Description("always The type of the stranded item. false")]
        public string EntityType {
            get;
            set;
        }
        
        [XmlElement("DeletionDate", DataType="dateTime")]
        [Description("none Date when the object was deleted from vCD. false")]
        public System.DateTime DeletionDate {
            get;
            set;
        }
        
        [XmlIgnore()]
        public bool DeletionDateSpecified {
            get;
            set;
        }
        
        [XmlElement("ErrorMessage")]
        [Description("none The reason why the deletion failed. false")]
        public string ErrorMessage {
            get;
            set;
        }
        
        [XmlElement("Parent")]
        [Description("none A reference to the parent stranded item. false")]
        public ReferenceType Parent {
            get;
            set;
        }
        
        [XmlArray("StrandedItemVimObjects")]
        [XmlArrayItem("StrandedItemVimObject", Namespace="http://www.evteto.com/vcloud/extension/v1.5")]
        [Description("none A collection of stranded item VimObjects. false")]
        public Collection<StrandedItemVimObjectType> StrandedItemVimObjects {
            get {
                return this._strandedItemVimObjects;
            }
            set {
                this._strandedItemVimObjects = value;
            }
        }
        
        [XmlIgnore()]
        public bool StrandedItemVimObjectsSpecified {
            get {
                return ((this.StrandedItemVimObjects != null) 
                            && (this.StrandedItemVimObjects.Count != 0));
            }
        }
        
        public StrandedItemType() : 
                base() {
            this._strandedItemVimObjects = new Collection<StrandedItemVimObjectType>();
        }
    }
}
