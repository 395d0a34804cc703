namespace EvteTo.vCloud.Api.Schema {
    using System.Xml.Serialization;
    using System.ComponentModel;
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System;
    using System.ComponentModel.DataAnnotations;

    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://www.evteto.com/vcloud/v1.5")]
    [DescriptionAttribute("5.1 Parameters for updating storage profiles in an organization vDC.")]
    [XmlRootAttribute("UpdateVdcStorageProfiles", Namespace="http://www.evteto.com/vcloud/v1.5")]
    public class UpdateVdcStorageProfilesType : ParamsType {
        
        [XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<VdcStorageProfileParamsType> _addStorageProfile;
        
        [XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<ReferenceType> _removeStorageProfile;
        
        [XmlElementAttribute("AddStorageProfile")]
        [DescriptionAttribute("always Storage profile to add to the organization vDC. false")]
        public System.Collections.ObjectModel.Collection<VdcStorageProfileParamsType> AddStorageProfile {
            get {
                return this._addStorageProfile;
            }
            set {
                this._addStorageProfile = value;
            }
        }
        
        [XmlElementAttribute("RemoveStorageProfile")]
        [DescriptionAttribute("always Storage profile to remove from the organization vDC. false")]
        public System.Collections.ObjectModel.Collection<ReferenceType> RemoveStorageProfile {
            get {
                return this._removeStorageProfile;
            }
            set {
                this._removeStorageProfile = value;
            }
        }
                #region XmlSerializerHidden
        [XmlIgnoreAttribute()]
        public bool AddStorageProfileSpecified {
            get {
        return AddStorageProfile != null && AddStorageProfile.Count > 0;
            }
        }
        #endregion
        #region XmlSerializerHidden
        [XmlIgnoreAttribute()]
        public bool RemoveStorageProfileSpecified {
            get {
        return RemoveStorageProfile != null && RemoveStorageProfile.Count > 0;
            }
        }
        #endregion

        public UpdateVdcStorageProfilesType() {
            this._addStorageProfile = new System.Collections.ObjectModel.Collection<VdcStorageProfileParamsType>();
            this._removeStorageProfile = new System.Collections.ObjectModel.Collection<ReferenceType>();
        }
    }
}
