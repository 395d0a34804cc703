namespace EvteTo.vCloud.Api.Schema
{
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.Xml.Schema;
    using System.Collections.ObjectModel;
    using System;
    
    
    /// <remarks>
    ///5.1 Represents an operating system family.</remarks>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.DescriptionAttribute("5.1 Represents an operating system family.")]
    [System.Xml.Serialization.XmlTypeAttribute("OperatingSystemFamilyInfoType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    public class OperatingSystemFamilyInfoType : VCloudExtensibleType
    {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private Collection<OperatingSystemInfoType> _operatingSystem;
        
        /// <remarks>
        ///none
        ///
        ///The name of the operating system family.</remarks>
        [System.Xml.Serialization.XmlElementAttribute("Name")]
        [System.ComponentModel.DescriptionAttribute("none The name of the operating system family. true")]
        public string Name {
            get;
            set;
        }
        
        /// <remarks>
        ///none
        ///
        ///The identifier of the operating system family.</remarks>
        [System.Xml.Serialization.XmlElementAttribute("OperatingSystemFamilyId")]
        [System.ComponentModel.DescriptionAttribute("none The identifier of the operating system family. false")]
        public int OperatingSystemFamilyId {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OperatingSystemFamilyIdSpecified {
            get;
            set;
        }
        
        /// <remarks>
        ///none
        ///
        ///Configuration details for an individual operating system.</remarks>
        [System.Xml.Serialization.XmlElementAttribute("OperatingSystem")]
        [System.ComponentModel.DescriptionAttribute("none Configuration details for an individual operating system. false")]
        public Collection<OperatingSystemInfoType> OperatingSystem {
            get {
                return this._operatingSystem;
            }
            set {
                this._operatingSystem = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OperatingSystemSpecified {
            get {
                return ((this.OperatingSystem != null) 
                            && (0 != this.OperatingSystem.Count));
            }
        }
        
        public OperatingSystemFamilyInfoType()
        {
            this._operatingSystem = new Collection<OperatingSystemInfoType>();
        }
    }
    
    /// <remarks>
    ///5.1 Information about an individual operating system.</remarks>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.DescriptionAttribute("5.1 Information about an individual operating system.")]
    [System.Xml.Serialization.XmlTypeAttribute("OperatingSystemInfoType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    public class OperatingSystemInfoType : VCloudExtensibleType
    {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private Collection<HardDiskAdapterReferenceType> _supportedHardDiskAdapter;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private Collection<NICType> _supportedNICType;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private Collection<string> _supportedFirmware;
        
        /// <remarks>
        ///DYNAMIC_HW_VERSION_SUPPORT
        ///
        ///none
        ///
        ///The operating system identifier.</remarks>
        [System.Xml.Serialization.XmlElementAttribute("OperatingSystemId")]
        [System.ComponentModel.DescriptionAttribute("DYNAMIC_HW_VERSION_SUPPORT none The operating system identifier. false")]
        public int OperatingSystemId {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OperatingSystemIdSpecified {
            get;
            set;
        }
        
        /// <remarks>
        ///DYNAMIC_HW_VERSION_SUPPORT
        ///
        ///none
        ///
        ///Default hard disk controller type for this operating system.</remarks>
        [System.Xml.Serialization.XmlElementAttribute("DefaultHardDiskAdapterType")]
        [System.ComponentModel.DescriptionAttribute("none Default hard disk controller type for this operating system. true")]
        public DefaultHardDiskAdapterTypeType DefaultHardDiskAdapterType {
            get;
            set;
        }
        
        /// <remarks>
        ///DYNAMIC_HW_VERSION_SUPPORT
        ///
        ///none
        ///
        ///Hard disk adapter types supported for this operating system.</remarks>
        [System.Xml.Serialization.XmlElementAttribute("SupportedHardDiskAdapter")]
        [System.ComponentModel.DescriptionAttribute("none Hard disk adapter types supported for this operating system. true")]
        public Collection<HardDiskAdapterReferenceType> SupportedHardDiskAdapter {
            get {
                return this._supportedHardDiskAdapter;
            }
            set {
                this._supportedHardDiskAdapter = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SupportedHardDiskAdapterSpecified {
            get {
                return ((this.SupportedHardDiskAdapter != null) 
                            && (0 != this.SupportedHardDiskAdapter.Count));
            }
        }
        
        public OperatingSystemInfoType()
        {
            this._supportedHardDiskAdapter = new Collection<HardDiskAdapterReferenceType>();
            this._supportedNICType = new Collection<NICType>();
            this._supportedFirmware = new Collection<string>();
        }
        
        /// <remarks>
        ///DYNAMIC_HW_VERSION_SUPPORT
        ///
        ///none
        ///
        ///The minimum size of the primary hard disk for this operating system, in gigabytes.</remarks>
        [System.Xml.Serialization.XmlElementAttribute("MinimumHardDiskSizeGigabytes")]
        [System.ComponentModel.DescriptionAttribute("none The minimum size of the primary hard disk for this operating system, in " +
            "gigabytes. true")]
        public int MinimumHardDiskSizeGigabytes {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MinimumHardDiskSizeGigabytesSpecified {
            get;
            set;
        }
        
        /// <remarks>
        ///DYNAMIC_HW_VERSION_SUPPORT
        ///
        ///none
        ///
        ///The minimum amount of memory required to run this operating system, in megabytes.</remarks>
        [System.Xml.Serialization.XmlElementAttribute("MinimumMemoryMegabytes")]
        [System.ComponentModel.DescriptionAttribute("none The minimum amount of memory required to run this operating system, in meg" +
            "abytes. true")]
        public int MinimumMemoryMegabytes {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MinimumMemoryMegabytesSpecified {
            get;
            set;
        }
        
        /// <remarks>
        ///DYNAMIC_HW_VERSION_SUPPORT
        ///
        ///none
        ///
        ///The name of the operating system.</remarks>
        [System.Xml.Serialization.XmlElementAttribute("Name")]
        [System.ComponentModel.DescriptionAttribute("none The name of the operating system. true")]
        public string Name {
            get;
            set;
        }
        
        /// <remarks>
        ///DYNAMIC_HW_VERSION_SUPPORT
        ///
        ///none
        ///
        ///An alternate identifier for this operating system.</remarks>
        [System.Xml.Serialization.XmlElementAttribute("InternalName")]
        [System.ComponentModel.DescriptionAttribute("none An alternate identifier for this operating system. true")]
        public string InternalName {
            get;
            set;
        }
        
        /// <remarks>
        ///31.0
        ///none
        ///
        ///True if this operating system is supported for use in this organization.</remarks>
        [System.Xml.Serialization.XmlElementAttribute("Supported")]
        [System.ComponentModel.DescriptionAttribute("31.0 none True if this operating system is supported for use in this organizat" +
            "ion. false")]
        public bool Supported {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SupportedSpecified {
            get;
            set;
        }
        
        /// <remarks>
        ///DYNAMIC_HW_VERSION_SUPPORT
        ///
        ///none
        ///
        ///One of the strings &quot;Supported&quot;, &quot;Legacy&quot;, &quot;Deprecated&quot;, &quot;Terminated&quot;,
        ///or &quot;Unsupported&quot;. See https://kb.evteto.com/s/article/2015161</remarks>
        [System.Xml.Serialization.XmlElementAttribute("SupportLevel")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.ComponentModel.DescriptionAttribute("none One of the strings \"Supported\", \"Legacy\", \"Deprecated\", \"Terminated" +
            "\", or \"Unsupported\". See https://kb.evteto.com/s/article/2015161 true")]
        public string SupportLevel {
            get;
            set;
        }
        
        /// <remarks>
        ///DYNAMIC_HW_VERSION_SUPPORT
        ///
        ///none
        ///
        ///True if this operating system is supported for use on 64-bit hardware.</remarks>
        [System.Xml.Serialization.XmlElementAttribute("x64")]
        [System.ComponentModel.DescriptionAttribute("none True if this operating system is supported for use on 64-bit hardware. tru" +
            "e")]
        public bool x64 {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool x64Specified {
            get;
            set;
        }
        
        /// <remarks>
        ///DYNAMIC_HW_VERSION_SUPPORT
        ///
        ///none
        ///
        ///The maximum number of CPUs supported for use with this operating system.</remarks>
        [System.Xml.Serialization.XmlElementAttribute("MaximumCpuCount")]
        [System.ComponentModel.DescriptionAttribute("none The maximum number of CPUs supported for use with this operating system. t" +
            "rue")]
        public int MaximumCpuCount {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaximumCpuCountSpecified {
            get;
            set;
        }
        
        /// <remarks>
        ///DYNAMIC_HW_VERSION_SUPPORT
        ///
        ///none
        ///
        ///The maximum value allowed for CoresPerSocket in a VM with this guest operating system.</remarks>
        [System.Xml.Serialization.XmlElementAttribute("MaximumCoresPerSocket")]
        [System.ComponentModel.DescriptionAttribute("none The maximum value allowed for CoresPerSocket in a VM with this guest opera" +
            "ting system. true")]
        public int MaximumCoresPerSocket {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaximumCoresPerSocketSpecified {
            get;
            set;
        }
        
        /// <remarks>
        ///DYNAMIC_HW_VERSION_SUPPORT
        ///
        ///none
        ///
        ///The maximum value allowed for NumberOfCpus in a VM with this guest operating system.</remarks>
        [System.Xml.Serialization.XmlElementAttribute("MaximumSocketCount")]
        [System.ComponentModel.DescriptionAttribute("none The maximum value allowed for NumberOfCpus in a VM with this guest operati" +
            "ng system. true")]
        public int MaximumSocketCount {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaximumSocketCountSpecified {
            get;
            set;
        }
        
        /// <remarks>
        ///DYNAMIC_HW_VERSION_SUPPORT
        ///
        ///none
        ///
        ///The minimum EvteTo hardware version required to run this operating system.</remarks>
        [System.Xml.Serialization.XmlElementAttribute("MinimumHardwareVersion")]
        [System.ComponentModel.DescriptionAttribute("none The minimum EvteTo hardware version required to run this operating syste" +
            "m. false")]
        public int MinimumHardwareVersion {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MinimumHardwareVersionSpecified {
            get;
            set;
        }
        
        /// <remarks>
        ///DYNAMIC_HW_VERSION_SUPPORT
        ///
        ///none
        ///
        ///True if this operating system supports personalization.</remarks>
        [System.Xml.Serialization.XmlElementAttribute("PersonalizationEnabled")]
        [System.ComponentModel.DescriptionAttribute("none True if this operating system supports personalization. true")]
        public bool PersonalizationEnabled {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PersonalizationEnabledSpecified {
            get;
            set;
        }
        
        /// <remarks>
        ///DYNAMIC_HW_VERSION_SUPPORT
        ///
        ///none
        ///
        ///True if this operating system supports automatic personalization.</remarks>
        [System.Xml.Serialization.XmlElementAttribute("PersonalizationAuto")]
        [System.ComponentModel.DescriptionAttribute("none True if this operating system supports automatic personalization. true")]
        public bool PersonalizationAuto {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PersonalizationAutoSpecified {
            get;
            set;
        }
        
        /// <remarks>
        ///DYNAMIC_HW_VERSION_SUPPORT
        ///
        ///none
        ///
        ///True if this operating system supports use of Microsoft sysprep packaging.
        ///(Windows family only.)</remarks>
        [System.Xml.Serialization.XmlElementAttribute("SysprepPackagingSupported")]
        [System.ComponentModel.DescriptionAttribute("none True if this operating system supports use of Microsoft sysprep packaging." +
            " (Windows family only.) true")]
        public bool SysprepPackagingSupported {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SysprepPackagingSupportedSpecified {
            get;
            set;
        }
        
        /// <remarks>
        ///DYNAMIC_HW_VERSION_SUPPORT
        ///
        ///none
        ///
        ///True if this operating system allows you to add memory to a running system.</remarks>
        [System.Xml.Serialization.XmlElementAttribute("SupportsMemHotAdd")]
        [System.ComponentModel.DescriptionAttribute("none True if this operating system allows you to add memory to a running syste" +
            "m. true")]
        public bool SupportsMemHotAdd {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SupportsMemHotAddSpecified {
            get;
            set;
        }
        
        /// <remarks>
        ///DYNAMIC_HW_VERSION_SUPPORT
        ///
        ///none
        ///
        ///Operating system identifier as specified by the DMTF common information model.</remarks>
        [System.Xml.Serialization.XmlElementAttribute("cimOsId")]
        [System.ComponentModel.DescriptionAttribute("none Operating system identifier as specified by the DMTF common information m" +
            "odel. true")]
        public int cimOsId {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool cimOsIdSpecified {
            get;
            set;
        }
        
        /// <remarks>
        ///DYNAMIC_HW_VERSION_SUPPORT
        ///
        ///none
        ///
        ///Operating system version as specified by the DMTF common information model.</remarks>
        [System.Xml.Serialization.XmlElementAttribute("CimVersion")]
        [System.ComponentModel.DescriptionAttribute("none Operating system version as specified by the DMTF common information model" +
            ". true")]
        public int CimVersion {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CimVersionSpecified {
            get;
            set;
        }
        
        /// <remarks>
        ///DYNAMIC_HW_VERSION_SUPPORT
        ///
        ///none
        ///
        ///True if this organization supports creation of new virtual machines with this OS type.</remarks>
        [System.Xml.Serialization.XmlElementAttribute("SupportedForCreate")]
        [System.ComponentModel.DescriptionAttribute("none True if this organization supports creation of new virtual machines with " +
            "this OS type. true")]
        public bool SupportedForCreate {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SupportedForCreateSpecified {
            get;
            set;
        }
        
        /// <remarks>
        ///DYNAMIC_HW_VERSION_SUPPORT
        ///
        ///none
        ///
        ///Default virtual NIC adapter type for this operating system.</remarks>
        [System.Xml.Serialization.XmlElementAttribute("RecommendedNIC")]
        [System.ComponentModel.DescriptionAttribute("none Default virtual NIC adapter type for this operating system. true")]
        public NICType RecommendedNIC {
            get;
            set;
        }
        
        /// <remarks>
        ///DYNAMIC_HW_VERSION_SUPPORT
        ///
        ///none
        ///
        ///Supported virtual NIC type for this operating system.</remarks>
        [System.Xml.Serialization.XmlElementAttribute("SupportedNICType")]
        [System.ComponentModel.DescriptionAttribute("none Supported virtual NIC type for this operating system. true")]
        public Collection<NICType> SupportedNICType {
            get {
                return this._supportedNICType;
            }
            set {
                this._supportedNICType = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SupportedNICTypeSpecified {
            get {
                return ((this.SupportedNICType != null) 
                            && (0 != this.SupportedNICType.Count));
            }
        }
        
        /// <remarks>
        ///DYNAMIC_HW_VERSION_SUPPORT
        ///
        ///none
        ///
        ///Recommended firmware for this guest operating system</remarks>
        [System.Xml.Serialization.XmlElementAttribute("RecommendedFirmware")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.ComponentModel.DescriptionAttribute("none Recommended firmware for this guest operating system true")]
        public string RecommendedFirmware {
            get;
            set;
        }
        
        /// <remarks>
        ///DYNAMIC_HW_VERSION_SUPPORT
        ///
        ///none
        ///
        ///Supported firmware for this guest operating system.</remarks>
        [System.Xml.Serialization.XmlElementAttribute("SupportedFirmware")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.ComponentModel.DescriptionAttribute("none Supported firmware for this guest operating system. true")]
        public Collection<string> SupportedFirmware {
            get {
                return this._supportedFirmware;
            }
            set {
                this._supportedFirmware = value;
            }
        }
        
        /// <remarks>
        ///DYNAMIC_HW_VERSION_SUPPORT
        ///
        ///none
        ///
        ///True if guest OS supports adding Trusted Platform Module device false otherwise.</remarks>
        [System.Xml.Serialization.XmlElementAttribute("SupportsTPM")]
        [System.ComponentModel.DescriptionAttribute("none True if guest OS supports adding Trusted Platform Module device false oth" +
            "erwise. true")]
        public bool SupportsTPM {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SupportsTPMSpecified {
            get;
            set;
        }
    }
}
