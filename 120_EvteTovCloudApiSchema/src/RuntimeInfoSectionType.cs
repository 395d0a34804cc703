namespace EvteTo.vCloud.Api.Schema {
    using System.Xml.Serialization;
    using System.Collections.ObjectModel;
    using EvteTo.vCloud.Api.Schema;
    using System.Xml;


    /// <summary>
    /// 1.5 EvteTo Tools and other runtime information for this virtual machine.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("RuntimeInfoSectionType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("RuntimeInfoSection", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.ComponentModel.DescriptionAttribute("1.5 EvteTo Tools and other runtime information for this virtual machine.")]
    public class RuntimeInfoSectionType : EvteTo.vCloud.Api.Schema.Ovf.Envelope.Section_Type {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<System.Xml.XmlElement> _any;
        
        /// <summary>
        /// EvteTo Tools information for this virtual machine.
        ///false</summary>
        [System.Xml.Serialization.XmlElementAttribute("EvteToTools")]
        [System.ComponentModel.DescriptionAttribute("EvteTo Tools information for this virtual machine. false")]
        public RuntimeInfoSectionTypeEvteToTools EvteToTools {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAnyElementAttribute()]
        public System.Collections.ObjectModel.Collection<System.Xml.XmlElement> Any {
            get {
                return this._any;
            }
            set {
                this._any = value;
            }
        }
        /// <summary>
        /// Gets a value indicating whether the Any collection has items.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AnySpecified {
            get {
                if (Any == null) {
                    return false;
                }
                return (0 != Any.Count);
            }
        }
        
        public RuntimeInfoSectionType() {
            this._any = new System.Collections.ObjectModel.Collection<System.Xml.XmlElement>();
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("RuntimeInfoSectionTypeEvteToTools", AnonymousType=true, Namespace="http://www.evteto.com/vcloud/v1.5")]
    public class RuntimeInfoSectionTypeEvteToTools {
        /// <summary>
        /// none
        ///The version of VMmware tools installed on this virtual machine.
        ///</summary>
        [System.Xml.Serialization.XmlAttributeAttribute("version")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.ComponentModel.DescriptionAttribute("none The version of VMmware tools installed on this virtual machine.")]
        public string version {
            get;
            set;
        }
    }
}
