namespace EvteTo.vCloud.Api.Schema {
    using System;
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.Collections.ObjectModel;
    using System.Xml;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("GuestCustomizationSection", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [Description(@"1.0 Represents a guest customization settings.")]
    public class GuestCustomizationSectionType : EvteTo.vCloud.Api.Schema.Ovf.Envelope.Section_Type {
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private Collection<LinkType> _link;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private Collection<XmlElement> _any;
        
        [System.Xml.Serialization.XmlElementAttribute("Enabled")]
        [Description(@"always True if guest customization is enabled. false")]
        public bool Enabled {
            get; set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EnabledSpecified {
            get; set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ChangeSid")]
        [Description(@"always True if customization can change the Windows SID of this virtual machine. false")]
        public bool ChangeSid {
            get; set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ChangeSidSpecified {
            get; set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("VirtualMachineId")]
        [Description(@"none Virtual machine ID to apply. false")]
        public string VirtualMachineId {
            get; set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("JoinDomainEnabled")]
        [Description(@"always True if this virtual machine can join a Windows Domain. false")]
        public bool JoinDomainEnabled {
            get; set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool JoinDomainEnabledSpecified {
            get; set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("UseOrgSettings")]
        [Description(@"always True if customization should use organization settings (OrgGuestPersonalizationSettings) when joining a Windows Domain. false")]
        public bool UseOrgSettings {
            get; set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UseOrgSettingsSpecified {
            get; set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("DomainName")]
        [Description(@"always The name of the Windows Domain to join. false")]
        public string DomainName {
            get; set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("DomainUserName")]
        [Description(@"always User name to specify when joining a Windows Domain. false")]
        public string DomainUserName {
            get; set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("DomainUserPassword")]
        [Description(@"always Password to use with DomainUserName. false")]
        public string DomainUserPassword {
            get; set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("MachineObjectOU")]
        [Description(@"always The name of the Windows Domain Organizational Unit (OU) in which the computer account for this virtual machine will be created. false")]
        public string MachineObjectOU {
            get; set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("AdminPasswordEnabled")]
        [Description(@"always True if guest customization can modify administrator password settings for this virtual machine. By default this value would be false starting in ApiVersion 37.0 unless specified in ovf. false")]
        public bool AdminPasswordEnabled {
            get; set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AdminPasswordEnabledSpecified {
            get; set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("AdminPasswordAuto")]
        [Description(@"always True if the administrator password for this virtual machine should be automatically generated. By default this value would be false starting in ApiVersion 37.0 unless specified in ovf. false")]
        public bool AdminPasswordAuto {
            get; set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AdminPasswordAutoSpecified {
            get; set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("AdminPassword")]
        [Description(@"always True if the administrator password for this virtual machine should be set to this string. (AdminPasswordAuto must be false.) false")]
        public string AdminPassword {
            get; set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("AdminAutoLogonEnabled")]
        [Description(@"always True if guest administrator should automatically log into this virtual machine. false")]
        public bool AdminAutoLogonEnabled {
            get; set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AdminAutoLogonEnabledSpecified {
            get; set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("AdminAutoLogonCount")]
        [Description(@"always Number of times administrator can automatically log into this virtual machine. In case AdminAutoLogon is set to True, this value should be between 1 and 100. Otherwise, it should be 0. false")]
        public int AdminAutoLogonCount {
            get; set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AdminAutoLogonCountSpecified {
            get; set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ResetPasswordRequired")]
        [Description(@"always True if the administrator password for this virtual machine must be reset after first use. false")]
        public bool ResetPasswordRequired {
            get; set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ResetPasswordRequiredSpecified {
            get; set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("CustomizationScript")]
        [Description(@"always Script to run on guest customization. The entire script must appear in this element. Use the XML entity &amp;amp;#13; to represent a newline. Unicode characters can be represented in the form &amp;amp;#xxxx; where xxxx is the character number. false")]
        public string CustomizationScript {
            get; set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ComputerName")]
        [Description(@"always Computer name to assign to this virtual machine. false")]
        public string ComputerName {
            get; set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Link")]
        [Description(@"none A link to an operation on this section. false")]
        public Collection<LinkType> Link {
            get {
                return this._link;
            }
            set {
                this._link = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LinkSpecified {
            get {
                return ((this.Link != null) 
                            && (0 != this.Link.Count));
            }
        }
        
        public GuestCustomizationSectionType() {
            this._link = new Collection<LinkType>();
            this._any = new Collection<XmlElement>();
        }

        [System.Xml.Serialization.XmlAnyElementAttribute()]
        public Collection<XmlElement> Any {
            get {
                return this._any;
            }
            set {
                this._any = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AnySpecified {
            get {
                return ((this.Any != null) 
                            && (0 != this.Any.Count));
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("href")]
        [Description(@"none A reference to the section in URL format. false")]
        public string href {
            get; set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("type")]
        [Description(@"none The MIME type of the section. false")]
        public string type {
            get; set;
        }
    }
}
