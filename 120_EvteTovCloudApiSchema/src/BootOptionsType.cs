namespace EvteTo.vCloud.Api.Schema
{
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.ComponentModel.DataAnnotations;


    [GeneratedCode("XmlSchemaClassGenerator", "1.0.0.0")]
    [Serializable]
    [XmlRoot("BootOptions", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [DesignerCategory("code")]
    [DebuggerStepThrough()]
    [Description("21.0 Allows you to specify boot options for this virtual machine.")]
    [XmlType(TypeName="BootOptionsType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    public class BootOptionsType : ResourceType
    {
        [Description("always Number of milliseconds to wait between powering-on and booting this virtual machine. Defaults to 0. Maximum permissible value is 10000 milliseconds. false")]
        [XmlElement("BootDelay")]
        public long BootDelay
        {
            get ;
            set ;
        }
        [XmlIgnore()]
        public bool BootDelaySpecified
        {
            set ;
            get ;
        }
        [Description("always Set to true to force this virtual machine to enter BIOS setup mode when rebooted. This value is reset to false after the next reboot. false")]
        [XmlElement("EnterBIOSSetup")]
        public bool EnterBIOSSetup
        {
            get ;
            set ;
        }
        [XmlIgnore()]
        public bool EnterBIOSSetupSpecified
        {
            set ;
            get ;
        }
        [Description("always BOOT_OPTIONS_EXT If set to true, a virtual machine that fails to boot will try again after the BootRetryDelay time period has expired. When false, the virtual machine waits indefinitely for you to initiate boot retry. false")]
        [XmlElement("BootRetryEnabled")]
        public bool BootRetryEnabled
        {
            get ;
            set ;
        }
        [XmlIgnore()]
        public bool BootRetryEnabledSpecified
        {
            set ;
            get ;
        }
        [Description("always BOOT_OPTIONS_EXT Delay in milliseconds before a boot retry. The boot retry delay specifies a time interval between virtual machine boot failure and the subsequent attempt to boot again. The virtual machine uses this value only if bootRetryEnabled is true. false")]
        [XmlElement("BootRetryDelay")]
        public long BootRetryDelay
        {
            get ;
            set ;
        }
        [XmlIgnore()]
        public bool BootRetryDelaySpecified
        {
            set ;
            get ;
        }
        [Description("always BOOT_OPTIONS_EXT If set to true, the virtual machine automatically enters BIOS setup the next time it boots. The virtual machine resets this flag to false so that subsequent boots proceed normally false")]
        [XmlElement("EfiSecureBootEnabled")]
        public bool EfiSecureBootEnabled
        {
            get ;
            set ;
        }
        [XmlIgnore()]
        public bool EfiSecureBootEnabledSpecified
        {
            set ;
            get ;
        }
        [Description("always BOOT_OPTIONS_EXT Protocol to attempt during PXE network boot or NetBoot. false")]
        [XmlElement("NetworkBootProtocol")]
        public string NetworkBootProtocol
        {
            get ;
            set ;
        }
    }
}
