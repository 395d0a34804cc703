#pragma warning disable 1591

namespace EvteTo.vCloud.Api.Schema.Extension {
    using System;
    using System.ComponentModel;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [Description("1.5 Parameters for updating resource pools backing a Provider vDC.")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("UpdateResourcePoolSetParamsType", Namespace="http://www.evteto.com/vcloud/extension/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("UpdateResourcePoolSetParams", Namespace="http://www.evteto.com/vcloud/extension/v1.5")]
    public class UpdateResourcePoolSetParamsType : ParamsType {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<VimObjectRefType> addItemField;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<ReferenceType> deleteItemField;

        /// <summary>
        ///Reference to a secondary resource pool to add to the Provider vDC resource
        ///pool set.
        ///</summary>
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("AddItem")]
        [Description("always Reference to a secondary resource pool to add to the Provider vDC resource pool set. false")]
        public System.Collections.ObjectModel.Collection<VimObjectRefType> AddItem {
            get {
                return this.addItemField;
            }
            set {
                this.addItemField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AddItemSpecified {
            get {
                return !(addItemField is null || this.addItemField.Count == 0);
            }
        }

        public UpdateResourcePoolSetParamsType() {
            this.addItemField = new System.Collections.ObjectModel.Collection<VimObjectRefType>();
            this.deleteItemField = new System.Collections.ObjectModel.Collection<ReferenceType>();
        }

        /// <summary>
        ///Reference to a secondary resource pool to delete from the Provider vDC
        ///resource pool set.
        ///</summary>
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("DeleteItem")]
        [Description("always Reference to a secondary resource pool to delete from the Provider vDC resource pool set. false")]
        public System.Collections.ObjectModel.Collection<ReferenceType> DeleteItem {
            get {
                return this.deleteItemField;
            }
            set {
                this.deleteItemField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DeleteItemSpecified {
            get {
                return !(deleteItemField is null || this.deleteItemField.Count == 0);
            }
        }
    }
}

#pragma warning restore 1591
