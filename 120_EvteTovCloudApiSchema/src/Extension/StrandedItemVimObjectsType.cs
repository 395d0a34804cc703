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
    [Description("5.1 Represents a collection of StrandedItemVimObject.")]
    public class StrandedItemVimObjectsType {
        
        private Collection<StrandedItemVimObjectType> _strandedItemVimObject;
        
        [XmlElement("StrandedItemVimObject")]
        [Description("none A stranded item VimObject. false")]
        public Collection<StrandedItemVimObjectType> StrandedItemVimObject {
            get {
                return this._strandedItemVimObject;
            }
            set {
                this._strandedItemVimObject = value;
            }
        }
        
        [XmlIgnore()]
        public bool StrandedItemVimObjectSpecified {
            get {
                return ((this.StrandedItemVimObject != null) 
                            && (this.StrandedItemVimObject.Count != 0));
            }
        }
        
        public StrandedItemVimObjectsType() {
            this._strandedItemVimObject = new Collection<StrandedItemVimObjectType>();
        }
    }
}
