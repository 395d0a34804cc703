namespace EvteTo.vCloud.Api.Schema
{
    using System.Xml.Serialization;
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("AccessSettingsType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.ComponentModel.DescriptionAttribute("0.9 A list of access settings for a resource.")]
    public class AccessSettingsType : VCloudExtensibleType {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<AccessSettingType> _accessSetting;
        
        [System.Xml.Serialization.XmlElementAttribute("AccessSetting")]
        [System.ComponentModel.DescriptionAttribute("always Access setting for a resource. true")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public System.Collections.ObjectModel.Collection<AccessSettingType> AccessSetting {
            get {
                return this._accessSetting;
            }
            set {
                this._accessSetting = value;
            }
        }

        public AccessSettingsType()
        {
            this._accessSetting = new System.Collections.ObjectModel.Collection<AccessSettingType>();
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("AccessSettingType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.ComponentModel.DescriptionAttribute("0.9 Controls access to the resource.")]
    public class AccessSettingType : VCloudExtensibleType {
        
        private ReferenceType subjectField;
        
        private ExternalSubjectType externalSubjectField;
        
        private string accessLevelField;
        
        [System.Xml.Serialization.XmlElementAttribute("Subject")]
        [System.ComponentModel.DescriptionAttribute("always The user, group, service account or org to which these settings apply. When using API version less than 39.0; legacy admin url's are returned for user, group and org entity types; as noted below: user: /api/admin/user/{uuid} group: /api/admin/group/{uuid} org: /api/admin/org/{uuid} For Api version 39.0 (inclusive) and above open api url's are returned for user, group and org entity types; as noted below: user: /cloudapi/1.0.0/users/urn:vcloud:user:{uuid} group: /cloudapi/1.0.0/groups/urn:vcloud:group:{uuid} org: /cloudapi/1.0.0/orgs/urn:vcloud:org:{uuid} Open api url is always returned for service account; as noted below: /cloudapi/1.0.0/serviceAccounts/urn:vcloud:serviceAccount:{uuid} false")]
        public ReferenceType Subject {
            get {
                return this.subjectField;
            }
            set {
                this.subjectField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ExternalSubject")]
        [System.ComponentModel.DescriptionAttribute("VDC_PERMISSIONS always Subject existing external of VCD, to which these settings apply. false")]
        public ExternalSubjectType ExternalSubject {
            get {
                return this.externalSubjectField;
            }
            set {
                this.externalSubjectField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("AccessLevel")]
        [System.ComponentModel.DescriptionAttribute("always The access level for the subject. One of:&lt;br&gt; FullControl&lt;br&gt; Change&lt;br&gt; ReadOnly&lt;br&gt; ReadShare&lt;br&gt; Deny (only for a VDC resource) Note: The ReadShare access level can only be used if the subject is a sub-provider organization and the entity the access level is being applied to is a catalog. true")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public string AccessLevel {
            get {
                return this.accessLevelField;
            }
            set {
                this.accessLevelField = value;
            }
        }
    }
}
