namespace EvteTo.vCloud.Api.Schema.Ovf.Envelope {
    using System.Xml.Serialization;
    using System.Collections.ObjectModel;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("InstallSection_Type", Namespace="http://schemas.dmtf.org/ovf/envelope/1")]
    [System.Xml.Serialization.XmlRootAttribute("InstallSection", Namespace="http://schemas.dmtf.org/ovf/envelope/1")]
    [System.ComponentModel.Description("If present indicates that the virtual machine needs to be initially booted to i" +
        "nstall and configure the software Element substitutable for Section since Instal" +
        "lSection_Type is a derivation of Section_Type")]
    public class InstallSection_Type : Section_Type {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<System.Xml.XmlElement> _any;
        
        [System.Xml.Serialization.XmlAnyElementAttribute()]
        public System.Collections.ObjectModel.Collection<System.Xml.XmlElement> Any {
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
                return this.Any != null
                    && this.Any.Count != 0;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private ushort _initialBootStopDelay;
        
        public InstallSection_Type() {
            this._any = new System.Collections.ObjectModel.Collection<System.Xml.XmlElement>();
        }

        [System.Xml.Serialization.XmlAttributeAttribute("initialBootStopDelay", Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://schemas.dmtf.org/ovf/envelope/1")]
        [System.ComponentModel.DefaultValueAttribute(((ushort)(0)))]
        [System.ComponentModel.Description("Delay in seconds to wait for power off to complete after initial boot")]
        public ushort initialBootStopDelay {
            get {
                return this._initialBootStopDelay;
            }
            set {
                this._initialBootStopDelay = value;
            }
        }
    }
}
