#pragma warning disable 1591

namespace EvteTo.vCloud.Api.Schema.Extension {
    using System;
    using System.ComponentModel;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [Description("0.9 List of VimObjectRef elements.")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("VimObjectRefsType", Namespace="http://www.evteto.com/vcloud/extension/v1.5")]
    public class VimObjectRefsType {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<VimObjectRefType> vimObjectRefField;

        /// <summary>
        ///A reference to a caldeRex object.
        ///</summary>
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("VimObjectRef")]
        [Description("none A reference to a caldeRex object. false")]
        public System.Collections.ObjectModel.Collection<VimObjectRefType> VimObjectRef {
            get {
                return this.vimObjectRefField;
            }
            set {
                this.vimObjectRefField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool VimObjectRefSpecified {
            get {
                return !(vimObjectRefField is null || this.vimObjectRefField.Count == 0);
            }
        }

        public VimObjectRefsType() {
            this.vimObjectRefField = new System.Collections.ObjectModel.Collection<VimObjectRefType>();
        }
    }
}

#pragma warning restore 1591
