using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Xml.Serialization;

namespace Evteto.Calderex.Vim
{
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace="urn:vim25")]
    public class RemoveUserRequestType
    {
        private ManagedObjectReference _thisField;

        private string userNameField;

        [XmlElementAttribute(Order = 0)]
        public ManagedObjectReference _this
        {
            get
            {
                return this._thisField;
            }
            set
            {
                this._thisField = value;
            }
        }

        [XmlElementAttribute(Order = 1)]
        public string userName
        {
            get
            {
                return this.userNameField;
            }
            set
            {
                this.userNameField = value;
            }
        }
    }

    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace="urn:vim25")]
    public class CreateGroupRequestType
    {
        private ManagedObjectReference _thisField;

        private HostAccountSpec groupField;

        [XmlElementAttribute(Order = 0)]
        public ManagedObjectReference _this
        {
            get
            {
                return this._thisField;
            }
            set
            {
                this._thisField = value;
            }
        }

        [XmlElementAttribute(Order = 1)]
        public HostAccountSpec group
        {
            get
            {
                return this.groupField;
            }
            set
            {
                this.groupField = value;
            }
        }
    }

    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace="urn:vim25")]
    public class UpdateUserRequestType
    {
        private ManagedObjectReference _thisField;

        private HostAccountSpec userField;

        [XmlElementAttribute(Order = 0)]
        public ManagedObjectReference _this
        {
            get
            {
                return this._thisField;
            }
            set
            {
                this._thisField = value;
            }
        }

        [XmlElementAttribute(Order = 1)]
        public HostAccountSpec user
        {
            get
            {
                return this.userField;
            }
            set
            {
                this.userField = value;
            }
        }
    }

    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace="urn:vim25")]
    public class CreateUserRequestType
    {
        private ManagedObjectReference _thisField;

        private HostAccountSpec userField;

        [XmlElementAttribute(Order = 0)]
        public ManagedObjectReference _this
        {
            get
            {
                return this._thisField;
            }
            set
            {
                this._thisField = value;
            }
        }

        [XmlElementAttribute(Order = 1)]
        public HostAccountSpec user
        {
            get
            {
                return this.userField;
            }
            set
            {
                this.userField = value;
            }
        }
    }

    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace="urn:vim25")]
    public class QueryConfiguredModuleOptionStringRequestType
    {
        private ManagedObjectReference _thisField;

        private string nameField;

        [XmlElementAttribute(Order = 0)]
        public ManagedObjectReference _this
        {
            get
            {
                return this._thisField;
            }
            set
            {
                this._thisField = value;
            }
        }

        [XmlElementAttribute(Order = 1)]
        public string name
        {
            get
            {
                return this.nameField;
            }
            set
            {
                this.nameField = value;
            }
        }
    }

    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace="urn:vim25")]
    public class UpdateModuleOptionStringRequestType
    {
        private ManagedObjectReference _thisField;

        private string nameField;

        private string optionsField;

        [XmlElementAttribute(Order = 0)]
        public ManagedObjectReference _this
        {
            get
            {
                return this._thisField;
            }
            set
            {
                this._thisField = value;
            }
        }

        [XmlElementAttribute(Order = 1)]
        public string name
        {
            get
            {
                return this.nameField;
            }
            set
            {
                this.nameField = value;
            }
        }

        [XmlElementAttribute(Order = 2)]
        public string options
        {
            get
            {
                return this.optionsField;
            }
            set
            {
                this.optionsField = value;
            }
        }
    }

    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace="urn:vim25")]
    public class QueryModulesRequestType
    {
        private ManagedObjectReference _thisField;

        [XmlElementAttribute(Order = 0)]
        public ManagedObjectReference _this
        {
            get
            {
                return this._thisField;
            }
            set
            {
                this._thisField = value;
            }
        }
    }

    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace="urn:vim25")]
    public class QueryMigrationDependenciesRequestType
    {
        private ManagedObjectReference _thisField;

        private string[] pnicDeviceField;

        [XmlElementAttribute(Order = 0)]
        public ManagedObjectReference _this
        {
            get
            {
                return this._thisField;
            }
            set
            {
                this._thisField = value;
            }
        }

        [XmlElementAttribute("pnicDevice", Order = 1)]
        public string[] pnicDevice
        {
            get
            {
                return this.pnicDeviceField;
            }
            set
            {
                this.pnicDeviceField = value;
            }
        }
    }

    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace="urn:vim25")]
    public class UnbindVnicRequestType
    {
        private ManagedObjectReference _thisField;

        private string iScsiHbaNameField;

        private string vnicDeviceField;

        private bool forceField;

        [XmlElementAttribute(Order = 0)]
        public ManagedObjectReference _this
        {
            get
            {
                return this._thisField;
            }
            set
            {
                this._thisField = value;
            }
        }

        [XmlElementAttribute(Order = 1)]
        public string iScsiHbaName
        {
            get
            {
                return this.iScsiHbaNameField;
            }
            set
            {
                this.iScsiHbaNameField = value;
            }
        }

        [XmlElementAttribute(Order = 2)]
        public string vnicDevice
        {
            get
            {
                return this.vnicDeviceField;
            }
            set
            {
                this.vnicDeviceField = value;
            }
        }

        [XmlElementAttribute(Order = 3)]
        public bool force
        {
            get
            {
                return this.forceField;
            }
            set
            {
                this.forceField = value;
            }
        }
    }

    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace="urn:vim25")]
    public class BindVnicRequestType
    {
        private ManagedObjectReference _thisField;

        private string iScsiHbaNameField;

        private string vnicDeviceField;

        [XmlElementAttribute(Order = 0)]
        public ManagedObjectReference _this
        {
            get
            {
                return this._thisField;
            }
            set
            {
                this._thisField = value;
            }
        }

        [XmlElementAttribute(Order = 1)]
        public string iScsiHbaName
        {
            get
            {
                return this.iScsiHbaNameField;
            }
            set
            {
                this.iScsiHbaNameField = value;
            }
        }

        [XmlElementAttribute(Order = 2)]
        public string vnicDevice
        {
            get
            {
                return this.vnicDeviceField;
            }
            set
            {
                this.vnicDeviceField = value;
            }
        }
    }

    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace="urn:vim25")]
    public class QueryCandidateNicsRequestType
    {
        private ManagedObjectReference _thisField;

        private string iScsiHbaNameField;

        [XmlElementAttribute(Order = 0)]
        public ManagedObjectReference _this
        {
            get
            {
                return this._thisField;
            }
            set
            {
                this._thisField = value;
            }
        }

        [XmlElementAttribute(Order = 1)]
        public string iScsiHbaName
        {
            get
            {
                return this.iScsiHbaNameField;
            }
            set
            {
                this.iScsiHbaNameField = value;
            }
        }
    }

    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace="urn:vim25")]
    public class QueryBoundVnicsRequestType
    {
        private ManagedObjectReference _thisField;

        private string iScsiHbaNameField;

        [XmlElementAttribute(Order = 0)]
        public ManagedObjectReference _this
        {
            get
            {
                return this._thisField;
            }
            set
            {
                this._thisField = value;
            }
        }

        [XmlElementAttribute(Order = 1)]
        public string iScsiHbaName
        {
            get
            {
                return this.iScsiHbaNameField;
            }
            set
            {
                this.iScsiHbaNameField = value;
            }
        }
    }

    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace="urn:vim25")]
    public class QueryPnicStatusRequestType
    {
        private ManagedObjectReference _thisField;

        private string pnicDeviceField;

        [XmlElementAttribute(Order = 0)]
        public ManagedObjectReference _this
        {
            get
            {
                return this._thisField;
            }
            set
            {
                this._thisField = value;
            }
        }

        [XmlElementAttribute(Order = 1)]
        public string pnicDevice
        {
            get
            {
                return this.pnicDeviceField;
            }
            set
            {
                this.pnicDeviceField = value;
            }
        }
    }

    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace="urn:vim25")]
    public class QueryVnicStatusRequestType
    {
        private ManagedObjectReference _thisField;

        private string vnicDeviceField;

        [XmlElementAttribute(Order = 0)]
        public ManagedObjectReference _this
        {
            get
            {
                return this._thisField;
            }
            set
            {
                this._thisField = value;
            }
        }

        [XmlElementAttribute(Order = 1)]
        public string vnicDevice
        {
            get
            {
                return this.vnicDeviceField;
            }
            set
            {
                this.vnicDeviceField = value;
            }
        }
    }

    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace="urn:vim25")]
    public class installDateRequestType
    {
        private ManagedObjectReference _thisField;

        [XmlElementAttribute(Order = 0)]
        public ManagedObjectReference _this
        {
            get
            {
                return this._thisField;
            }
            set
            {
                this._thisField = value;
            }
        }
    }

    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace="urn:vim25")]
    public class fetchSoftwarePackagesRequestType
    {
        private ManagedObjectReference _thisField;

        [XmlElementAttribute(Order = 0)]
        public ManagedObjectReference _this
        {
            get
            {
                return this._thisField;
            }
            set
            {
                this._thisField = value;
            }
        }
    }

    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace="urn:vim25")]
    public class UpdateHostImageAcceptanceLevelRequestType
    {
        private ManagedObjectReference _thisField;

        private string newAcceptanceLevelField;

        [XmlElementAttribute(Order = 0)]
        public ManagedObjectReference _this
        {
            get
            {
                return this._thisField;
            }
            set
            {
                this._thisField = value;
            }
        }

        [XmlElementAttribute(Order = 1)]
        public string newAcceptanceLevel
        {
            get
            {
                return this.newAcceptanceLevelField;
            }
            set
            {
                this.newAcceptanceLevelField = value;
            }
        }
    }

    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace="urn:vim25")]
    public class HostImageConfigGetProfileRequestType
    {
        private ManagedObjectReference _thisField;

        [XmlElementAttribute(Order = 0)]
        public ManagedObjectReference _this
        {
            get
            {
                return this._thisField;
            }
            set
            {
                this._thisField = value;
            }
        }
    }

    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace="urn:vim25")]
    public class HostImageConfigGetAcceptanceRequestType
    {
        private ManagedObjectReference _thisField;

        [XmlElementAttribute(Order = 0)]
        public ManagedObjectReference _this
        {
            get
            {
                return this._thisField;
            }
            set
            {
                this._thisField = value;
            }
        }
    }

    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace="urn:vim25")]
    public class ChangeLockdownModeRequestType
    {
        private ManagedObjectReference _thisField;

        private HostLockdownMode modeField;

        [XmlElementAttribute(Order = 0)]
        public ManagedObjectReference _this
        {
            get
            {
                return this._thisField;
            }
            set
            {
                this._thisField = value;
            }
        }

        [XmlElementAttribute(Order = 1)]
        public HostLockdownMode mode
        {
            get
            {
                return this.modeField;
            }
            set
            {
                this.modeField = value;
            }
        }
    }

    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace="urn:vim25")]
    public class UpdateLockdownExceptionsRequestType
    {
        private ManagedObjectReference _thisField;

        private string[] usersField;

        [XmlElementAttribute(Order = 0)]
        public ManagedObjectReference _this
        {
            get
            {
                return this._thisField;
            }
            set
            {
                this._thisField = value;
            }
        }

        [XmlElementAttribute("users", Order = 1)]
        public string[] users
        {
            get
            {
                return this.usersField;
            }
            set
            {
                this.usersField = value;
            }
        }
    }

    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace="urn:vim25")]
    public class QueryLockdownExceptionsRequestType
    {
        private ManagedObjectReference _thisField;

        [XmlElementAttribute(Order = 0)]
        public ManagedObjectReference _this
        {
            get
            {
                return this._thisField;
            }
            set
            {
                this._thisField = value;
            }
        }
    }

    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace="urn:vim25")]
    public class UpdateSystemUsersRequestType
    {
        private ManagedObjectReference _thisField;

        private string[] usersField;

        [XmlElementAttribute(Order = 0)]
        public ManagedObjectReference _this
        {
            get
            {
                return this._thisField;
            }
            set
            {
                this._thisField = value;
            }
        }

        [XmlElementAttribute("users", Order = 1)]
        public string[] users
        {
            get
            {
                return this.usersField;
            }
            set
            {
                this.usersField = value;
            }
        }
    }

    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace="urn:vim25")]
    public class QuerySystemUsersRequestType
    {
        private ManagedObjectReference _thisField;

        [XmlElementAttribute(Order = 0)]
        public ManagedObjectReference _this
        {
            get
            {
                return this._thisField;
            }
            set
            {
                this._thisField = value;
            }
        }
    }

    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace="urn:vim25")]
    public class ChangeAccessModeRequestType
    {
        private ManagedObjectReference _thisField;

        private string principalField;

        private bool isGroupField;

        private HostAccessMode accessModeField;

        [XmlElementAttribute(Order = 0)]
        public ManagedObjectReference _this
        {
            get
            {
                return this._thisField;
            }
            set
            {
                this._thisField = value;
            }
        }

        [XmlElementAttribute(Order = 1)]
        public string principal
        {
            get
            {
                return this.principalField;
            }
            set
            {
                this.principalField = value;
            }
        }

        [XmlElementAttribute(Order = 2)]
        public bool isGroup
        {
            get
            {
                return this.isGroupField;
            }
            set
            {
                this.isGroupField = value;
            }
        }

        [XmlElementAttribute(Order = 3)]
        public HostAccessMode accessMode
        {
            get
            {
                return this.accessModeField;
            }
            set
            {
                this.accessModeField = value;
            }
        }
    }

    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace="urn:vim25")]
    public class RetrieveHostAccessControlEntriesRequestType
    {
        private ManagedObjectReference _thisField;

        [XmlElementAttribute(Order = 0)]
        public ManagedObjectReference _this
        {
            get
            {
                return this._thisField;
            }
            set
            {
                this._thisField = value;
            }
        }
    }

    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace="urn:vim25")]
    public class FetchSystemEventLogRequestType
    {
        private ManagedObjectReference _thisField;

        [XmlElementAttribute(Order = 0)]
        public ManagedObjectReference _this
        {
            get
            {
                return this._thisField;
            }
            set
            {
                this._thisField = value;
            }
        }
    }

    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace="urn:vim25")]
    public class ClearSystemEventLogRequestType
    {
        private ManagedObjectReference _thisField;

        [XmlElementAttribute(Order = 0)]
        public ManagedObjectReference _this
        {
            get
            {
                return this._thisField;
            }
            set
            {
                this._thisField = value;
            }
        }
    }

    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace="urn:vim25")]
    public class ResetSystemHealthInfoRequestType
    {
        private ManagedObjectReference _thisField;

        [XmlElementAttribute(Order = 0)]
        public ManagedObjectReference _this
        {
            get
            {
                return this._thisField;
            }
            set
            {
                this._thisField = value;
            }
        }
    }

    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace="urn:vim25")]
    public class RefreshHealthStatusSystemRequestType
    {
        private ManagedObjectReference _thisField;

        [XmlElementAttribute(Order = 0)]
        public ManagedObjectReference _this
        {
            get
            {
                return this._thisField;
            }
            set
            {
                this._thisField = value;
            }
        }
    }

    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace="urn:vim25")]
    public class UpdateGraphicsConfigRequestType
    {
        private ManagedObjectReference _thisField;

        private HostGraphicsConfig configField;

        [XmlElementAttribute(Order = 0)]
        public ManagedObjectReference _this
        {
            get
            {
                return this._thisField;
            }
            set
            {
                this._thisField = value;
            }
        }

        [XmlElementAttribute(Order = 1)]
        public HostGraphicsConfig config
        {
            get
            {
                return this.configField;
            }
            set
            {
                this.configField = value;
            }
        }
    }

    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace="urn:vim25")]
    public class IsSharedGraphicsActiveRequestType
    {
        private ManagedObjectReference _thisField;

        [XmlElementAttribute(Order = 0)]
        public ManagedObjectReference _this
        {
            get
            {
                return this._thisField;
            }
            set
            {
                this._thisField = value;
            }
        }
    }

    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace="urn:vim25")]
    public class RefreshGraphicsManagerRequestType
    {
        private ManagedObjectReference _thisField;

        [XmlElementAttribute(Order = 0)]
        public ManagedObjectReference _this
        {
            get
            {
                return this._thisField;
            }
            set
            {
                this._thisField = value;
            }
        }
    }

    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace="urn:vim25")]
    public class RetrieveVgpuProfileInfoRequestType
    {
        private ManagedObjectReference _thisField;

        [XmlElementAttribute(Order = 0)]
        public ManagedObjectReference _this
        {
            get
            {
                return this._thisField;
            }
            set
            {
                this._thisField = value;
            }
        }
    }

    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace="urn:vim25")]
    public class RetrieveVgpuDeviceInfoRequestType
    {
        private ManagedObjectReference _thisField;

        [XmlElementAttribute(Order = 0)]
        public ManagedObjectReference _this
        {
            get
            {
                return this._thisField;
            }
            set
            {
                this._thisField = value;
            }
        }
    }

    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace="urn:vim25")]
    public class RestoreFirmwareConfigurationRequestType
    {
        private ManagedObjectReference _thisField;

        private bool forceField;

        [XmlElementAttribute(Order = 0)]
        public ManagedObjectReference _this
        {
            get
            {
                return this._thisField;
            }
            set
            {
                this._thisField = value;
            }
        }

        [XmlElementAttribute(Order = 1)]
        public bool force
        {
            get
            {
                return this.forceField;
            }
            set
            {
                this.forceField = value;
            }
        }
    }

    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace="urn:vim25")]
    public class QueryFirmwareConfigUploadURLRequestType
    {
        private ManagedObjectReference _thisField;

        [XmlElementAttribute(Order = 0)]
        public ManagedObjectReference _this
        {
            get
            {
                return this._thisField;
            }
            set
            {
                this._thisField = value;
            }
        }
    }

    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace="urn:vim25")]
    public class BackupFirmwareConfigurationRequestType
    {
        private ManagedObjectReference _thisField;

        [XmlElementAttribute(Order = 0)]
        public ManagedObjectReference _this
        {
            get
            {
                return this._thisField;
            }
            set
            {
                this._thisField = value;
            }
        }
    }

    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace="urn:vim25")]
    public class ResetFirmwareToFactoryDefaultsRequestType
    {
        private ManagedObjectReference _thisField;

        [XmlElementAttribute(Order = 0)]
        public ManagedObjectReference _this
        {
            get
            {
                return this._thisField;
            }
            set
            {
                this._thisField = value;
            }
        }
    }

    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace="urn:vim25")]
    public class RefreshFirewallRequestType
    {
        private ManagedObjectReference _thisField;

        [XmlElementAttribute(Order = 0)]
        public ManagedObjectReference _this
        {
            get
            {
                return this._thisField;
            }
            set
            {
                this._thisField = value;
            }
        }
    }

    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace="urn:vim25")]
    public class UpdateRulesetRequestType
    {
        private ManagedObjectReference _thisField;

        private string idField;

        private HostFirewallRulesetRulesetSpec specField;

        [XmlElementAttribute(Order = 0)]
        public ManagedObjectReference _this
        {
            get
            {
                return this._thisField;
            }
            set
            {
                this._thisField = value;
            }
        }

        [XmlElementAttribute(Order = 1)]
        public string id
        {
            get
            {
                return this.idField;
            }
            set
            {
                this.idField = value;
            }
        }

        [XmlElementAttribute(Order = 2)]
        public HostFirewallRulesetRulesetSpec spec
        {
            get
            {
                return this.specField;
            }
            set
            {
                this.specField = value;
            }
        }
    }

    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace="urn:vim25")]
    public class HostFirewallRulesetRulesetSpec : DynamicData
    {
        private HostFirewallRulesetIpList allowedHostsField;

        [XmlElementAttribute(Order = 0)]
        public HostFirewallRulesetIpList allowedHosts
        {
            get
            {
                return this.allowedHostsField;
            }
            set
            {
                this.allowedHostsField = value;
            }
        }
    }
}
