#pragma warning disable 1591

namespace EvteTo.vCloud.Api.Schema.Extension {
    using System;
    using System.ComponentModel;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [Description("5.1 Container for EntityRights elements. Each element contains a reference to an entity and a list of user rights that the entity supports.")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("UserEntityRightsType", Namespace="http://www.evteto.com/vcloud/extension/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("UserEntityRights", Namespace="http://www.evteto.com/vcloud/extension/v1.5")]
    public class UserEntityRightsType {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<EntityRightsType> entityRightsField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("EntityRights")]
        [Description("5.1 Single EntityRightsType false")]
        public System.Collections.ObjectModel.Collection<EntityRightsType> EntityRights {
            get {
                return this.entityRightsField;
            }
            set {
                this.entityRightsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EntityRightsSpecified {
            get {
                return !(entityRightsField is null || this.entityRightsField.Count == 0);
            }
        }

        public UserEntityRightsType() {
            this.entityRightsField = new System.Collections.ObjectModel.Collection<EntityRightsType>();
        }
    }
}

#pragma warning restore 1591
