using System;
using System.CodeDom.Compiler;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics;
using System.Xml;
using System.Xml.Serialization;

namespace EvteTo.vCloud.Api.Schema.Version {

    [GeneratedCode("XmlSchemaClassGenerator", "1.0.0.0")]
    [Description("0.9 Information for one version of the API.")]
    [Serializable]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(TypeName="VersionInfoType", Namespace="http://www.evteto.com/vcloud/versions")]
    public class VersionInfoType  {
        [XmlIgnore]
        private Collection<MediaTypeMappingType> _mediaTypeMapping;
        
        [XmlIgnore]
        private Collection<XmlElement> _any;

        [XmlIgnore]
        private Collection<XmlAttribute> _anyAttribute;
        
        [Description("none Version string.")]
        [Required(AllowEmptyStrings=true)]
        [XmlElement("Version")]
        public string Version {
            get;
            set;
        }
        
        [Description("none Login URL for the version, (Starting API v36.0, this URL is for tenants only. Provider's must use the dedicated provider login)")]
        [Required(AllowEmptyStrings=true)]
        [XmlElement("LoginUrl")]
        public string LoginUrl {
            get;
            set;
        }
        
        [Description("36.0 none Provider's Login URL for the version.")]
        [Required(AllowEmptyStrings=true)]
        [XmlElement("ProviderLoginUrl")]
        public string ProviderLoginUrl {
            get;
            set;
        }
        
        [Description("none Media type mapping. This element is not present when the API version is 5.7 or higher. 33.0")]
        [XmlElement("MediaTypeMapping")]
        public Collection<MediaTypeMappingType> MediaTypeMapping {
            get {
                return _mediaTypeMapping;
            }
            set {
                _mediaTypeMapping = value;
            }
        }
        
        [XmlIgnore]
        public bool MediaTypeMappingSpecified {
            get {
                return (MediaTypeMapping != null && MediaTypeMapping.Count != 0);
            }
        }
        
        public VersionInfoType() {
            _mediaTypeMapping = new Collection<MediaTypeMappingType>();
            _any = new Collection<XmlElement>();
            _anyAttribute = new Collection<XmlAttribute>();
        }
        
        [XmlAnyElement]
        public Collection<XmlElement> Any {
            get {
                return _any;
            }
            set {
                _any = value;
            }
        }
        
        [XmlIgnore]
        public bool AnySpecified {
            get {
                return (Any != null && Any.Count != 0);
            }
        }

        [Description("20.0 none Indicates whether the API version is deprecated for upcoming removal.")]
        [XmlAttribute("deprecated")]
        public bool deprecated {
            get;
            set;
        }

        [XmlIgnore]
        public bool deprecatedSpecified {
            get;
            set;
        }

        [XmlAnyAttribute]
        public Collection<XmlAttribute> AnyAttribute {
            get {
                return _anyAttribute;
            }
            set {
                _anyAttribute = value;
            }
        }
        
        [XmlIgnore]
        public bool AnyAttributeSpecified {
            get {
                return (AnyAttribute != null && AnyAttribute.Count != 0);
            }
        }
    }
    
    [GeneratedCode("XmlSchemaClassGenerator", "1.0.0.0")]
    [Description("0.9 Mapping of a content media type to a xsd complex type. 33.0")]
    [Serializable]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(TypeName="MediaTypeMappingType", Namespace="http://www.evteto.com/vcloud/versions")]
    public class MediaTypeMappingType  {
        [XmlIgnore]
        private Collection<XmlElement> _any;
        
        [XmlIgnore]
        private Collection<XmlAttribute> _anyAttribute;
        
        [Description("none Content media type.")]
        [Required(AllowEmptyStrings=true)]
        [XmlElement("MediaType")]
        public string MediaType {
            get;
            set;
        }
        
        [Description("none Complex type mapping.")]
        [Required(AllowEmptyStrings=true)]
        [XmlElement("ComplexTypeName")]
        public string ComplexTypeName {
            get;
            set;
        }
        
        [Description("none Location of the schema file describing the complex type.")]
        [Required(AllowEmptyStrings=true)]
        [XmlElement("SchemaLocation")]
        public string SchemaLocation {
            get;
            set;
        }
        
        [XmlAnyElement]
        public Collection<XmlElement> Any {
            get {
                return _any;
            }
            set {
                _any = value;
            }
        }        
        [XmlIgnore]
        public bool AnySpecified {
            get {
                return (Any != null && Any.Count != 0);
            }
        }
        
        public MediaTypeMappingType() {
            _any = new Collection<XmlElement>();
            _anyAttribute = new Collection<XmlAttribute>();
        }
        
        [XmlAnyAttribute]
        public Collection<XmlAttribute> AnyAttribute {
            get {
                return _anyAttribute;
            }
            set {
                _anyAttribute = value;
            }
        }
        
        [XmlIgnore]
        public bool AnyAttributeSpecified {
            get {
                return (AnyAttribute != null && AnyAttribute.Count != 0);
            }
        }
    }

    [GeneratedCode("XmlSchemaClassGenerator", "1.0.0.0")]
    [Description("0.9 List all supported versions.")]
    [Serializable]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(TypeName="SupportedVersionsType", Namespace="http://www.evteto.com/vcloud/versions")]
    [XmlRoot("SupportedVersions", Namespace="http://www.evteto.com/vcloud/versions")]
    public class SupportedVersionsType  {
        [XmlIgnore]
        private Collection<VersionInfoType> _versionInfo;
        
        [XmlIgnore]
        private Collection<XmlElement> _any;
        
        [XmlIgnore]
        private Collection<XmlAttribute> _anyAttribute;
        
        [Description("none Information about one version of the API.")]
        [XmlElement("VersionInfo")]
        public Collection<VersionInfoType> VersionInfo {
            get {
                return _versionInfo;
            }
            set {
                _versionInfo = value;
            }
        }
        
        [XmlIgnore]
        public bool VersionInfoSpecified {
            get {
                return (VersionInfo != null && VersionInfo.Count != 0);
            }
        }

        public SupportedVersionsType() {
            _versionInfo = new Collection<VersionInfoType>();
            _any = new Collection<XmlElement>();
            _anyAttribute = new Collection<XmlAttribute>();
        }

        [XmlElement("SchemaRoot")]
        public string SchemaRoot {
            get;
            set;
        }
        
        [XmlElement("AlphaVersion")]
        public VersionInfoType AlphaVersion {
            get;
            set;
        }
        
        [XmlAnyElement]
        public Collection<XmlElement> Any {
            get {
                return _any;
            }
            set {
                _any = value;
            }
        }
        
        [XmlIgnore]
        public bool AnySpecified {
            get {
                return (Any != null && Any.Count != 0);
            }
        }
        
        [XmlAnyAttribute]
        public Collection<XmlAttribute> AnyAttribute {
            get {
                return _anyAttribute;
            }
            set {
                _anyAttribute = value;
            }
        }
        
        [XmlIgnore]
        public bool AnyAttributeSpecified {
            get {
                return (AnyAttribute != null && AnyAttribute.Count != 0);
            }
        }
    }
}
