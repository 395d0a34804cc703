using System;
using System.CodeDom.Compiler;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace EvteTo.vCloud.Api.Schema.Extension
{
    /// <summary>
    /// 5.1  Container for extension service 
    /// API filters.
    /// </summary>
    [GeneratedCode("XmlSchemaClassGenerator", "1.0.0.0")]
    [Serializable]
    [Description("5.1 Container for extension service API filters.")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://www.evteto.com/vcloud/extension/v1.5", TypeName = "ApiFiltersType")]
    [XmlRoot(Namespace = "http://www.evteto.com/vcloud/extension/v1.5", ElementName = "ApiFilters")]
    public class ApiFiltersType : VCloudExtensibleType {
        [XmlIgnore]
        private Collection<ApiFilterType> _apiFilter;
        
        /// <summary>
        /// always  Represents an extension 
        ///     service API filter. 
        ///     false
        /// </summary>
        [Description("always Represents an extension service API filter. false")]
        [XmlElement("ApiFilter")]
        public Collection<ApiFilterType> ApiFilter {
            get {
                return _apiFilter;
            }
            set {
                _apiFilter = value;
            }
        }
        
        [XmlIgnore]
        public bool ApiFilterSpecified {
            get {
                return ((this.ApiFilter != null) 
                            && (this.ApiFilter.Count != 0));
            }
        }
        
        public ApiFiltersType() {
            this._apiFilter = new Collection<ApiFilterType>();
        }
    }
}
