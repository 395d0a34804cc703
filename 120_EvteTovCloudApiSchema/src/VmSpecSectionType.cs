namespace EvteTo.vCloud.Api.Schema
{
    using System;
    using System.Xml.Serialization;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.evteto.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute(ElementName = "VmSpecSection", Namespace = "http://www.evteto.com/vcloud/v1.5")]
    [System.ComponentModel.DescriptionAttribute("CREATE_BLANK_VM Container for the specification of this virtual machine. This is" +
        " an alternate to using ovf:VirtualHardwareSection + ovf:OperatingSystemSection" +
        ". When creating a virtual machine, the hardware version and operating system ty" +
        "pe must be the same across different section types. When reconfiguring a virtua" +
        "l machine, if VmSpecSectionType.modified is true, this section will be given pr" +
        "iority, otherwise the HW version and OS type from the VirtualHardwareSection an" +
        "d OperatingSystemSection will be given priority.")]
    public class VmSpecSectionType : EvteTo.vCloud.Api.Schema.Ovf.Envelope.Section_Type
    {

        [System.Xml.Serialization.XmlElementAttribute("OsType")]
        [System.ComponentModel.DescriptionAttribute("always The type of the OS. This parameter may be omitted when using the VmSpec to updat" +
            "e the contents of an existing VM. false")]
        public string OsType
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlElementAttribute("Firmware")]
        [System.ComponentModel.DescriptionAttribute("always Type of firmware (EFI or BIOS) to describe boot behavior of VM. false")]
        public string Firmware
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlElementAttribute("NumCpus")]
        [System.ComponentModel.DescriptionAttribute("always Number of CPUs. This parameter may be omitted when using the VmSpec to update th" +
            "e contents of an existing VM. false")]
        public int NumCpus
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NumCpusSpecified
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlElementAttribute("NumCoresPerSocket")]
        [System.ComponentModel.DescriptionAttribute("always Number of cores among which to distribute CPUs in this virtual machine.. This paramet" +
            "er may be omitted when using the VmSpec to update the contents of an existing V" +
            "M. false")]
        public int NumCoresPerSocket
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NumCoresPerSocketSpecified
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlElementAttribute("CpuResourceMhz")]
        [System.ComponentModel.DescriptionAttribute("always CPU compute resources. This parameter may be omitted when using the VmSpec to upda" +
            "te the contents of an existing VM. false")]
        public ComputeResourceType CpuResourceMhz
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlElementAttribute("MemoryResourceMb")]
        [System.ComponentModel.DescriptionAttribute("always Memory compute resources. This parameter may be omitted when using the VmSpec to" +
            " update the contents of an existing VM. true")]
        public ComputeResourceType MemoryResourceMb
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlElementAttribute("MediaSection")]
        [System.ComponentModel.DescriptionAttribute("always The media devices of this VM. false")]
        public MediaSectionType MediaSection
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlElementAttribute("DiskSection")]
        [System.ComponentModel.DescriptionAttribute("always virtual disks of this VM. false")]
        public DiskSectionType DiskSection
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlElementAttribute("HardwareVersion")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings = true)]
        [System.ComponentModel.DescriptionAttribute("always caldeRex name of Virtual Hardware Version of this VM. Example: vmx-13 This paramet" +
            "er may be omitted when using the VmSpec to update the contents of an existing V" +
            "M. true")]
        public HardwareVersionType HardwareVersion
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlElementAttribute("VmToolsVersion")]
        [System.ComponentModel.DescriptionAttribute("none EvteTo tools version of this VM. false")]
        public string VmToolsVersion
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlElementAttribute("ToolsGuestOsId")]
        [System.ComponentModel.DescriptionAttribute("none The tools guest os identifier of a VM when VM is powered on and has VM Tools instal" +
            "led on it. false")]
        public string ToolsGuestOsId
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlElementAttribute("VirtualCpuType")]
        [System.ComponentModel.DescriptionAttribute("always The capabilities settings for this VM. This parameter may be omitted when using " +
            "the VmSpec to update the contents of an existing VM. false")]
        public VirtualCpuTypeType VirtualCpuType
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool VirtualCpuTypeSpecified
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlElementAttribute("TimeSyncWithHost")]
        [System.ComponentModel.DescriptionAttribute("always Synchronize the VM\'s time with the host. false")]
        public bool TimeSyncWithHost
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TimeSyncWithHostSpecified
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlAttributeAttribute("Modified")]
        [System.ComponentModel.DescriptionAttribute("always True indicates that this section overrides any possible VirtualHardware and Opera" +
            "tingSystem sections during a PUT or POST action. false")]
        public bool Modified
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ModifiedSpecified
        {
            get;
            set;
        }
    }
}
