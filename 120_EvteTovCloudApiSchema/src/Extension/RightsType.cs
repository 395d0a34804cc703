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
    [Description("5.1 Collection of rights.")]
    public class RightsType {
        
        private Collection<RightType> _right;
        
        [XmlElement("Right")]
        [Description("always Right that is part of this collection. false")]
        public Collection<RightType> Right {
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
        
        public RightsType() {
            this._right = new Collection<RightType>();
        }
    }
}
