namespace EvteTo.vCloud.Api.Schema
{
    using System.Xml.Serialization;
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("AdminOrgType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("AdminOrg", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.ComponentModel.DescriptionAttribute("0.9 36.0 Represents the admin view of an organization.")]
    public class AdminOrgType : OrgType {
        
        private OrgSettingsType settingsField;
        
        private UsersListType usersField;
        
        private GroupsListType groupsField;
        
        private CatalogsListType catalogsField;
        
        private VdcsType vdcsField;
        
        private VdcTemplatesType vdcTemplatesField;
        
        private NetworksType networksField;
        
        private OrgAssociationsType orgAssociationsField;
        
        private OrganizationRightsType rightReferencesField;
        
        private OrganizationRolesType roleReferencesField;
        
        private RoleReferencesType roleTemplateReferencesField;
        
        [System.Xml.Serialization.XmlElementAttribute("Settings")]
        [System.ComponentModel.DescriptionAttribute("always Settings for this organization. Establishes quotas, limits, and policies. Specifies how the organization connects to LDAP and email services. true")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public OrgSettingsType Settings {
            get {
                return this.settingsField;
            }
            set {
                this.settingsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Users")]
        [System.ComponentModel.DescriptionAttribute("none Container for references to users in this organization. false")]
        public UsersListType Users {
            get {
                return this.usersField;
            }
            set {
                this.usersField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Groups")]
        [System.ComponentModel.DescriptionAttribute("none Container for references to groups in this organization. false")]
        public GroupsListType Groups {
            get {
                return this.groupsField;
            }
            set {
                this.groupsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Catalogs")]
        [System.ComponentModel.DescriptionAttribute("none Container for references to catalogs in this organization. false")]
        public CatalogsListType Catalogs {
            get {
                return this.catalogsField;
            }
            set {
                this.catalogsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Vdcs")]
        [System.ComponentModel.DescriptionAttribute("none Container for references to vDCs in this organization. false")]
        public VdcsType Vdcs {
            get {
                return this.vdcsField;
            }
            set {
                this.vdcsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("VdcTemplates")]
        [System.ComponentModel.DescriptionAttribute("none Container for references to VDC templates in this organization. false")]
        public VdcTemplatesType VdcTemplates {
            get {
                return this.vdcTemplatesField;
            }
            set {
                this.vdcTemplatesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Networks")]
        [System.ComponentModel.DescriptionAttribute("none Container for references to organization vDC networks in this organization. false")]
        public NetworksType Networks {
            get {
                return this.networksField;
            }
            set {
                this.networksField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("OrgAssociations")]
        [System.ComponentModel.DescriptionAttribute("MULTI_SITE always Container for the references to other organizations whose content will be listed with this organization. false")]
        public OrgAssociationsType OrgAssociations {
            get {
                return this.orgAssociationsField;
            }
            set {
                this.orgAssociationsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("RightReferences")]
        [System.ComponentModel.DescriptionAttribute("ORG_RIGHTS_ROLES 36.3 none A container for references to Right objects in the organization. false")]
        public OrganizationRightsType RightReferences {
            get {
                return this.rightReferencesField;
            }
            set {
                this.rightReferencesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("RoleReferences")]
        [System.ComponentModel.DescriptionAttribute("ORG_RIGHTS_ROLES 31.0 none A container for references to Role objects in the organization. false")]
        public OrganizationRolesType RoleReferences {
            get {
                return this.roleReferencesField;
            }
            set {
                this.roleReferencesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("RoleTemplateReferences")]
        [System.ComponentModel.DescriptionAttribute("ORG_RIGHTS_ROLES 31.0 none A container for references to Role objects in the organization. false")]
        public RoleReferencesType RoleTemplateReferences {
            get {
                return this.roleTemplateReferencesField;
            }
            set {
                this.roleTemplateReferencesField = value;
            }
        }
    }
}
