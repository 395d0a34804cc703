using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;

namespace EvteTo.vCloud.Api.Schema
{
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.Description("9.0 Grouping of IOPs related settings associated with a particular VdcStorageProfile, i.e. a particular Vdc + StorageProfile pairing.")]
    public partial class VdcStorageProfileIopsSettingsType {
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Enabled")]
        [System.ComponentModel.Description("always True if this storage profile is IOPs-based placement enabled. true")]
        [Required(AllowEmptyStrings=true)]
        public bool Enabled {
            get;
            set;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("DiskIopsMax")]
        [System.ComponentModel.Description("always " +
                "The maximum IOPS value that this storage profile is permitted to deliver. Value" +
                " must be in the range 0-Integer.MAX_VALUE, and if greater than 0, cannot be les" +
                "s than the value of DiskIopsDefault. Value of 0 means this max setting is is di" +
                "sabled and there is no max disk IOPS restriction. true")]
        [Required(AllowEmptyStrings=true)]
        public long DiskIopsMax {
            get;
            set;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("DiskIopsDefault")]
        [System.ComponentModel.Description("always This value is applied when provisioning" +
                " a disk that does not specify vcloud:iops. Value must be in the range 0-Integer" +
                ".MAX_VALUE. If DiskIopsPerGbMax is greater than 0 and if (diskSize * DiskIopsPer" +
                "GbMax) less than DiskIopsDefault, then the default iops for the disk will be set" +
                " as (diskSize * DiskIopsPerGbMax). Value of 0 for disk iops means that no iops w" +
                "ould be reserved or provisioned for that virtual disk. true")]
        [Required(AllowEmptyStrings=true)]
        public long DiskIopsDefault {
            get;
            set;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("StorageProfileIopsLimit")]
        [System.ComponentModel.Description("always Maximum number of IOPs that can be allo" +
                "cated for this profile. A value of 0 is understood to mean \"maximum possible.\" false")]
        public long StorageProfileIopsLimit {
            get;
            set;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StorageProfileIopsLimitSpecified {
            get;
            set;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("DiskIopsPerGbMax")]
        [System.ComponentModel.Description("always The maximum disk IOPs per GB value tha" +
                "t this storage profile is permitted to deliver. A value of 0 means there is no " +
                "perGB IOPS restriction. true")]
        public long DiskIopsPerGbMax {
            get;
            set;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DiskIopsPerGbMaxSpecified {
            get;
            set;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("IgnoreIopsPlacement")]
        [System.ComponentModel.Description("always True if VCD IOPs placement should be ig" +
                "nored for all disks using this storage policy. false")]
        public bool IgnoreIopsPlacement {
            get;
            set;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IgnoreIopsPlacementSpecified {
            get;
            set;
        }
    }
}
