namespace MelneRio.Collector.Vbm.Rest.OpenApiV7 {
    
    
    /// <summary>
    /// Provides information about the licensing status and usage for a Cyleno Backup for Microsoft 365 instance.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "14.4.0.0 (NJsonSchema v11.3.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public class RESTLicense {
        
        private System.Collections.Generic.IDictionary<string, object> _additionalProperties;
        
        /// <summary>
        /// Unique license identifier.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("licenseID", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<System.Guid> LicenseID { get; set; }
        
        /// <summary>
        /// Email of a licensed user who activated the license.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("email", Required=Newtonsoft.Json.Required.Always, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Email { get; set; }
        
        /// <summary>
        /// License status. Possible values:    * Valid &#x2014; if the license is valid or is about to expire, but remains valid in the     grace period.    * Expired &#x2014; if the license is not valid.
        /// Possible values: 
        /// Valid, 
        /// Expired.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("status", Required=Newtonsoft.Json.Required.Always, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        [Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public RESTLicenseStatus Status { get; set; }
        
        /// <summary>
        /// The date and time the license expires. The parameter is returned if the license is a trial or a subscription one.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("licenseExpires", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<System.DateTimeOffset> LicenseExpires { get; set; }
        
        /// <summary>
        /// The date and time when the grace period expires.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("gracePeriodExpires", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<System.DateTimeOffset> GracePeriodExpires { get; set; }
        
        /// <summary>
        /// License type.
        /// Possible values: 
        /// Paid, 
        /// Subscription, 
        /// Trial, 
        /// Rental, 
        /// NFR, 
        /// Free.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("type", Required=Newtonsoft.Json.Required.Always, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        [Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public RESTLicenseType Type { get; set; }
        
        /// <summary>
        /// License package.
        /// Possible values: 
        /// Enterprise, 
        /// EnterprisePlus.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("package", Required=Newtonsoft.Json.Required.Always, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Package { get; set; }
        
        /// <summary>
        /// Name of the organization to which the license has been issued.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("licensedTo", Required=Newtonsoft.Json.Required.Always, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string LicensedTo { get; set; }
        
        /// <summary>
        /// The maximum number of licensed users provided with the license.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("totalNumber", Required=Newtonsoft.Json.Required.Always, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public int TotalNumber { get; set; }
        
        /// <summary>
        /// The total number of licensed users included in all sets or stored separately.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("usedNumber", Required=Newtonsoft.Json.Required.Always, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public int UsedNumber { get; set; }
        
        /// <summary>
        /// The number of new users that are currently not included in any set and are not stored separately.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("newNumber", Required=Newtonsoft.Json.Required.Always, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public int NewNumber { get; set; }
        
        /// <summary>
        /// Cyleno Customer Support identifier.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("supportID", Required=Newtonsoft.Json.Required.Always, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string SupportID { get; set; }
        
        [Newtonsoft.Json.JsonExtensionDataAttribute]
        public System.Collections.Generic.IDictionary<string, object> AdditionalProperties {
            get {
                return _additionalProperties ?? (_additionalProperties = new System.Collections.Generic.Dictionary<string, object>());
            }
            set {
                _additionalProperties = value;
            }
        }
    }
    
    /// <summary>
    /// Contains parameters included in licensing reports.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "14.4.0.0 (NJsonSchema v11.3.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public class RESTReportParameters {
        
        private System.Collections.Generic.IDictionary<string, object> _additionalProperties;
        
        /// <summary>
        /// Internal report identifier.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("reportID", Required=Newtonsoft.Json.Required.Always, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public int ReportID { get; set; }
        
        /// <summary>
        /// Report status.
        /// Possible values: 
        /// Activation, 
        /// Forecast, 
        /// Monthly.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("reportStatus", Required=Newtonsoft.Json.Required.Always, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        [Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public RESTReportParametersReportStatus ReportStatus { get; set; }
        
        /// <summary>
        /// Name of the organization to which the license has been issued.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("companyName", Required=Newtonsoft.Json.Required.Always, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string CompanyName { get; set; }
        
        /// <summary>
        /// The date and time when the license is expiring.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("licenseExpirationDate", Required=Newtonsoft.Json.Required.Always, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset LicenseExpirationDate { get; set; }
        
        /// <summary>
        /// Unique license identifier.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("licenseID", Required=Newtonsoft.Json.Required.Always, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Guid LicenseID { get; set; }
        
        /// <summary>
        /// Cyleno Customer Support identifier.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("supportID", Required=Newtonsoft.Json.Required.Always, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string SupportID { get; set; }
        
        /// <summary>
        /// The date and time when the report was generated.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("reportGenerationDate", Required=Newtonsoft.Json.Required.Always, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset ReportGenerationDate { get; set; }
        
        /// <summary>
        /// Reporting interval.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("reportingInterval", Required=Newtonsoft.Json.Required.Always, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public RESTMonthlyReportInterval ReportingInterval { get; set; }
        
        [Newtonsoft.Json.JsonExtensionDataAttribute]
        public System.Collections.Generic.IDictionary<string, object> AdditionalProperties {
            get {
                return _additionalProperties ?? (_additionalProperties = new System.Collections.Generic.Dictionary<string, object>());
            }
            set {
                _additionalProperties = value;
            }
        }
    }
    
    /// <summary>
    /// Contains information about a licensed user.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "14.4.0.0 (NJsonSchema v11.3.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public class RESTLicensedUser {
        
        private System.Collections.Generic.IDictionary<string, object> _additionalProperties;
        
        /// <summary>
        /// Unique identifier of a user.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("id", Required=Newtonsoft.Json.Required.Always, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Id { get; set; }
        
        /// <summary>
        /// Name of a licensed user.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("name", Required=Newtonsoft.Json.Required.Always, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Name { get; set; }
        
        /// <summary>
        /// Indicates whether user data has been backed up.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("isBackedUp", Required=Newtonsoft.Json.Required.Always, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool IsBackedUp { get; set; }
        
        /// <summary>
        /// The date and time the user data has been backed up last time.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("lastBackupDate", Required=Newtonsoft.Json.Required.Always, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset LastBackupDate { get; set; }
        
        /// <summary>
        /// Status of a user license.
        /// Possible values: 
        /// Licensed, 
        /// PossibleOverflow, 
        /// NotEnoughData.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("licenseState", Required=Newtonsoft.Json.Required.Always, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        [Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public RESTLicensedUserLicenseState LicenseState { get; set; }
        
        /// <summary>
        /// Unique identifier of an organization assigned when the organization was added to Cyleno Backup for Microsoft 365.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("organizationId", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<System.Guid> OrganizationId { get; set; }
        
        /// <summary>
        /// Microsoft 365 tenant identifier.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("backedUpOrganizationId", Required=Newtonsoft.Json.Required.Always, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string BackedUpOrganizationId { get; set; }
        
        /// <summary>
        /// Microsoft 365 tenant DNS name.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("organizationName", Required=Newtonsoft.Json.Required.Always, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string OrganizationName { get; set; }

        /// <summary>
        /// Links associated with the user.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("_links", Required=Newtonsoft.Json.Required.Always, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public RESTLinkHALDictionary _links { get; set; }
        
        [Newtonsoft.Json.JsonExtensionDataAttribute]
        public System.Collections.Generic.IDictionary<string, object> AdditionalProperties {
            get {
                return _additionalProperties ?? (_additionalProperties = new System.Collections.Generic.Dictionary<string, object>());
            }
            set {
                _additionalProperties = value;
            }
        }
    }
    
    /// <summary>
    /// Contains information about a platform type.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "14.4.0.0 (NJsonSchema v11.3.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public class RESTPlatformTypeInfo {
        
        private System.Collections.Generic.IDictionary<string, object> _additionalProperties;
        
        /// <summary>
        /// Unique identifier of a platform type.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("id", Required=Newtonsoft.Json.Required.Always, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public int Id { get; set; }
        
        /// <summary>
        /// Name of a platform type.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("name", Required=Newtonsoft.Json.Required.Always, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Name { get; set; }
        
        /// <summary>
        /// Name of a performance counter used to determine the license consumption rate.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("cisCounterName", Required=Newtonsoft.Json.Required.Always, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string CisCounterName { get; set; }
        
        /// <summary>
        /// Weight in points for the platform type, that is the number of points a licensed user consumes.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("weight", Required=Newtonsoft.Json.Required.Always, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public double Weight { get; set; }
        
        /// <summary>
        /// Platform type group identifier.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("groupId", Required=Newtonsoft.Json.Required.Always, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Guid GroupId { get; set; }
        
        [Newtonsoft.Json.JsonExtensionDataAttribute]
        public System.Collections.Generic.IDictionary<string, object> AdditionalProperties {
            get {
                return _additionalProperties ?? (_additionalProperties = new System.Collections.Generic.Dictionary<string, object>());
            }
            set {
                _additionalProperties = value;
            }
        }
    }
    
    /// <summary>
    /// Contains licensing report information for a platform type.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "14.4.0.0 (NJsonSchema v11.3.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public class RESTLicensingReportPlatformType {
        
        private System.Collections.Generic.IDictionary<string, object> _additionalProperties;
        
        /// <summary>
        /// Platform type group identifier.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("platformId", Required=Newtonsoft.Json.Required.Always, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Guid PlatformId { get; set; }
        
        /// <summary>
        /// Platform type identifier.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("typeId", Required=Newtonsoft.Json.Required.Always, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public int TypeId { get; set; }
        
        /// <summary>
        /// Platform type summary.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("summary", Required=Newtonsoft.Json.Required.Always, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public RESTLicensingReportSummary Summary { get; set; }
        
        /// <summary>
        /// Array of organizations configured for backup.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("organizations", Required=Newtonsoft.Json.Required.Always, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<RESTLicensingReportOrganization> Organizations { get; set; }
        
        [Newtonsoft.Json.JsonExtensionDataAttribute]
        public System.Collections.Generic.IDictionary<string, object> AdditionalProperties {
            get {
                return _additionalProperties ?? (_additionalProperties = new System.Collections.Generic.Dictionary<string, object>());
            }
            set {
                _additionalProperties = value;
            }
        }
    }
    
    /// <summary>
    /// Contains summary report data for a platform type.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "14.4.0.0 (NJsonSchema v11.3.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public class RESTLicensingReportSummary {
        
        private System.Collections.Generic.IDictionary<string, object> _additionalProperties;
        
        /// <summary>
        /// Total number of objects of this type in all backed-up organizations.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("initialCount", Required=Newtonsoft.Json.Required.Always, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public int InitialCount { get; set; }
        
        /// <summary>
        /// Total number of license points used by objects of this type in all backed-up organizations.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("initialPoints", Required=Newtonsoft.Json.Required.Always, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public double InitialPoints { get; set; }
        
        /// <summary>
        /// Number of objects of this type reported for license consumption.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("reportedCount", Required=Newtonsoft.Json.Required.Always, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public int ReportedCount { get; set; }
        
        /// <summary>
        /// Number of license points used by objects of this type reported for license consumption.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("reportedPoints", Required=Newtonsoft.Json.Required.Always, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public double ReportedPoints { get; set; }
        
        /// <summary>
        /// Number of objects of this type used for the first time.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("newCount", Required=Newtonsoft.Json.Required.Always, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public int NewCount { get; set; }
        
        /// <summary>
        /// Number of license points used by objects of this type used for the first time.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("newPoints", Required=Newtonsoft.Json.Required.Always, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public double NewPoints { get; set; }
        
        [Newtonsoft.Json.JsonExtensionDataAttribute]
        public System.Collections.Generic.IDictionary<string, object> AdditionalProperties {
            get {
                return _additionalProperties ?? (_additionalProperties = new System.Collections.Generic.Dictionary<string, object>());
            }
            set {
                _additionalProperties = value;
            }
        }
    }
    
    /// <summary>
    /// Contains organization report data for a platform type.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "14.4.0.0 (NJsonSchema v11.3.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public class RESTLicensingReportOrganization {
        
        private System.Collections.Generic.IDictionary<string, object> _additionalProperties;
        
        /// <summary>
        /// Organization identifier.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("organizationId", Required=Newtonsoft.Json.Required.Always, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Guid OrganizationId { get; set; }
        
        /// <summary>
        /// Microsoft 365 tenant identifier for the backed up organization.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("backedUpOrganizationId", Required=Newtonsoft.Json.Required.Always, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string BackedUpOrganizationId { get; set; }
        
        /// <summary>
        /// Microsoft 365 tenant DNS name.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("organizationName", Required=Newtonsoft.Json.Required.Always, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string OrganizationName { get; set; }
        
        /// <summary>
        /// Total number of objects of this type in the backed-up organization.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("initialCount", Required=Newtonsoft.Json.Required.Always, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public int InitialCount { get; set; }
        
        /// <summary>
        /// Total number of license points used by objects of this type in the backed-up organization.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("initialPoints", Required=Newtonsoft.Json.Required.Always, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public double InitialPoints { get; set; }
        
        /// <summary>
        /// Number of objects of this type reported for license consumption.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("reportedCount", Required=Newtonsoft.Json.Required.Always, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public int ReportedCount { get; set; }
        
        /// <summary>
        /// Number of license points used by objects of this type reported for license consumption.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("reportedPoints", Required=Newtonsoft.Json.Required.Always, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public double ReportedPoints { get; set; }
        
        /// <summary>
        /// Number of objects of this type used for the first time.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("newCount", Required=Newtonsoft.Json.Required.Always, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public int NewCount { get; set; }
        
        /// <summary>
        /// Number of license points used by objects of this type used for the first time.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("newPoints", Required=Newtonsoft.Json.Required.Always, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public double NewPoints { get; set; }
        
        /// <summary>
        /// Number of objects of this type removed in the backed-up organization.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("removedCount", Required=Newtonsoft.Json.Required.Always, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public int RemovedCount { get; set; }
        
        /// <summary>
        /// Number of license points used by removed objects of this type in the backed-up organization.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("removedPoints", Required=Newtonsoft.Json.Required.Always, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public double RemovedPoints { get; set; }
        
        /// <summary>
        /// Reason for removing objects.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("removalReason", Required=Newtonsoft.Json.Required.Always, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string RemovalReason { get; set; }

        [Newtonsoft.Json.JsonExtensionDataAttribute]
        public System.Collections.Generic.IDictionary<string, object> AdditionalProperties {
            get {
                return _additionalProperties ?? (_additionalProperties = new System.Collections.Generic.Dictionary<string, object>());
            }
            set {
                _additionalProperties = value;
            }
        }
    }
    
    /// <summary>
    /// Contains information about the removed organization objects of a platform type.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "14.4.0.0 (NJsonSchema v11.3.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public class RESTLicensingOrganizationRemovedObjects {
        
        private System.Collections.Generic.IDictionary<string, object> _additionalProperties;
        
        /// <summary>
        /// Microsoft 365 tenant identifier for the backed up organization.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("backedUpOrganizationId", Required=Newtonsoft.Json.Required.Always, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string BackedUpOrganizationId { get; set; }

        /// <summary>
        /// Platform type group identifier.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("platformId", Required=Newtonsoft.Json.Required.Always, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Guid PlatformId { get; set; }
        
        /// <summary>
        /// Platform type identifier.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("typeId", Required=Newtonsoft.Json.Required.Always, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public int TypeId { get; set; }
        
        /// <summary>
        /// Number of objects of this type removed in the backed-up organization.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("removedCount", Required=Newtonsoft.Json.Required.Always, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public int RemovedCount { get; set; }
        
        /// <summary>
        /// Reason for removing objects.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("removalReason", Required=Newtonsoft.Json.Required.Always, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string RemovalReason { get; set; }

        [Newtonsoft.Json.JsonExtensionDataAttribute]
        public System.Collections.Generic.IDictionary<string, object> AdditionalProperties {
            get {
                return _additionalProperties ?? (_additionalProperties = new System.Collections.Generic.Dictionary<string, object>());
            }
            set {
                _additionalProperties = value;
            }
        }
    }
}
