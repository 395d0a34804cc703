namespace EvteTo.vCloud.Api.Schema
{
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.Xml.Schema;
    using System;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.Collections.ObjectModel;


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.Description("5.5 Container for VdcStorageProfile elements that reference storage profiles used by a" +
        " catalog.")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.evteto.com/vcloud/v1.5")]
    public class CatalogStorageProfilesType : VCloudExtensibleType {
        [XmlIgnore]
        private Collection<ReferenceType> _vdcStorageProfile;

        /// <remarks/>
        [System.ComponentModel.DescriptionAttribute("always A reference to a VDC storage profile. true")]
        [System.Xml.Serialization.XmlElementAttribute("VdcStorageProfile")]
        public Collection<ReferenceType> VdcStorageProfile {
            get {
                return this._vdcStorageProfile;
            }
            set {
                this._vdcStorageProfile = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public bool VdcStorageProfileSpecified
        {
            get
            {
                return this.VdcStorageProfile != null && 
                       this.VdcStorageProfile.Count != 0;
            }
        }

        public CatalogStorageProfilesType() {
            this._vdcStorageProfile = new Collection<ReferenceType>();
        }
    }
}
