namespace EvteTo.vCloud.Api.Schema {
    using System.Xml.Serialization;
    using System.Xml;
    using System.Collections.ObjectModel;
    using EvteTo.vCloud.Api.Schema;


    /// <summary>
    /// OBJECT_EXTENSIBILITY 
    /// Represents the collection of selector extensions.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("SelectorExtensionsType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("SelectorExtensions", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.ComponentModel.DescriptionAttribute("OBJECT_EXTENSIBILITY Represents the collection of selector extensions.")]
    public class SelectorExtensionsType : ResourceType {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<SelectorExtensionType> _selectorExtension;
        
        /// <summary>
        /// always
        ///Represents the association between a registered extension and a selector.
        ///true</summary>
        [System.Xml.Serialization.XmlElementAttribute("SelectorExtension")]
        [System.ComponentModel.DescriptionAttribute("always Represents the association between a registered extension and a selector. true" +
            "")]
        public System.Collections.ObjectModel.Collection<SelectorExtensionType> SelectorExtension {
            get {
                return this._selectorExtension;
            }
            set {
                this._selectorExtension = value;
            }
        }
        /// <summary>
        /// Gets a value indicating whether the SelectorExtension collection has items.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SelectorExtensionSpecified {
            get {
                if (SelectorExtension == null) {
                    return false;
                }
                return (0 != SelectorExtension.Count);
            }
        }
        
        public SelectorExtensionsType() {
            this._selectorExtension = new System.Collections.ObjectModel.Collection<SelectorExtensionType>();
        }
    }
}
