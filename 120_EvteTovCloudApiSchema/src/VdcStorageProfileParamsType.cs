using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;

namespace EvteTo.vCloud.Api.Schema
{
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("VdcStorageProfileParams", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.Description("5.1 Represents the parameters to create a storage profile in an organization vDC")]
    public partial class VdcStorageProfileParamsType : VCloudExtensibleType {
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Enabled")]
        [System.ComponentModel.Description("always True if this storage profile is enabled" +
                " for use in the vDC. false")]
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

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Units")]
        [System.ComponentModel.Description("always Units used to define Limit. true")]
        [Required(AllowEmptyStrings=true)]
        public string Units {
            get;
            set;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Limit")]
        [System.ComponentModel.Description("always Maximum number of Units allocated for " +
                "this storage profile. A value of 0 specifies unlimited Units. true")]
        [Required(AllowEmptyStrings=true)]
        public long Limit {
            get;
            set;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Default")]
        [System.ComponentModel.Description("always True if this is default storage profil" +
                "e for this vDC. The default storage profile is used when an object that can spe" +
                "cify a storage profile is created with no storage profile specified. true")]
        [Required(AllowEmptyStrings=true)]
        public bool Default {
            get;
            set;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("IopsSettings")]
        [System.ComponentModel.Description("always When NOT provided, disk storage placeme" +
                "nt ignores IOPs considerations; otherwise, this element holds all the disk IOPs" +
                " related settings, including a subordinate Enabled flag. When that flag is false" +
                ", disk provisioning using this profile will behave identically as if this elemen" +
                "t was not provided in the first place. false")]
        public VdcStorageProfileIopsSettingsType IopsSettings {
            get;
            set;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("InheritPvdcDefaultSettings")]
        [System.ComponentModel.Description("always True if this Org VDC storage profile sh" +
                "ould inheirt the default settings of the parent PVDC storage profile. false")]
        public bool InheritPvdcDefaultSettings {
            get;
            set;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool InheritPvdcDefaultSettingsSpecified {
            get;
            set;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ProviderVdcStorageProfile")]
        [System.ComponentModel.Description("always Reference to a Provider vDC storage pro" +
                "file. true")]
        [Required(AllowEmptyStrings=true)]
        public ReferenceType ProviderVdcStorageProfile {
            get;
            set;
        }
    }
}
