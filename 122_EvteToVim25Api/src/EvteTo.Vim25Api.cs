namespace EvteTo.Vim25Api {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class VimPortTypeClient : System.ServiceModel.ClientBase<VimPortType>, VimPortType {
        
        public VimPortTypeClient() {
        }
        
        public VimPortTypeClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public VimPortTypeClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public VimPortTypeClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public VimPortTypeClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        AddAuthorizationRoleResponse VimPortType.AddAuthorizationRole(AddAuthorizationRoleRequest request) {
            return base.Channel.AddAuthorizationRole(request);
        }
        
        public int AddAuthorizationRole(ManagedObjectReference _this, string name, string[] privIds) {
            AddAuthorizationRoleRequest inValue = new AddAuthorizationRoleRequest();
            inValue._this = _this;
            inValue.name = name;
            inValue.privIds = privIds;
            AddAuthorizationRoleResponse retVal = ((VimPortType)(this)).AddAuthorizationRole(inValue);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult VimPortType.BeginAddAuthorizationRole(AddAuthorizationRoleRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginAddAuthorizationRole(request, callback, asyncState);
        }
        
        public System.IAsyncResult BeginAddAuthorizationRole(ManagedObjectReference _this, string name, string[] privIds, System.AsyncCallback callback, object asyncState) {
            AddAuthorizationRoleRequest inValue = new AddAuthorizationRoleRequest();
            inValue._this = _this;
            inValue.name = name;
            inValue.privIds = privIds;
            return ((VimPortType)(this)).BeginAddAuthorizationRole(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        AddAuthorizationRoleResponse VimPortType.EndAddAuthorizationRole(System.IAsyncResult result) {
            return base.Channel.EndAddAuthorizationRole(result);
        }
        
        public int EndAddAuthorizationRole(System.IAsyncResult result) {
            AddAuthorizationRoleResponse retVal = ((VimPortType)(this)).EndAddAuthorizationRole(result);
            return retVal.returnval;
        }
        
        public void RemoveAuthorizationRole(ManagedObjectReference _this, int roleId, bool failIfUsed) {
            base.Channel.RemoveAuthorizationRole(_this, roleId, failIfUsed);
        }
        
        public System.IAsyncResult BeginRemoveAuthorizationRole(ManagedObjectReference _this, int roleId, bool failIfUsed, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRemoveAuthorizationRole(_this, roleId, failIfUsed, callback, asyncState);
        }
        
        public void EndRemoveAuthorizationRole(System.IAsyncResult result) {
            base.Channel.EndRemoveAuthorizationRole(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        UpdateAuthorizationRoleResponse VimPortType.UpdateAuthorizationRole(UpdateAuthorizationRoleRequest request) {
            return base.Channel.UpdateAuthorizationRole(request);
        }
        
        public void UpdateAuthorizationRole(ManagedObjectReference _this, int roleId, string newName, string[] privIds) {
            UpdateAuthorizationRoleRequest inValue = new UpdateAuthorizationRoleRequest();
            inValue._this = _this;
            inValue.roleId = roleId;
            inValue.newName = newName;
            inValue.privIds = privIds;
            ((VimPortType)(this)).UpdateAuthorizationRole(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult VimPortType.BeginUpdateAuthorizationRole(UpdateAuthorizationRoleRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUpdateAuthorizationRole(request, callback, asyncState);
        }
        
        public System.IAsyncResult BeginUpdateAuthorizationRole(ManagedObjectReference _this, int roleId, string newName, string[] privIds, System.AsyncCallback callback, object asyncState) {
            UpdateAuthorizationRoleRequest inValue = new UpdateAuthorizationRoleRequest();
            inValue._this = _this;
            inValue.roleId = roleId;
            inValue.newName = newName;
            inValue.privIds = privIds;
            return ((VimPortType)(this)).BeginUpdateAuthorizationRole(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        UpdateAuthorizationRoleResponse VimPortType.EndUpdateAuthorizationRole(System.IAsyncResult result) {
            return base.Channel.EndUpdateAuthorizationRole(result);
        }
        
        public void EndUpdateAuthorizationRole(System.IAsyncResult result) {
            ((VimPortType)(this)).EndUpdateAuthorizationRole(result);
        }
        
        public void MergePermissions(ManagedObjectReference _this, int srcRoleId, int dstRoleId) {
            base.Channel.MergePermissions(_this, srcRoleId, dstRoleId);
        }
        
        public System.IAsyncResult BeginMergePermissions(ManagedObjectReference _this, int srcRoleId, int dstRoleId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginMergePermissions(_this, srcRoleId, dstRoleId, callback, asyncState);
        }
        
        public void EndMergePermissions(System.IAsyncResult result) {
            base.Channel.EndMergePermissions(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RetrieveRolePermissionsResponse VimPortType.RetrieveRolePermissions(RetrieveRolePermissionsRequest request) {
            return base.Channel.RetrieveRolePermissions(request);
        }
        
        public Permission[] RetrieveRolePermissions(ManagedObjectReference _this, int roleId) {
            RetrieveRolePermissionsRequest inValue = new RetrieveRolePermissionsRequest();
            inValue._this = _this;
            inValue.roleId = roleId;
            RetrieveRolePermissionsResponse retVal = ((VimPortType)(this)).RetrieveRolePermissions(inValue);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult VimPortType.BeginRetrieveRolePermissions(RetrieveRolePermissionsRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRetrieveRolePermissions(request, callback, asyncState);
        }
        
        public System.IAsyncResult BeginRetrieveRolePermissions(ManagedObjectReference _this, int roleId, System.AsyncCallback callback, object asyncState) {
            RetrieveRolePermissionsRequest inValue = new RetrieveRolePermissionsRequest();
            inValue._this = _this;
            inValue.roleId = roleId;
            return ((VimPortType)(this)).BeginRetrieveRolePermissions(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RetrieveRolePermissionsResponse VimPortType.EndRetrieveRolePermissions(System.IAsyncResult result) {
            return base.Channel.EndRetrieveRolePermissions(result);
        }
        
        public Permission[] EndRetrieveRolePermissions(System.IAsyncResult result) {
            RetrieveRolePermissionsResponse retVal = ((VimPortType)(this)).EndRetrieveRolePermissions(result);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RetrieveEntityPermissionsResponse VimPortType.RetrieveEntityPermissions(RetrieveEntityPermissionsRequest request) {
            return base.Channel.RetrieveEntityPermissions(request);
        }
        
        public Permission[] RetrieveEntityPermissions(ManagedObjectReference _this, ManagedObjectReference entity, bool inherited) {
            RetrieveEntityPermissionsRequest inValue = new RetrieveEntityPermissionsRequest();
            inValue._this = _this;
            inValue.entity = entity;
            inValue.inherited = inherited;
            RetrieveEntityPermissionsResponse retVal = ((VimPortType)(this)).RetrieveEntityPermissions(inValue);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult VimPortType.BeginRetrieveEntityPermissions(RetrieveEntityPermissionsRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRetrieveEntityPermissions(request, callback, asyncState);
        }
        
        public System.IAsyncResult BeginRetrieveEntityPermissions(ManagedObjectReference _this, ManagedObjectReference entity, bool inherited, System.AsyncCallback callback, object asyncState) {
            RetrieveEntityPermissionsRequest inValue = new RetrieveEntityPermissionsRequest();
            inValue._this = _this;
            inValue.entity = entity;
            inValue.inherited = inherited;
            return ((VimPortType)(this)).BeginRetrieveEntityPermissions(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RetrieveEntityPermissionsResponse VimPortType.EndRetrieveEntityPermissions(System.IAsyncResult result) {
            return base.Channel.EndRetrieveEntityPermissions(result);
        }
        
        public Permission[] EndRetrieveEntityPermissions(System.IAsyncResult result) {
            RetrieveEntityPermissionsResponse retVal = ((VimPortType)(this)).EndRetrieveEntityPermissions(result);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RetrieveAllPermissionsResponse VimPortType.RetrieveAllPermissions(RetrieveAllPermissionsRequest request) {
            return base.Channel.RetrieveAllPermissions(request);
        }
        
        public Permission[] RetrieveAllPermissions(ManagedObjectReference _this) {
            RetrieveAllPermissionsRequest inValue = new RetrieveAllPermissionsRequest();
            inValue._this = _this;
            RetrieveAllPermissionsResponse retVal = ((VimPortType)(this)).RetrieveAllPermissions(inValue);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult VimPortType.BeginRetrieveAllPermissions(RetrieveAllPermissionsRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRetrieveAllPermissions(request, callback, asyncState);
        }
        
        public System.IAsyncResult BeginRetrieveAllPermissions(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            RetrieveAllPermissionsRequest inValue = new RetrieveAllPermissionsRequest();
            inValue._this = _this;
            return ((VimPortType)(this)).BeginRetrieveAllPermissions(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RetrieveAllPermissionsResponse VimPortType.EndRetrieveAllPermissions(System.IAsyncResult result) {
            return base.Channel.EndRetrieveAllPermissions(result);
        }
        
        public Permission[] EndRetrieveAllPermissions(System.IAsyncResult result) {
            RetrieveAllPermissionsResponse retVal = ((VimPortType)(this)).EndRetrieveAllPermissions(result);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SetEntityPermissionsResponse VimPortType.SetEntityPermissions(SetEntityPermissionsRequest request) {
            return base.Channel.SetEntityPermissions(request);
        }
        
        public void SetEntityPermissions(ManagedObjectReference _this, ManagedObjectReference entity, Permission[] permission) {
            SetEntityPermissionsRequest inValue = new SetEntityPermissionsRequest();
            inValue._this = _this;
            inValue.entity = entity;
            inValue.permission = permission;
            ((VimPortType)(this)).SetEntityPermissions(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult VimPortType.BeginSetEntityPermissions(SetEntityPermissionsRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetEntityPermissions(request, callback, asyncState);
        }
        
        public System.IAsyncResult BeginSetEntityPermissions(ManagedObjectReference _this, ManagedObjectReference entity, Permission[] permission, System.AsyncCallback callback, object asyncState) {
            SetEntityPermissionsRequest inValue = new SetEntityPermissionsRequest();
            inValue._this = _this;
            inValue.entity = entity;
            inValue.permission = permission;
            return ((VimPortType)(this)).BeginSetEntityPermissions(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SetEntityPermissionsResponse VimPortType.EndSetEntityPermissions(System.IAsyncResult result) {
            return base.Channel.EndSetEntityPermissions(result);
        }
        
        public void EndSetEntityPermissions(System.IAsyncResult result) {
            ((VimPortType)(this)).EndSetEntityPermissions(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ResetEntityPermissionsResponse VimPortType.ResetEntityPermissions(ResetEntityPermissionsRequest request) {
            return base.Channel.ResetEntityPermissions(request);
        }
        
        public void ResetEntityPermissions(ManagedObjectReference _this, ManagedObjectReference entity, Permission[] permission) {
            ResetEntityPermissionsRequest inValue = new ResetEntityPermissionsRequest();
            inValue._this = _this;
            inValue.entity = entity;
            inValue.permission = permission;
            ((VimPortType)(this)).ResetEntityPermissions(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult VimPortType.BeginResetEntityPermissions(ResetEntityPermissionsRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginResetEntityPermissions(request, callback, asyncState);
        }
        
        public System.IAsyncResult BeginResetEntityPermissions(ManagedObjectReference _this, ManagedObjectReference entity, Permission[] permission, System.AsyncCallback callback, object asyncState) {
            ResetEntityPermissionsRequest inValue = new ResetEntityPermissionsRequest();
            inValue._this = _this;
            inValue.entity = entity;
            inValue.permission = permission;
            return ((VimPortType)(this)).BeginResetEntityPermissions(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ResetEntityPermissionsResponse VimPortType.EndResetEntityPermissions(System.IAsyncResult result) {
            return base.Channel.EndResetEntityPermissions(result);
        }
        
        public void EndResetEntityPermissions(System.IAsyncResult result) {
            ((VimPortType)(this)).EndResetEntityPermissions(result);
        }
        
        public void RemoveEntityPermission(ManagedObjectReference _this, ManagedObjectReference entity, string user, bool isGroup) {
            base.Channel.RemoveEntityPermission(_this, entity, user, isGroup);
        }
        
        public System.IAsyncResult BeginRemoveEntityPermission(ManagedObjectReference _this, ManagedObjectReference entity, string user, bool isGroup, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRemoveEntityPermission(_this, entity, user, isGroup, callback, asyncState);
        }
        
        public void EndRemoveEntityPermission(System.IAsyncResult result) {
            base.Channel.EndRemoveEntityPermission(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        HasPrivilegeOnEntityResponse VimPortType.HasPrivilegeOnEntity(HasPrivilegeOnEntityRequest request) {
            return base.Channel.HasPrivilegeOnEntity(request);
        }
        
        public bool[] HasPrivilegeOnEntity(ManagedObjectReference _this, ManagedObjectReference entity, string sessionId, string[] privId) {
            HasPrivilegeOnEntityRequest inValue = new HasPrivilegeOnEntityRequest();
            inValue._this = _this;
            inValue.entity = entity;
            inValue.sessionId = sessionId;
            inValue.privId = privId;
            HasPrivilegeOnEntityResponse retVal = ((VimPortType)(this)).HasPrivilegeOnEntity(inValue);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult VimPortType.BeginHasPrivilegeOnEntity(HasPrivilegeOnEntityRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginHasPrivilegeOnEntity(request, callback, asyncState);
        }
        
        public System.IAsyncResult BeginHasPrivilegeOnEntity(ManagedObjectReference _this, ManagedObjectReference entity, string sessionId, string[] privId, System.AsyncCallback callback, object asyncState) {
            HasPrivilegeOnEntityRequest inValue = new HasPrivilegeOnEntityRequest();
            inValue._this = _this;
            inValue.entity = entity;
            inValue.sessionId = sessionId;
            inValue.privId = privId;
            return ((VimPortType)(this)).BeginHasPrivilegeOnEntity(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        HasPrivilegeOnEntityResponse VimPortType.EndHasPrivilegeOnEntity(System.IAsyncResult result) {
            return base.Channel.EndHasPrivilegeOnEntity(result);
        }
        
        public bool[] EndHasPrivilegeOnEntity(System.IAsyncResult result) {
            HasPrivilegeOnEntityResponse retVal = ((VimPortType)(this)).EndHasPrivilegeOnEntity(result);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        HasPrivilegeOnEntitiesResponse VimPortType.HasPrivilegeOnEntities(HasPrivilegeOnEntitiesRequest request) {
            return base.Channel.HasPrivilegeOnEntities(request);
        }
        
        public EntityPrivilege[] HasPrivilegeOnEntities(ManagedObjectReference _this, ManagedObjectReference[] entity, string sessionId, string[] privId) {
            HasPrivilegeOnEntitiesRequest inValue = new HasPrivilegeOnEntitiesRequest();
            inValue._this = _this;
            inValue.entity = entity;
            inValue.sessionId = sessionId;
            inValue.privId = privId;
            HasPrivilegeOnEntitiesResponse retVal = ((VimPortType)(this)).HasPrivilegeOnEntities(inValue);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult VimPortType.BeginHasPrivilegeOnEntities(HasPrivilegeOnEntitiesRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginHasPrivilegeOnEntities(request, callback, asyncState);
        }
        
        public System.IAsyncResult BeginHasPrivilegeOnEntities(ManagedObjectReference _this, ManagedObjectReference[] entity, string sessionId, string[] privId, System.AsyncCallback callback, object asyncState) {
            HasPrivilegeOnEntitiesRequest inValue = new HasPrivilegeOnEntitiesRequest();
            inValue._this = _this;
            inValue.entity = entity;
            inValue.sessionId = sessionId;
            inValue.privId = privId;
            return ((VimPortType)(this)).BeginHasPrivilegeOnEntities(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        HasPrivilegeOnEntitiesResponse VimPortType.EndHasPrivilegeOnEntities(System.IAsyncResult result) {
            return base.Channel.EndHasPrivilegeOnEntities(result);
        }
        
        public EntityPrivilege[] EndHasPrivilegeOnEntities(System.IAsyncResult result) {
            HasPrivilegeOnEntitiesResponse retVal = ((VimPortType)(this)).EndHasPrivilegeOnEntities(result);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        HasUserPrivilegeOnEntitiesResponse VimPortType.HasUserPrivilegeOnEntities(HasUserPrivilegeOnEntitiesRequest request) {
            return base.Channel.HasUserPrivilegeOnEntities(request);
        }
        
        public EntityPrivilege[] HasUserPrivilegeOnEntities(ManagedObjectReference _this, ManagedObjectReference[] entities, string userName, string[] privId) {
            HasUserPrivilegeOnEntitiesRequest inValue = new HasUserPrivilegeOnEntitiesRequest();
            inValue._this = _this;
            inValue.entities = entities;
            inValue.userName = userName;
            inValue.privId = privId;
            HasUserPrivilegeOnEntitiesResponse retVal = ((VimPortType)(this)).HasUserPrivilegeOnEntities(inValue);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult VimPortType.BeginHasUserPrivilegeOnEntities(HasUserPrivilegeOnEntitiesRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginHasUserPrivilegeOnEntities(request, callback, asyncState);
        }
        
        public System.IAsyncResult BeginHasUserPrivilegeOnEntities(ManagedObjectReference _this, ManagedObjectReference[] entities, string userName, string[] privId, System.AsyncCallback callback, object asyncState) {
            HasUserPrivilegeOnEntitiesRequest inValue = new HasUserPrivilegeOnEntitiesRequest();
            inValue._this = _this;
            inValue.entities = entities;
            inValue.userName = userName;
            inValue.privId = privId;
            return ((VimPortType)(this)).BeginHasUserPrivilegeOnEntities(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        HasUserPrivilegeOnEntitiesResponse VimPortType.EndHasUserPrivilegeOnEntities(System.IAsyncResult result) {
            return base.Channel.EndHasUserPrivilegeOnEntities(result);
        }
        
        public EntityPrivilege[] EndHasUserPrivilegeOnEntities(System.IAsyncResult result) {
            HasUserPrivilegeOnEntitiesResponse retVal = ((VimPortType)(this)).EndHasUserPrivilegeOnEntities(result);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        FetchUserPrivilegeOnEntitiesResponse VimPortType.FetchUserPrivilegeOnEntities(FetchUserPrivilegeOnEntitiesRequest request) {
            return base.Channel.FetchUserPrivilegeOnEntities(request);
        }
        
        public UserPrivilegeResult[] FetchUserPrivilegeOnEntities(ManagedObjectReference _this, ManagedObjectReference[] entities, string userName) {
            FetchUserPrivilegeOnEntitiesRequest inValue = new FetchUserPrivilegeOnEntitiesRequest();
            inValue._this = _this;
            inValue.entities = entities;
            inValue.userName = userName;
            FetchUserPrivilegeOnEntitiesResponse retVal = ((VimPortType)(this)).FetchUserPrivilegeOnEntities(inValue);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult VimPortType.BeginFetchUserPrivilegeOnEntities(FetchUserPrivilegeOnEntitiesRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginFetchUserPrivilegeOnEntities(request, callback, asyncState);
        }
        
        public System.IAsyncResult BeginFetchUserPrivilegeOnEntities(ManagedObjectReference _this, ManagedObjectReference[] entities, string userName, System.AsyncCallback callback, object asyncState) {
            FetchUserPrivilegeOnEntitiesRequest inValue = new FetchUserPrivilegeOnEntitiesRequest();
            inValue._this = _this;
            inValue.entities = entities;
            inValue.userName = userName;
            return ((VimPortType)(this)).BeginFetchUserPrivilegeOnEntities(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        FetchUserPrivilegeOnEntitiesResponse VimPortType.EndFetchUserPrivilegeOnEntities(System.IAsyncResult result) {
            return base.Channel.EndFetchUserPrivilegeOnEntities(result);
        }
        
        public UserPrivilegeResult[] EndFetchUserPrivilegeOnEntities(System.IAsyncResult result) {
            FetchUserPrivilegeOnEntitiesResponse retVal = ((VimPortType)(this)).EndFetchUserPrivilegeOnEntities(result);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CertMgrRefreshCACertificatesAndCRLs_TaskResponse VimPortType.CertMgrRefreshCACertificatesAndCRLs_Task(CertMgrRefreshCACertificatesAndCRLs_TaskRequest request) {
            return base.Channel.CertMgrRefreshCACertificatesAndCRLs_Task(request);
        }
        
        public ManagedObjectReference CertMgrRefreshCACertificatesAndCRLs_Task(ManagedObjectReference _this, ManagedObjectReference[] host) {
            CertMgrRefreshCACertificatesAndCRLs_TaskRequest inValue = new CertMgrRefreshCACertificatesAndCRLs_TaskRequest();
            inValue._this = _this;
            inValue.host = host;
            CertMgrRefreshCACertificatesAndCRLs_TaskResponse retVal = ((VimPortType)(this)).CertMgrRefreshCACertificatesAndCRLs_Task(inValue);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult VimPortType.BeginCertMgrRefreshCACertificatesAndCRLs_Task(CertMgrRefreshCACertificatesAndCRLs_TaskRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCertMgrRefreshCACertificatesAndCRLs_Task(request, callback, asyncState);
        }
        
        public System.IAsyncResult BeginCertMgrRefreshCACertificatesAndCRLs_Task(ManagedObjectReference _this, ManagedObjectReference[] host, System.AsyncCallback callback, object asyncState) {
            CertMgrRefreshCACertificatesAndCRLs_TaskRequest inValue = new CertMgrRefreshCACertificatesAndCRLs_TaskRequest();
            inValue._this = _this;
            inValue.host = host;
            return ((VimPortType)(this)).BeginCertMgrRefreshCACertificatesAndCRLs_Task(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CertMgrRefreshCACertificatesAndCRLs_TaskResponse VimPortType.EndCertMgrRefreshCACertificatesAndCRLs_Task(System.IAsyncResult result) {
            return base.Channel.EndCertMgrRefreshCACertificatesAndCRLs_Task(result);
        }
        
        public ManagedObjectReference EndCertMgrRefreshCACertificatesAndCRLs_Task(System.IAsyncResult result) {
            CertMgrRefreshCACertificatesAndCRLs_TaskResponse retVal = ((VimPortType)(this)).EndCertMgrRefreshCACertificatesAndCRLs_Task(result);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CertMgrRefreshCertificates_TaskResponse VimPortType.CertMgrRefreshCertificates_Task(CertMgrRefreshCertificates_TaskRequest request) {
            return base.Channel.CertMgrRefreshCertificates_Task(request);
        }
        
        public ManagedObjectReference CertMgrRefreshCertificates_Task(ManagedObjectReference _this, ManagedObjectReference[] host) {
            CertMgrRefreshCertificates_TaskRequest inValue = new CertMgrRefreshCertificates_TaskRequest();
            inValue._this = _this;
            inValue.host = host;
            CertMgrRefreshCertificates_TaskResponse retVal = ((VimPortType)(this)).CertMgrRefreshCertificates_Task(inValue);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult VimPortType.BeginCertMgrRefreshCertificates_Task(CertMgrRefreshCertificates_TaskRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCertMgrRefreshCertificates_Task(request, callback, asyncState);
        }
        
        public System.IAsyncResult BeginCertMgrRefreshCertificates_Task(ManagedObjectReference _this, ManagedObjectReference[] host, System.AsyncCallback callback, object asyncState) {
            CertMgrRefreshCertificates_TaskRequest inValue = new CertMgrRefreshCertificates_TaskRequest();
            inValue._this = _this;
            inValue.host = host;
            return ((VimPortType)(this)).BeginCertMgrRefreshCertificates_Task(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CertMgrRefreshCertificates_TaskResponse VimPortType.EndCertMgrRefreshCertificates_Task(System.IAsyncResult result) {
            return base.Channel.EndCertMgrRefreshCertificates_Task(result);
        }
        
        public ManagedObjectReference EndCertMgrRefreshCertificates_Task(System.IAsyncResult result) {
            CertMgrRefreshCertificates_TaskResponse retVal = ((VimPortType)(this)).EndCertMgrRefreshCertificates_Task(result);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CertMgrRevokeCertificates_TaskResponse VimPortType.CertMgrRevokeCertificates_Task(CertMgrRevokeCertificates_TaskRequest request) {
            return base.Channel.CertMgrRevokeCertificates_Task(request);
        }
        
        public ManagedObjectReference CertMgrRevokeCertificates_Task(ManagedObjectReference _this, ManagedObjectReference[] host) {
            CertMgrRevokeCertificates_TaskRequest inValue = new CertMgrRevokeCertificates_TaskRequest();
            inValue._this = _this;
            inValue.host = host;
            CertMgrRevokeCertificates_TaskResponse retVal = ((VimPortType)(this)).CertMgrRevokeCertificates_Task(inValue);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult VimPortType.BeginCertMgrRevokeCertificates_Task(CertMgrRevokeCertificates_TaskRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCertMgrRevokeCertificates_Task(request, callback, asyncState);
        }
        
        public System.IAsyncResult BeginCertMgrRevokeCertificates_Task(ManagedObjectReference _this, ManagedObjectReference[] host, System.AsyncCallback callback, object asyncState) {
            CertMgrRevokeCertificates_TaskRequest inValue = new CertMgrRevokeCertificates_TaskRequest();
            inValue._this = _this;
            inValue.host = host;
            return ((VimPortType)(this)).BeginCertMgrRevokeCertificates_Task(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CertMgrRevokeCertificates_TaskResponse VimPortType.EndCertMgrRevokeCertificates_Task(System.IAsyncResult result) {
            return base.Channel.EndCertMgrRevokeCertificates_Task(result);
        }
    }
}
