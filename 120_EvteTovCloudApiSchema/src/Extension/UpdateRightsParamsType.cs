#pragma warning disable 1591

namespace EvteTo.vCloud.Api.Schema.Extension {
    using System;
    using System.ComponentModel;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [Description("5.1 Parameters for updating right collection.")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("UpdateRightsParamsType", Namespace="http://www.evteto.com/vcloud/extension/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("UpdateRightsParams", Namespace="http://www.evteto.com/vcloud/extension/v1.5")]
    public class UpdateRightsParamsType {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<RightType> addRightField;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<string> removeRightField;

        /// <summary>
        ///If right with the same name does not exist it will be added. If not the
        ///right will be simply updated.
        ///</summary>
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("AddRight")]
        [Description("always If right with the same name does not exist it will be added. If not the right will be simply updated. false")]
        public System.Collections.ObjectModel.Collection<RightType> AddRight {
            get {
                return this.addRightField;
            }
            set {
                this.addRightField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AddRightSpecified {
            get {
                return !(addRightField is null || this.addRightField.Count == 0);
            }
        }

        public UpdateRightsParamsType() {
            this.addRightField = new System.Collections.ObjectModel.Collection<RightType>();
            this.removeRightField = new System.Collections.ObjectModel.Collection<string>();
        }

        /// <summary>
        ///Right name to delete if it exists.
        ///</summary>
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("RemoveRight")]
        [Description("always Right name to delete if it exists. false")]
        public System.Collections.ObjectModel.Collection<string> RemoveRight {
            get {
                return this.removeRightField;
            }
            set {
                this.removeRightField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RemoveRightSpecified {
            get {
                return !(removeRightField is null || this.removeRightField.Count == 0);
            }
        }
    }
}

#pragma warning restore 1591
