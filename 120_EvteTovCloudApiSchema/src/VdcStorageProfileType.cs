using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;

namespace EvteTo.vCloud.Api.Schema
{
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("VdcStorageProfile", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AdminVdcStorageProfileType))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.Description("5.1 Represents a storage profile in an organization vDC.")]
    public partial class VdcStorageProfileType : EntityType {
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
        [System.ComponentModel.Description("always Scale used to define Limit. NOTE: curre" +
                "ntly, only \"MB\" is allowed. true")]
        [Required(AllowEmptyStrings=true)]
        public string Units {
            get;
            set;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Limit")]
        [System.ComponentModel.Description("always Maximum number of storage bytes (scaled" +
                " by Units) allocated for this profile. A value of 0 is understood to mean \"maxi" +
                "mum possible.\" true")]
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
                "ould inherit the default settings of the parent PVDC storage profile. false")]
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
        [System.Xml.Serialization.XmlElementAttribute("StorageUsedMB")]
        [System.ComponentModel.Description("none Storage used, in Megabytes, by the stora" +
                "ge profile false")]
        public long StorageUsedMB {
            get;
            set;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StorageUsedMBSpecified {
            get;
            set;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("IopsAllocated")]
        [System.ComponentModel.Description("none Total IOPS currently allocated to this st" +
                "orage profile false")]
        public long IopsAllocated {
            get;
            set;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IopsAllocatedSpecified {
            get;
            set;
        }
    }
}
