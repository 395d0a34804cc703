using System;
using System.CodeDom.Compiler;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace EvteTo.vCloud.Api.Schema.Extension
{
    /// <summary>
    /// 5.1  Represents a list of extension service API definitions.
    /// </summary>
    [GeneratedCode("XmlSchemaClassGenerator", "1.0.0.0")]
    [Serializable]
    [Description("5.1 Represents a list of extension service API definitions.")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://www.evteto.com/vcloud/extension/v1.5", TypeName = "AdminApiDefinitionsType")]
    [XmlRoot(Namespace = "http://www.evteto.com/vcloud/extension/v1.5", ElementName = "ApiDefinitions")]
    public class AdminApiDefinitionsType : VCloudExtensibleType {
        [XmlIgnore]
        private Collection<AdminApiDefinitionType> _apiDefinition;
        
        /// <summary>
        /// always  Represents a single extension service API definition. 
        ///     false
        /// </summary>
        [Description("always Represents a single extension service API definition. false")]
        [XmlElement("ApiDefinition")]
        public Collection<AdminApiDefinitionType> ApiDefinition {
            get {
                return _apiDefinition;
            }
            set {
                _apiDefinition = value;
            }
        }
        
        [XmlIgnore]
        public bool ApiDefinitionSpecified {
            get {
                return ((this.ApiDefinition != null) 
                            && (this.ApiDefinition.Count != 0));
            }
        }
        
        public AdminApiDefinitionsType() {
            this._apiDefinition = new Collection<AdminApiDefinitionType>();
        }
    }
}
