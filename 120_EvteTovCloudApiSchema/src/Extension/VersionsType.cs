#pragma warning disable 1591

namespace EvteTo.vCloud.Api.Schema.Extension {
    using System;
    using System.ComponentModel;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [Description("5.1 Represents a list of extension service API versions.")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("VersionsType", Namespace="http://www.evteto.com/vcloud/extension/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("VersionsType", Namespace="http://www.evteto.com/vcloud/extension/v1.5")]
    public class VersionsType : VCloudExtensibleType {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<string> versionField;

        /// <summary>
        ///Represents a single extension service API version.
        ///</summary>
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Version")]
        [Description("always Represents a single extension service API version. false")]
        public System.Collections.ObjectModel.Collection<string> Version {
            get {
                return this.versionField;
            }
            set {
                this.versionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool VersionSpecified {
            get {
                return !(versionField is null || this.Version.Count == 0);
            }
        }

        public VersionsType() {
            this.versionField = new System.Collections.ObjectModel.Collection<string>();
        }
    }
}

#pragma warning restore 1591
