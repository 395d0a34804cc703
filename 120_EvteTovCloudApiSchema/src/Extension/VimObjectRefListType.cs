#pragma warning disable 1591

namespace EvteTo.vCloud.Api.Schema.Extension {
    using System;
    using System.ComponentModel;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("VimObjectRefListType", Namespace="http://www.evteto.com/vcloud/extension/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("VimObjectRefList", Namespace="http://www.evteto.com/vcloud/extension/v1.5")]
    public class VimObjectRefListType : ResourceType {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<VimObjectRefType> vimObjectRefsField;

        /// <summary>
        ///A list of VimServerObjRef objects.
        ///</summary>
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute("VimObjectRefs")]
        [System.Xml.Serialization.XmlArrayItemAttribute("VimObjectRef", Namespace="http://www.evteto.com/vcloud/extension/v1.5")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [Description("A list of VimServerObjRef objects. true")]
        public System.Collections.ObjectModel.Collection<VimObjectRefType> VimObjectRefs {
            get {
                return this.vimObjectRefsField;
            }
            set {
                this.vimObjectRefsField = value;
            }
        }

        public VimObjectRefListType() {
            this.vimObjectRefsField = new System.Collections.ObjectModel.Collection<VimObjectRefType>();
        }
    }
}

#pragma warning restore 1591
