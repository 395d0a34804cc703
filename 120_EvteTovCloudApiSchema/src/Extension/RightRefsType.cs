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
    [XmlRoot("RightRefs", Namespace="http://www.evteto.com/vcloud/extension/v1.5")]
    [XmlType(Namespace="http://www.evteto.com/vcloud/extension/v1.5")]
    [GeneratedCode("XmlSchemaClassGenerator", "1.0.0.0")]
    [Description("5.1 Container for ReferenceType elements that reference the predefined RightType objects.")]
    public class RightRefsType : ResourceType {
        
        private Collection<ReferenceType> _right;
        
        [XmlElement("Right")]
        [Description("none ReferenceType element that references a predefined RightType object. false")]
        public Collection<ReferenceType> Right {
            get {
                return this._right;
            }
            set {
                this._right = value;
            }
        }
        
        [XmlIgnore()]
        public bool RightSpecified {
            get {
                return ((this.Right != null) 
                            && (this.Right.Count != 0));
            }
        }
        
        public RightRefsType() : 
                base() {
            this._right = new Collection<ReferenceType>();
        }
    }
}
