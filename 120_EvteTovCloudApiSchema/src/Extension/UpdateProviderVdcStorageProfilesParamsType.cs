#pragma warning disable 1591

namespace EvteTo.vCloud.Api.Schema.Extension {
    using System;
    using System.ComponentModel;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [Description("5.1 Parameters for request to add or remove Provider vDC storage profiles.")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("UpdateProviderVdcStorageProfilesParamsType", Namespace="http://www.evteto.com/vcloud/extension/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("UpdateProviderVdcStorageProfiles", Namespace="http://www.evteto.com/vcloud/extension/v1.5")]
    public class UpdateProviderVdcStorageProfilesParamsType : ParamsType {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<string> addStorageProfileField;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<ReferenceType> removeStorageProfileField;

        /// <summary>
        ///Name of the storage profile to add to the Provider vDC.
        ///</summary>
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("AddStorageProfile")]
        [Description("always Name of the storage profile to add to the Provider vDC. false")]
        public System.Collections.ObjectModel.Collection<string> AddStorageProfile {
            get {
                return this.addStorageProfileField;
            }
            set {
                this.addStorageProfileField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AddStorageProfileSpecified {
            get {
                return !(addStorageProfileField is null || this.addStorageProfileField.Count == 0);
            }
        }

        public UpdateProviderVdcStorageProfilesParamsType() {
            this.addStorageProfileField = new System.Collections.ObjectModel.Collection<string>();
            this.removeStorageProfileField = new System.Collections.ObjectModel.Collection<ReferenceType>();
        }

        /// <summary>
        ///A reference to the Provider vDC storage profile to remove from the Provider
        ///vDC.
        ///</summary>
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("RemoveStorageProfile")]
        [Description("always A reference to the Provider vDC storage profile to remove from the Provider vDC. false")]
        public System.Collections.ObjectModel.Collection<ReferenceType> RemoveStorageProfile {
            get {
                return this.removeStorageProfileField;
            }
            set {
                this.removeStorageProfileField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RemoveStorageProfileSpecified {
            get {
                return !(removeStorageProfileField is null || this.removeStorageProfileField.Count == 0);
            }
        }
    }
}

#pragma warning restore 1591
