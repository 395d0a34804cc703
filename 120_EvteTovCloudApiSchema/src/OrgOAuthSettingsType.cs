namespace EvteTo.vCloud.Api.Schema {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("OrgOAuthSettingsType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("OrgOAuthSettings", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.ComponentModel.DescriptionAttribute("9.0 Contains OAuth identity provider settings for an organization. 9.0 Contains OAuth identity provider settings for an organization.")]
    public class OrgOAuthSettingsType : ResourceType {
        
        private string orgRedirectUriField;
        
        private string issuerIdField;
        
        private OAuthKeyConfigurationsListType oAuthKeyConfigurationsField;
        
        private bool enabledField;
        
        private bool enabledFieldSpecified;
        
        private string clientIdField;
        
        private string clientSecretField;
        
        private string userAuthorizationEndpointField;
        
        private string accessTokenEndpointField;
        
        private string userInfoEndpointField;
        
        private string scimEndpointField;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<string> _scope;
        
        private OIDCAttributeMappingType oIDCAttributeMappingField;
        
        private int maxClockSkewField;
        
        private bool maxClockSkewFieldSpecified;
        
        private string jwksUriField;
        
        private bool autoRefreshKeyField;
        
        private bool autoRefreshKeyFieldSpecified;
        
        private string keyRefreshStrategyField;
        
        private int keyRefreshFrequencyInHoursField;
        
        private bool keyRefreshFrequencyInHoursFieldSpecified;
        
        private int keyExpireDurationInHoursField;
        
        private bool keyExpireDurationInHoursFieldSpecified;
        
        private string wellKnownEndpointField;
        
        private System.DateTime lastKeyRefreshAttemptField;
        
        private bool lastKeyRefreshAttemptFieldSpecified;
        
        private System.DateTime lastKeySuccessfulRefreshField;
        
        private bool lastKeySuccessfulRefreshFieldSpecified;
        
        private bool enableIdTokenClaimsField;
        
        private bool enableIdTokenClaimsFieldSpecified;
        
        private bool usePKCEField;
        
        private bool usePKCEFieldSpecified;
        
        private bool sendClientCredentialsAsAuthorizationHeaderField;
        
        private bool sendClientCredentialsAsAuthorizationHeaderFieldSpecified;
        
        private string customUiButtonLabelField;
        
        public OrgOAuthSettingsType() {
            this._scope = new System.Collections.ObjectModel.Collection<string>();
        }
        
        [System.ComponentModel.DescriptionAttribute("none OAuth redirect URI for this org. This value is read only 36.0 false")]
        [System.Xml.Serialization.XmlElementAttribute("OrgRedirectUri")]
        public string OrgRedirectUri {
            get {
                return this.orgRedirectUriField;
            }
            set {
                this.orgRedirectUriField = value;
            }
        }
        
        [System.ComponentModel.DescriptionAttribute("always Issuer Id for the OAuth Identity Provider. false")]
        [System.Xml.Serialization.XmlElementAttribute("IssuerId")]
        public string IssuerId {
            get {
                return this.issuerIdField;
            }
            set {
                this.issuerIdField = value;
            }
        }
        
        [System.ComponentModel.DescriptionAttribute("none A list of OAuth Key configurations. 9.0 false")]
        [System.Xml.Serialization.XmlElementAttribute("OAuthKeyConfigurations")]
        public OAuthKeyConfigurationsListType OAuthKeyConfigurations {
            get {
                return this.oAuthKeyConfigurationsField;
            }
            set {
                this.oAuthKeyConfigurationsField = value;
            }
        }
        
        [System.ComponentModel.DescriptionAttribute("always True if the OAuth Identity Provider for this organization is enabled. Unset or empty defaults to true. false")]
        [System.Xml.Serialization.XmlElementAttribute("Enabled")]
        public bool Enabled {
            get {
                return this.enabledField;
            }
            set {
                this.enabledField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EnabledSpecified {
            get {
                return this.enabledFieldSpecified;
            }
            set {
                this.enabledFieldSpecified = value;
            }
        }
        
        [System.ComponentModel.DescriptionAttribute("always Client Id for vCD to use when talking to the Identity Provider. 31.0 false")]
        [System.Xml.Serialization.XmlElementAttribute("ClientId")]
        public string ClientId {
            get {
                return this.clientIdField;
            }
            set {
                this.clientIdField = value;
            }
        }
        
        [System.ComponentModel.DescriptionAttribute("always Client Secret for vCD to use when talking to the Identity Provider. 31.0 false")]
        [System.Xml.Serialization.XmlElementAttribute("ClientSecret")]
        public string ClientSecret {
            get {
                return this.clientSecretField;
            }
            set {
                this.clientSecretField = value;
            }
        }
        
        [System.ComponentModel.DescriptionAttribute("always Identity Provider\'s OpenId Connect user authorization endpoint. 31.0 false")]
        [System.Xml.Serialization.XmlElementAttribute("UserAuthorizationEndpoint")]
        public string UserAuthorizationEndpoint {
            get {
                return this.userAuthorizationEndpointField;
            }
            set {
                this.userAuthorizationEndpointField = value;
            }
        }
        
        [System.ComponentModel.DescriptionAttribute("always Identity Provider\'s OpenId Connect access token endpoint. 31.0 false")]
        [System.Xml.Serialization.XmlElementAttribute("AccessTokenEndpoint")]
        public string AccessTokenEndpoint {
            get {
                return this.accessTokenEndpointField;
            }
            set {
                this.accessTokenEndpointField = value;
            }
        }
        
        [System.ComponentModel.DescriptionAttribute("always Identity Provider\'s OpenId Connect user info endpoint. 31.0 false")]
        [System.Xml.Serialization.XmlElementAttribute("UserInfoEndpoint")]
        public string UserInfoEndpoint {
            get {
                return this.userInfoEndpointField;
            }
            set {
                this.userInfoEndpointField = value;
            }
        }
        
        [System.ComponentModel.DescriptionAttribute("always Identity Provider\'s SCIM user information endpoint. 31.0 false 38.0")]
        [System.Xml.Serialization.XmlElementAttribute("ScimEndpoint")]
        public string ScimEndpoint {
            get {
                return this.scimEndpointField;
            }
            set {
                this.scimEndpointField = value;
            }
        }
        
        [System.ComponentModel.DescriptionAttribute("always Scope that vCD needs access to for authenticating the user. 31.0 false")]
        [System.Xml.Serialization.XmlElementAttribute("Scope")]
        public System.Collections.ObjectModel.Collection<string> Scope {
            get {
                return this._scope;
            }
            set {
                this._scope = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ScopeSpecified {
            get {
                return ((this.Scope != null) 
                            && (this.Scope.Count != 0));
            }
        }
        
        [System.ComponentModel.DescriptionAttribute("none Custom claim keys for the /userinfo endpoint 31.0 false")]
        [System.Xml.Serialization.XmlElementAttribute("OIDCAttributeMapping")]
        public OIDCAttributeMappingType OIDCAttributeMapping {
            get {
                return this.oIDCAttributeMappingField;
            }
            set {
                this.oIDCAttributeMappingField = value;
            }
        }
        
        [System.ComponentModel.DescriptionAttribute("always Allowed difference between token expiration and vCD system time in seconds. 31.0 false")]
        [System.Xml.Serialization.XmlElementAttribute("MaxClockSkew")]
        public int MaxClockSkew {
            get {
                return this.maxClockSkewField;
            }
            set {
                this.maxClockSkewField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaxClockSkewSpecified {
            get {
                return this.maxClockSkewFieldSpecified;
            }
            set {
                this.maxClockSkewFieldSpecified = value;
            }
        }
        
        [System.ComponentModel.DescriptionAttribute("always Endpoint to fetch the keys from. 36.2 false")]
        [System.Xml.Serialization.XmlElementAttribute("JwksUri")]
        public string JwksUri {
            get {
                return this.jwksUriField;
            }
            set {
                this.jwksUriField = value;
            }
        }
        
        [System.ComponentModel.DescriptionAttribute("always Flag indicating whether VCD should auto-refresh the keys. 36.2 false")]
        [System.Xml.Serialization.XmlElementAttribute("AutoRefreshKey")]
        public bool AutoRefreshKey {
            get {
                return this.autoRefreshKeyField;
            }
            set {
                this.autoRefreshKeyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AutoRefreshKeySpecified {
            get {
                return this.autoRefreshKeyFieldSpecified;
            }
            set {
                this.autoRefreshKeyFieldSpecified = value;
            }
        }
        
        [System.ComponentModel.DescriptionAttribute("always Strategy to use when updated list of keys does not include keys known to VCD. The values must be one of the below: ADD: Will add new keys to set of keys that VCD will use. REPLACE: The retrieved list of keys will replace the existing list of keys and will become the definitive list of keys used by VCD going forward. EXPIRE_AFTER: Keys known to VCD that are no longer returned by the OIDC server will be marked as expired, \'KeyExpireDurationInHours\' specified hours after the key refresh is performed. After that later time, VCD will no longer use the keys. 36.2 false")]
        [System.Xml.Serialization.XmlElementAttribute("KeyRefreshStrategy")]
        public string KeyRefreshStrategy {
            get {
                return this.keyRefreshStrategyField;
            }
            set {
                this.keyRefreshStrategyField = value;
            }
        }
        
        [System.ComponentModel.DescriptionAttribute("always Time interval, in hours, between subsequent key refresh attempts 36.2 false"),
         System.ComponentModel.DataAnnotations.RangeAttribute(typeof(int), "1", "720")]
        [System.Xml.Serialization.XmlElementAttribute("KeyRefreshFrequencyInHours")]
        public int KeyRefreshFrequencyInHours {
            get {
                return this.keyRefreshFrequencyInHoursField;
            }
            set {
                this.keyRefreshFrequencyInHoursField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool KeyRefreshFrequencyInHoursSpecified {
            get {
                return this.keyRefreshFrequencyInHoursFieldSpecified;
            }
            set {
                this.keyRefreshFrequencyInHoursFieldSpecified = value;
            }
        }
        
        [System.ComponentModel.DescriptionAttribute("always Duration in which the keys are set to expire. 36.2 false"),
         System.ComponentModel.DataAnnotations.RangeAttribute(typeof(int), "1", "24")]
        [System.Xml.Serialization.XmlElementAttribute("KeyExpireDurationInHours")]
        public int KeyExpireDurationInHours {
            get {
                return this.keyExpireDurationInHoursField;
            }
            set {
                this.keyExpireDurationInHoursField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool KeyExpireDurationInHoursSpecified {
            get {
                return this.keyExpireDurationInHoursFieldSpecified;
            }
            set {
                this.keyExpireDurationInHoursFieldSpecified = value;
            }
        }

        [System.ComponentModel.DescriptionAttribute("always Endpoint from the provider that serves OpenID Connect configuration values. 36.2 false")]
        [System.Xml.Serialization.XmlElementAttribute("WellKnownEndpoint")]
        public string WellKnownEndpoint {
            get {
                return this.wellKnownEndpointField;
            }
            set {
                this.wellKnownEndpointField = value;
            }
        }
        
        [System.ComponentModel.DescriptionAttribute("none Last time refresh of the keys was attempted. 36.2 false")]
        [System.Xml.Serialization.XmlElementAttribute("LastKeyRefreshAttempt", DataType="dateTime")]
        public System.DateTime LastKeyRefreshAttempt {
            get {
                return this.lastKeyRefreshAttemptField;
            }
            set {
                this.lastKeyRefreshAttemptField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LastKeyRefreshAttemptSpecified {
            get {
                return this.lastKeyRefreshAttemptFieldSpecified;
            }
            set {
                this.lastKeyRefreshAttemptFieldSpecified = value;
            }
        }
        
        [System.ComponentModel.DescriptionAttribute("none Last time refresh of the keys was successful. 36.2 false")]
        [System.Xml.Serialization.XmlElementAttribute("LastKeySuccessfulRefresh", DataType="dateTime")]
        public System.DateTime LastKeySuccessfulRefresh {
            get {
                return this.lastKeySuccessfulRefreshField;
            }
            set {
                this.lastKeySuccessfulRefreshField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LastKeySuccessfulRefreshSpecified {
            get {
                return this.lastKeySuccessfulRefreshFieldSpecified;
            }
            set {
                this.lastKeySuccessfulRefreshFieldSpecified = value;
            }
        }
        
        [System.ComponentModel.DescriptionAttribute("always Flag indicating whether Id-Token Claims should be used when establishing user details. 37.1 false")]
        [System.Xml.Serialization.XmlElementAttribute("EnableIdTokenClaims")]
        public bool EnableIdTokenClaims {
            get {
                return this.enableIdTokenClaimsField;
            }
            set {
                this.enableIdTokenClaimsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EnableIdTokenClaimsSpecified {
            get {
                return this.enableIdTokenClaimsFieldSpecified;
            }
            set {
                this.enableIdTokenClaimsFieldSpecified = value;
            }
        }
        
        [System.ComponentModel.DescriptionAttribute("always Flag indicating whether client must use PKCE (Proof Key for Code Exchange), which provides additional verification against potential authorization code interception. Default is false. 38.0 false")]
        [System.Xml.Serialization.XmlElementAttribute("UsePKCE")]
        public bool UsePKCE {
            get {
                return this.usePKCEField;
            }
            set {
                this.usePKCEField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UsePKCESpecified {
            get {
                return this.usePKCEFieldSpecified;
            }
            set {
                this.usePKCEFieldSpecified = value;
            }
        }
        
        [System.ComponentModel.DescriptionAttribute("always Flag indicating whether client credentials should be sent as an Authorization header when fetching the token. Default is false, which means client credentials will be sent within the body of the request. 38.0 false")]
        [System.Xml.Serialization.XmlElementAttribute("SendClientCredentialsAsAuthorizationHeader")]
        public bool SendClientCredentialsAsAuthorizationHeader {
            get {
                return this.sendClientCredentialsAsAuthorizationHeaderField;
            }
            set {
                this.sendClientCredentialsAsAuthorizationHeaderField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SendClientCredentialsAsAuthorizationHeaderSpecified {
            get {
                return this.sendClientCredentialsAsAuthorizationHeaderFieldSpecified;
            }
            set {
                this.sendClientCredentialsAsAuthorizationHeaderFieldSpecified = value;
            }
        }
        
        [System.ComponentModel.DescriptionAttribute("always Custom label to use when displaying this OpenID Connect configuration on the VCD login pane. If null, a default label will be used. 38.1 false")]
        [System.Xml.Serialization.XmlElementAttribute("CustomUiButtonLabel")]
        public string CustomUiButtonLabel {
            get {
                return this.customUiButtonLabelField;
            }
            set {
                this.customUiButtonLabelField = value;
            }
        }
    }
}
