namespace EvteTo.vCloud.Api.Schema {
    using System.Xml.Serialization;
    using System.Collections.ObjectModel;
    using EvteTo.vCloud.Api.Schema;


    /// <summary>
    /// OBJECT_EXTENSIBILITY 
    /// Represents the association between a registered extension and a selector. At the selector level it defines a default policy of association. At the instance level it defines an overridden policy or a selector instance specific association.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("SelectorExtensionType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("SelectorExtension", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.ComponentModel.DescriptionAttribute("OBJECT_EXTENSIBILITY Represents the association between a registered extension and" +
        " a selector. At the selector level it defines a default policy of association. A" +
        "t the instance level it defines an overridden policy or a selector instance speci" +
        "fic association.")]
    public class SelectorExtensionType : IdentifiableResourceType {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<PhasesTypePhase> _phases;
        
        /// <summary>
        /// always
        ///True if this extension selector association is enabled.
        ///true</summary>
        [System.Xml.Serialization.XmlElementAttribute()]
        [System.ComponentModel.DescriptionAttribute("always True if this extension selector association is enabled. true")]
        public bool Enabled {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EnabledSpecified {
            get;
            set;
        }
        
        /// <summary>
        /// always
        ///Specifies priority level of a extension selector association.
        ///true</summary>
        [System.Xml.Serialization.XmlElementAttribute()]
        [System.ComponentModel.DescriptionAttribute("always Specifies priority level of a extension selector association. true")]
        public string Priority {
            get;
            set;
        }
        
        /// <summary>
        /// create
        ///Opaque string identifying the associated registered object extension.
        ///true</summary>
        [System.Xml.Serialization.XmlElementAttribute()]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.ComponentModel.DescriptionAttribute("create Opaque string identifying the associated registered object extension. true")]
        public string ObjectExtensionId {
            get;
            set;
        }
        
        /// <summary>
        /// always
        ///One or more Phases implemented by this extension in the context of this Selector.
        ///</summary>
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [System.Xml.Serialization.XmlArrayItemAttribute("Phase", Namespace="http://www.evteto.com/vcloud/v1.5")]
        [System.ComponentModel.DescriptionAttribute("One or more Phases implemented by this extension in the context of this Selecto" +
            "r. always")]
        public System.Collections.ObjectModel.Collection<PhasesTypePhase> Phases {
            get {
                return this._phases;
            }
            set {
                this._phases = value;
            }
        }
        /// <summary>
        /// Gets a value indicating whether the Phases collection has items.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PhasesSpecified {
            get {
                if (Phases == null) {
                    return false;
                }
                return (0 != Phases.Count);
            }
        }
        
        public SelectorExtensionType() {
            this._phases = new System.Collections.ObjectModel.Collection<PhasesTypePhase>();
        }
    }
}
