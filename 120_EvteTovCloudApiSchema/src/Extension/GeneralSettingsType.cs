using System;
using System.Xml;
using System.Xml.Schema;
using System.Linq;
using System.Xml.Serialization;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel;
namespace EvteTo.vCloud.Api.Schema.Extension
{
	/// <summary>
	/// General system settings. 1.5
	/// </summary>
	[Serializable]
	[System.CodeDom.Compiler.GeneratedCode("XmlSchemaClassGenerator", "1.0.0.0")]
	[DesignerCategory("code")]
	[System.Diagnostics.DebuggerStepThrough()]
	[System.Xml.Serialization.XmlType("GeneralSettingsType", Namespace="http://www.evteto.com/vcloud/extension/v1.5")]
	[System.Xml.Serialization.XmlRoot("GeneralSettings", Namespace="http://www.evteto.com/vcloud/extension/v1.5")]
	[Description("General system settings. 1.5")]
	public class GeneralSettingsType : ResourceType {
		[System.Xml.Serialization.XmlElement("AbsoluteSessionTimeoutMinutes")]
		[Description("always Minutes after which a client session times out even when it is active. true")]
		[Required(AllowEmptyStrings=true)]
		public System.Int32 AbsoluteSessionTimeoutMinutes { get; set; }

		[System.Xml.Serialization.XmlElement("ActivityLogDisplayDays")]
		[Description("always Days of logged activities to be displayed to the users. true")]
		[Required(AllowEmptyStrings=true)]
		public System.Int32 ActivityLogDisplayDays { get; set; }

		[System.Xml.Serialization.XmlElement("ActivityLogKeepDays")]
		[Description("always Days of logged activities to keep in the system. true")]
		[Required(AllowEmptyStrings=true)]
		public System.Int32 ActivityLogKeepDays { get; set; }

		[System.Xml.Serialization.XmlElement("AllowOverlappingExtNets")]
		[Description("always True to allow creation of multiple external networks on the same LAN segment. true")]
		[Required(AllowEmptyStrings=true)]
		public System.Boolean AllowOverlappingExtNets { get; set; }

		[System.Xml.Serialization.XmlElement("ChargebackEventsKeepDays")]
		[Description("always Days for which events are to be kept in Chargeback Tables. true")]
		public System.Int32 ChargebackEventsKeepDays { get; set; }

		[System.Xml.Serialization.XmlIgnore()]
		public System.Boolean ChargebackEventsKeepDaysSpecified { get; set; }

		[System.Xml.Serialization.XmlElement("ChargebackTablesCleanupJobTimeInSeconds")]
		[Description("always Time of the day at which the chargeback tables cleanup job should run. true")]
		public System.Int32 ChargebackTablesCleanupJobTimeInSeconds { get; set; }

		[System.Xml.Serialization.XmlIgnore()]
		public System.Boolean ChargebackTablesCleanupJobTimeInSecondsSpecified { get; set; }

		[System.Xml.Serialization.XmlElement("ConsoleProxyExternalAddress")]
		[Description("38.0 37.1 always This field, formerly used to communicate console proxy address from the public side of a firewall or load-balancer, is no longer used as of EvteTo Cloud Director 10.4.1 (API version 37.1). Supplied value will be ignored. false")]
		public System.String ConsoleProxyExternalAddress { get; set; }

		[System.Xml.Serialization.XmlElement("ConsoleProxyPublicCertChain")]
		[Description("38.0 37.1 always This field, formerly used to communicate SSL public certificate chain for the ConsoleProxyExternalAddress, is no longer used as of EvteTo Cloud Director 10.4.1 (API version 37.1). Supplied value will be ignored. false")]
		public System.String ConsoleProxyPublicCertChain { get; set; }

		[System.Xml.Serialization.XmlElement("HostCheckDelayInSeconds")]
		[Description("always Interval between host status checks, in seconds. true")]
		[Required(AllowEmptyStrings=true)]
		public System.Int32 HostCheckDelayInSeconds { get; set; }

		[System.Xml.Serialization.XmlElement("HostCheckTimeoutSeconds")]
		[Description("always Number of seconds to wait for a response from a host before marking it as hung or down. true")]
		[Required(AllowEmptyStrings=true)]
		public System.Int32 HostCheckTimeoutSeconds { get; set; }

		[System.Xml.Serialization.XmlElement("InstallationId")]
		[Description("none The vCloud Director installation Id. An integer in the range 0 - 63. false")]
		public System.Int32 InstallationId { get; set; }

		[System.Xml.Serialization.XmlIgnore()]
		public System.Boolean InstallationIdSpecified { get; set; }

		[System.Xml.Serialization.XmlElement("IpReservationTimeoutSeconds")]
		[Description("always Number of seconds to keep released IP addresses on hold before making them available for allocation again. This is typically set to 2 hours to allow old entries to expire from client ARP tables. true")]
		[Required(AllowEmptyStrings=true)]
		public System.Int32 IpReservationTimeoutSeconds { get; set; }

		[System.Xml.Serialization.XmlElement("SyslogServerSettings")]
		[Description("always Default syslog server settings for networks. If logging is configured for firewall rules, the logs will be directed to these syslog servers. If you change these values, you must synchronize the syslog server settings for each vApp network or Edge Gateway in the system by running its syncSyslogServerSettings action. true")]
		public SyslogServerSettingsType SyslogServerSettings { get; set; }

		[System.Xml.Serialization.XmlElement("LoginNameOnly")]
		[Description("REMOVED_VERSION_15_51 always System login policy setting (deprecated). true")]
		public System.Boolean LoginNameOnly { get; set; }

		[System.Xml.Serialization.XmlIgnore()]
		public System.Boolean LoginNameOnlySpecified { get; set; }

		[System.Xml.Serialization.XmlElement("PrePopDefaultName")]
		[Description("always Pre-populate default configuration and virtual machine name. true")]
		[Required(AllowEmptyStrings=true)]
		public System.Boolean PrePopDefaultName { get; set; }

		[System.Xml.Serialization.XmlElement("QuarantineEnabled")]
		[Description("always True if uploads should be quarantined. true")]
		[Required(AllowEmptyStrings=true)]
		public System.Boolean QuarantineEnabled { get; set; }

		[System.Xml.Serialization.XmlElement("QuarantineResponseTimeoutSeconds")]
		[Description("always The length of time, in seconds, before a quarantined transfer is flagged as Timed Out. true")]
		[Required(AllowEmptyStrings=true)]
		public System.Int32 QuarantineResponseTimeoutSeconds { get; set; }

		[System.Xml.Serialization.XmlElement("RestApiBaseHttpUri")]
		[Description("always Base REST API URL for HTTP connections from the public side of a firewall, load-balancer, or proxy.&lt;br&gt; Leave empty to clear the address. false")]
		public System.String RestApiBaseHttpUri { get; set; }

		[System.Xml.Serialization.XmlElement("RestApiBaseUri")]
		[Description("always Base REST API URL for HTTPS connections from the public side of a firewall, load-balancer, or proxy.&lt;br&gt; Leave empty to clear the address. false")]
		public System.String RestApiBaseUri { get; set; }

		[System.Xml.Serialization.XmlElement("RestApiBaseUriPublicCertChain")]
		[Description("always SSL public certificate chain for the RestApiBaseUri. If you specify an address in RestApiBaseUri, you must place the certificate chain for that address here. The certificate chain must consist of zero or more PEM-encoded X.509 certificates. false")]
		public System.String RestApiBaseUriPublicCertChain { get; set; }

		[System.Xml.Serialization.XmlElement("SessionTimeoutMinutes")]
		[Description("always Number of minutes to timeout client session. true")]
		[Required(AllowEmptyStrings=true)]
		public System.Int32 SessionTimeoutMinutes { get; set; }

		[System.Xml.Serialization.XmlElement("ShowStackTraces")]
		[Description("always Boolean flag to turn on/off the display of exception stack traces. true")]
		[Required(AllowEmptyStrings=true)]
		public System.Boolean ShowStackTraces { get; set; }

		[System.Xml.Serialization.XmlElement("SyncEnabled")]
		[Description("none Flag to determine if LDAP sync is enabled false")]
		public System.Boolean SyncEnabled { get; set; }

		[System.Xml.Serialization.XmlIgnore()]
		public System.Boolean SyncEnabledSpecified { get; set; }

		[System.Xml.Serialization.XmlElement("SyncStartDate", DataType="dateTime")]
		[Description("always Timestamp of next time LDAP syncs. As of API version 35.2, this field will not be present if SyncEnabled is false. false")]
		public System.DateTime SyncStartDate { get; set; }

		[System.Xml.Serialization.XmlIgnore()]
		public System.Boolean SyncStartDateSpecified { get; set; }

		[System.Xml.Serialization.XmlElement("SyncIntervalInHours")]
		[Description("always LDAP sync repeats interval time in hours. true")]
		[Required(AllowEmptyStrings=true)]
		public System.Int64 SyncIntervalInHours { get; set; }

		[System.Xml.Serialization.XmlElement("SystemExternalHttpAddress")]
		[Description("always URL for VCD Web Console HTTP connections from the public side of a firewall, load-balancer, or proxy.&lt;br&gt; Leave empty to clear the address. <br xmlns=\"http://www.evteto.com/vcloud/extension/v1.5\"> No longer in use and has no effect.</br> false 36.0")]
		public System.String SystemExternalHttpAddress { get; set; }

		[System.Xml.Serialization.XmlElement("SystemExternalAddress")]
		[Description("always URL for VCD Web Console HTTPS connections from the public side of a firewall, load-balancer, or proxy.&lt;br&gt; Leave empty to clear the address. <br xmlns=\"http://www.evteto.com/vcloud/extension/v1.5\"> No longer in use and has no effect.</br> false 36.0")]
		public System.String SystemExternalAddress { get; set; }

		[System.Xml.Serialization.XmlElement("SystemExternalAddressPublicCertChain")]
		[Description("always SSL public certificate chain for SystemExternalAddress. If you specify an address in SystemExternalAddress, you must place the certificate chain for that address here. The certificate chain must consist of zero or more PEM-encoded X.509 certificates. <br xmlns=\"http://www.evteto.com/vcloud/extension/v1.5\"> No longer in use and has no effect.</br> false 36.0")]
		public System.String SystemExternalAddressPublicCertChain { get; set; }

		[System.Xml.Serialization.XmlElement("TenantPortalExternalHttpAddress")]
		[Description("always URL for TenantPortal HTTP connections from the public side of a firewall, load-balancer, or proxy.&lt;br&gt; Leave empty to clear the address. false")]
		public System.String TenantPortalExternalHttpAddress { get; set; }

		[System.Xml.Serialization.XmlElement("TenantPortalExternalAddress")]
		[Description("always URL for TenantPortal HTTPS connections from the public side of a firewall, load-balancer, or proxy.&lt;br&gt; Leave empty to clear the address. false")]
		public System.String TenantPortalExternalAddress { get; set; }

		[System.Xml.Serialization.XmlElement("TenantPortalPublicCertChain")]
		[Description("always SSL public certificate chain for TenantPortalExternalAddress. If you specify an address in TenantPortalExternalAddress, you must place the certificate chain for that address here. The certificate chain must consist of zero or more PEM-encoded X.509 certificates. false")]
		public System.String TenantPortalPublicCertChain { get; set; }

		[System.Xml.Serialization.XmlElement("TransferSessionTimeoutSeconds")]
		[Description("always Transfer sessions time out in this number of seconds. true")]
		[Required(AllowEmptyStrings=true)]
		public System.Int32 TransferSessionTimeoutSeconds { get; set; }

		[System.Xml.Serialization.XmlElement("VerifyVcCertificates")]
		[Description("always Boolean flag to apply a strict trust check to vCenter certificates. Notes: - This field is deprecated. Use centralized SSL management API instead. true 36.0")]
		[Required(AllowEmptyStrings=true)]
		public System.Boolean VerifyVcCertificates { get; set; }

		[System.Xml.Serialization.XmlElement("VcTruststorePassword")]
		[Description("always Password for the vCenter truststore, if used. If empty or no password is passed then no update is performed. vCenter truststore type (JKS, JCEKS, PKCS12). Notes: - This field is deprecated. Use /cloudapi/1.0.0/trustedCertificates instead. - This field is input-only. Specified type assists in storing VcTruststoreContents properly, but the password is never returned. - This field is inapplicable if VCD is operating in FIPS mode. If supplied, it will be ignored. false 35.2")]
		public System.String VcTruststorePassword { get; set; }

		[System.Xml.Serialization.XmlElement("VcTruststoreContents", DataType="hexBinary")]
		[Description("always vCenter truststore bytes (if used). Notes: - This field is deprecated. Use /cloudapi/1.0.0/trustedCertificates instead. - This field is input-only. Supplied contents will be properly stored in system org's trusted certificates, but is never returned. - This field is inapplicable if VCD is operating in FIPS mode. If supplied, it will be rejected and cause a bad request exception to be thrown. false 35.2")]
		public System.Byte[] VcTruststoreContents { get; set; }

		[System.Xml.Serialization.XmlElement("VcTruststoreType")]
		[Description("always vCenter truststore type (JKS, JCEKS, PKCS12). Notes: - This field is deprecated. Use /cloudapi/1.0.0/trustedCertificates instead. - This field is input-only. Specified type assists in storing VcTruststoreContents properly, but the type is never returned. - This field is inapplicable if VCD is operating in FIPS mode. true 35.2")]
		public System.String VcTruststoreType { get; set; }

		[System.Xml.Serialization.XmlElement("VmrcVersion")]
		[Description("none VMRC version. false")]
		public System.String VmrcVersion { get; set; }

		[System.Xml.Serialization.XmlElement("VerifyVsmCertificates")]
		[Description("always This version of EvteTo Cloud Director will always verify the certificates of NSX-V and NSX-T. false 36.0")]
		public System.Boolean VerifyVsmCertificates { get; set; }

		[System.Xml.Serialization.XmlIgnore()]
		public System.Boolean VerifyVsmCertificatesSpecified { get; set; }

		[System.Xml.Serialization.XmlElement("ElasticAllocationPool")]
		[Description("always Controls elasticity in Organization VDCs whose AllocationModel is AllocationPool. When set to true, Organization VDCs with this model can use resource pools from all clusters available to the backing Provider VDC. When set to false, these Organization VDCs are restricted to a single resource pool. By default, this flag is set to false restricting AllocationPool Organization VDCs to a single resource pool. false")]
		public System.Boolean ElasticAllocationPool { get; set; }

		[System.Xml.Serialization.XmlIgnore()]
		public System.Boolean ElasticAllocationPoolSpecified { get; set; }

		[System.Xml.Serialization.XmlElement("AdvancedNetworkingEnabled")]
		[Description("always True if Advanced Networking has been enabled for this system. false")]
		public System.Boolean AdvancedNetworkingEnabled { get; set; }

		[System.Xml.Serialization.XmlIgnore()]
		public System.Boolean AdvancedNetworkingEnabledSpecified { get; set; }

		[System.Xml.Serialization.XmlElement("AdvancedNetworkingDfwApiUrl")]
		[Description("always REST API URL for Advanced Networking distributed firewall. false")]
		public System.String AdvancedNetworkingDfwApiUrl { get; set; }

		[System.Xml.Serialization.XmlElement("AdvancedNetworkingDfwUiUrl")]
		[Description("always Web interface URL for Advanced Networking distributed firewall. false")]
		public System.String AdvancedNetworkingDfwUiUrl { get; set; }

		[System.Xml.Serialization.XmlElement("AdvancedNetworkingGatewayApiUrl")]
		[Description("always REST API URL for Advanced Networking Edge Gateway. false")]
		public System.String AdvancedNetworkingGatewayApiUrl { get; set; }

		[System.Xml.Serialization.XmlElement("AdvancedNetworkingGatewayUiUrl")]
		[Description("always Web interface URL for Advanced Networking Edge Gateway. false")]
		public System.String AdvancedNetworkingGatewayUiUrl { get; set; }

		[System.Xml.Serialization.XmlElement("MaxVdcQuota")]
		[Description("always Maximum number of VDCs allowed in this organization. A value of -1 means there is no maximum. A value of 0 means this organization cannot create any VDCs. This value is used to initialize VdcQuota in the OrgGeneralSettings of a new organization. false")]
		public System.Int32 MaxVdcQuota { get; set; }

		[System.Xml.Serialization.XmlIgnore()]
		public System.Boolean MaxVdcQuotaSpecified { get; set; }

		[System.Xml.Serialization.XmlElement("SubInterfacesEnabled")]
		[Description("always A value of true enables use of subinterfaces when creating organization VDC networks in this organization. false")]
		public System.Boolean SubInterfacesEnabled { get; set; }

		[System.Xml.Serialization.XmlIgnore()]
		public System.Boolean SubInterfacesEnabledSpecified { get; set; }

		[System.Xml.Serialization.XmlElement("VmDiscoveryEnabled")]
		[Description("always True if discovery of vCenter VMs is enabled for this installation. false")]
		public System.Boolean VmDiscoveryEnabled { get; set; }

		[System.Xml.Serialization.XmlIgnore()]
		public System.Boolean VmDiscoveryEnabledSpecified { get; set; }

		[System.Xml.Serialization.XmlElement("AllowOverrideOfVmDiscoveryByOrgAndOVDC")]
		[Description("always This allows user to modify VM discovery at OVDC and ORG level even if VM discovery is disabled at global level. Once enabled, preference will be given in the order of OVDC -&gt; ORG -&gt; System and overrides setting VmDiscoveryEnabled. false")]
		public System.Boolean AllowOverrideOfVmDiscoveryByOrgAndOVDC { get; set; }

		[System.Xml.Serialization.XmlIgnore()]
		public System.Boolean AllowOverrideOfVmDiscoveryByOrgAndOVDCSpecified { get; set; }

		[System.Xml.Serialization.XmlElement("AllowFipsModeForEdgeGateways")]
		[Description("always True if it is ok to enable FIPS mode on edge gateways false")]
		public System.Boolean AllowFipsModeForEdgeGateways { get; set; }

		[System.Xml.Serialization.XmlIgnore()]
		public System.Boolean AllowFipsModeForEdgeGatewaysSpecified { get; set; }
	}
}
