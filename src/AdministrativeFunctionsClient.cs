namespace MinoTia.Security.Authorization.PolicyAdministrationPoint {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class AdministrativeFunctionsClient : System.ServiceModel.ClientBase<IAdministrativeFunctions>, IAdministrativeFunctions, System.IDisposable {
        private AdministrativeFunctionsClient _instance;

        private string _endpointConfigurationName;

        private string _remoteAddress;

        private System.ServiceModel.EndpointAddress _endpointAddress;

        private System.ServiceModel.Channels.Binding _binding;

        private bool CheckProxyInstance() {
            try
            {
                if ((_instance == null))
                {
                    return false;
                }
                else if ((_instance.State == System.ServiceModel.CommunicationState.Faulted))
                {
                    return false;
                }
                else if ((_instance.State == System.ServiceModel.CommunicationState.Closed))
                {
                    return false;
                }
                else if ((_instance.State == System.ServiceModel.CommunicationState.Closing))
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            catch
            {
                return false;
            }
        }

        private void InitProxyInstance() {
            try
            {
                if ((!(_instance == null)))
                {
                    if ((_instance.State == System.ServiceModel.CommunicationState.Faulted))
                    {
                        _instance.Abort();
                    }
                    else
                    {
                        _instance.Close();
                    }

                }

            }
            catch
            {
            }
            if ((!(_binding == null)))
            {
                _instance = new AdministrativeFunctionsClient(_binding, _endpointAddress);
            }
            else if ((!(_endpointAddress == null)))
            {
                _instance = new AdministrativeFunctionsClient(_endpointConfigurationName, _endpointAddress);
            }
            else if ((!(_remoteAddress == null)))
            {
                _instance = new AdministrativeFunctionsClient(_endpointConfigurationName, _remoteAddress);
            }
            else if ((!(_endpointConfigurationName == null)))
            {
                _instance = new AdministrativeFunctionsClient(_endpointConfigurationName);
            }
            else
            {
                _instance = new AdministrativeFunctionsClient();
            }
            if ((!(_instance == null)))
            {
                ((System.ServiceModel.ICommunicationObject)(_instance)).Faulted += new System.EventHandler(this.AdministrativeFunctionsClient_Faulted);
            }
        }

        private void AdministrativeFunctionsClient_Faulted(object sender, System.EventArgs e) {
            ((System.ServiceModel.ICommunicationObject)(sender)).Abort();
        }

        private bool CheckThrownException(System.Exception e) {
            if ((e is System.ServiceModel.Security.MessageSecurityException))
            {
                return true;
            }
            else if ((e is System.ServiceModel.FaultException))
            {
                return false;
            }
            else if ((e is System.ServiceModel.CommunicationException))
            {
                return true;
            }
            else if ((e is System.TimeoutException))
            {
                return true;
            }
            else if ((e is System.ServiceModel.CommunicationObjectAbortedException))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        void System.IDisposable.Dispose() {
            Close();
        }

        public void Close() {
            try
            {
                if ((_instance != null))
                {
                    ((System.ServiceModel.ClientBase<IAdministrativeFunctions>)(_instance)).Close();
                }

                if ((!(ReferenceEquals(_instance, this))))
                {
                    base.Close();
                }

            }
            catch
            {
            }
        }

        public void Abort() {
            try
            {
                if ((_instance != null))
                {
                    ((System.ServiceModel.ClientBase<IAdministrativeFunctions>)(_instance)).Abort();
                }

                if ((!(ReferenceEquals(_instance, this))))
                {
                    base.Abort();
                }

            }
            catch
            {
            }
        }
        public AdministrativeFunctionsClient() {
            _instance = this;
        }

        public AdministrativeFunctionsClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
            _instance = this;
            _endpointConfigurationName = endpointConfigurationName;
        }

        public AdministrativeFunctionsClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
            _instance = this;
            _endpointConfigurationName = endpointConfigurationName;
            _remoteAddress = remoteAddress;
        }

        public AdministrativeFunctionsClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
            _instance = this;
            _endpointConfigurationName = endpointConfigurationName;
            _endpointAddress = remoteAddress;
        }

        public AdministrativeFunctionsClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
            _instance = this;
            _binding = binding;
            _endpointAddress = remoteAddress;
        }
        public System.String AddRole(System.String name, System.String description) {
            if ((CheckProxyInstance() == false))
            {
                InitProxyInstance();
            }

            try
            {
                return this._instance.Channel.AddRole(name, description);
            }
            catch (System.Exception e)
            {
                if ((CheckThrownException(e) == false))
                {
                    throw;
                }

                InitProxyInstance();
                return this._instance.Channel.AddRole(name, description);
            }
        }

        public System.String DeleteRole(System.String id) {
            if ((CheckProxyInstance() == false))
            {
                InitProxyInstance();
            }

            try
            {
                return this._instance.Channel.DeleteRole(id);
            }
            catch (System.Exception e)
            {
                if ((CheckThrownException(e) == false))
                {
                    throw;
                }

                InitProxyInstance();
                return this._instance.Channel.DeleteRole(id);
            }
        }

        public System.Boolean UpdateRole(System.String id, System.String name, System.String description) {
            if ((CheckProxyInstance() == false))
            {
                InitProxyInstance();
            }

            try
            {
                return this._instance.Channel.UpdateRole(id, name, description);
            }
            catch (System.Exception e)
            {
                if ((CheckThrownException(e) == false))
                {
                    throw;
                }

                InitProxyInstance();
                return this._instance.Channel.UpdateRole(id, name, description);
            }
        }

        public System.Boolean UpdateTask(System.String id, System.String name, System.String description) {
            if ((CheckProxyInstance() == false))
            {
                InitProxyInstance();
            }

            try
            {
                return this._instance.Channel.UpdateTask(id, name, description);
            }
            catch (System.Exception e)
            {
                if ((CheckThrownException(e) == false))
                {
                    throw;
                }

                InitProxyInstance();
                return this._instance.Channel.UpdateTask(id, name, description);
            }
        }

        public System.Boolean UpdateOperation(System.String id, System.String name, System.String description) {
            if ((CheckProxyInstance() == false))
            {
                InitProxyInstance();
            }

            try
            {
                return this._instance.Channel.UpdateOperation(id, name, description);
            }
            catch (System.Exception e)
            {
                if ((CheckThrownException(e) == false))
                {
                    throw;
                }

                InitProxyInstance();
                return this._instance.Channel.UpdateOperation(id, name, description);
            }
        }

        public System.Boolean IsChild(System.String id) {
            if ((CheckProxyInstance() == false))
            {
                InitProxyInstance();
            }

            try
            {
                return this._instance.Channel.IsChild(id);
            }
            catch (System.Exception e)
            {
                if ((CheckThrownException(e) == false))
                {
                    throw;
                }

                InitProxyInstance();
                return this._instance.Channel.IsChild(id);
            }
        }

        public void AssignUser(System.String userId, System.String roleId) {
            if ((CheckProxyInstance() == false))
            {
                InitProxyInstance();
            }

            try
            {
                this._instance.Channel.AssignUser(userId, roleId);
            }
            catch (System.Exception e)
            {
                if ((CheckThrownException(e) == false))
                {
                    throw;
                }

                InitProxyInstance();
                this._instance.Channel.AssignUser(userId, roleId);
            }
        }

        public void DeassignUser(System.String userId, System.String roleId) {
            if ((CheckProxyInstance() == false))
            {
                InitProxyInstance();
            }

            try
            {
                this._instance.Channel.DeassignUser(userId, roleId);
            }
            catch (System.Exception e)
            {
                if ((CheckThrownException(e) == false))
                {
                    throw;
                }

                InitProxyInstance();
                this._instance.Channel.DeassignUser(userId, roleId);
            }
        }

        public void GrantPermission(System.String resourceId, System.String actionId, System.String roleId) {
            if ((CheckProxyInstance() == false))
            {
                InitProxyInstance();
            }

            try
            {
                this._instance.Channel.GrantPermission(resourceId, actionId, roleId);
            }
            catch (System.Exception e)
            {
                if ((CheckThrownException(e) == false))
                {
                    throw;
                }

                InitProxyInstance();
                this._instance.Channel.GrantPermission(resourceId, actionId, roleId);
            }
        }

        public void RevokePermission(System.String resourceId, System.String actionId, System.String roleId) {
            if ((CheckProxyInstance() == false))
            {
                InitProxyInstance();
            }

            try
            {
                this._instance.Channel.RevokePermission(resourceId, actionId, roleId);
            }
            catch (System.Exception e)
            {
                if ((CheckThrownException(e) == false))
                {
                    throw;
                }

                InitProxyInstance();
                this._instance.Channel.RevokePermission(resourceId, actionId, roleId);
            }
        }

        public System.Collections.Generic.List<Role> GetRoles(System.Boolean assignedOnly) {
            if ((CheckProxyInstance() == false))
            {
                InitProxyInstance();
            }

            try
            {
                return this._instance.Channel.GetRoles(assignedOnly);
            }
            catch (System.Exception e)
            {
                if ((CheckThrownException(e) == false))
                {
                    throw;
                }

                InitProxyInstance();
                return this._instance.Channel.GetRoles(assignedOnly);
            }
        }

        public System.Collections.Generic.List<Role> GetUserRoles(User user) {
            if ((CheckProxyInstance() == false))
            {
                InitProxyInstance();
            }

            try
            {
                return this._instance.Channel.GetUserRoles(user);
            }
            catch (System.Exception e)
            {
                if ((CheckThrownException(e) == false))
                {
                    throw;
                }

                InitProxyInstance();
                return this._instance.Channel.GetUserRoles(user);
            }
        }

        public System.Collections.Generic.List<Operation> GetOperations() {
            if ((CheckProxyInstance() == false))
            {
                InitProxyInstance();
            }

            try
            {
                return this._instance.Channel.GetOperations();
            }
            catch (System.Exception e)
            {
                if ((CheckThrownException(e) == false))
                {
                    throw;
                }

                InitProxyInstance();
                return this._instance.Channel.GetOperations();
            }
        }

        public System.Collections.Generic.List<Task> GetTasks() {
            if ((CheckProxyInstance() == false))
            {
                InitProxyInstance();
            }

            try
            {
                return this._instance.Channel.GetTasks();
            }
            catch (System.Exception e)
            {
                if ((CheckThrownException(e) == false))
                {
                    throw;
                }

                InitProxyInstance();
                return this._instance.Channel.GetTasks();
            }
        }

        public System.String AddOperation(System.String name, System.String description) {
            if ((CheckProxyInstance() == false))
            {
                InitProxyInstance();
            }

            try
            {
                return this._instance.Channel.AddOperation(name, description);
            }
            catch (System.Exception e)
            {
                if ((CheckThrownException(e) == false))
                {
                    throw;
                }

                InitProxyInstance();
                return this._instance.Channel.AddOperation(name, description);
            }
        }

        public void DeleteOperation(System.String id) {
            if ((CheckProxyInstance() == false))
            {
                InitProxyInstance();
            }

            try
            {
                this._instance.Channel.DeleteOperation(id);
            }
            catch (System.Exception e)
            {
                if ((CheckThrownException(e) == false))
                {
                    throw;
                }

                InitProxyInstance();
                this._instance.Channel.DeleteOperation(id);
            }
        }

        public System.String AddTask(System.String name, System.String description) {
            if ((CheckProxyInstance() == false))
            {
                InitProxyInstance();
            }

            try
            {
                return this._instance.Channel.AddTask(name, description);
            }
            catch (System.Exception e)
            {
                if ((CheckThrownException(e) == false))
                {
                    throw;
                }

                InitProxyInstance();
                return this._instance.Channel.AddTask(name, description);
            }
        }

        public void DeleteTask(System.String id) {
            if ((CheckProxyInstance() == false))
            {
                InitProxyInstance();
            }

            try
            {
                this._instance.Channel.DeleteTask(id);
            }
            catch (System.Exception e)
            {
                if ((CheckThrownException(e) == false))
                {
                    throw;
                }

                InitProxyInstance();
                this._instance.Channel.DeleteTask(id);
            }
        }

        public void AssignOperations(System.Collections.Generic.List<System.String> operationIds, System.String taskId) {
            if ((CheckProxyInstance() == false))
            {
                InitProxyInstance();
            }

            try
            {
                this._instance.Channel.AssignOperations(operationIds, taskId);
            }
            catch (System.Exception e)
            {
                if ((CheckThrownException(e) == false))
                {
                    throw;
                }

                InitProxyInstance();
                this._instance.Channel.AssignOperations(operationIds, taskId);
            }
        }

        public void DeassignOperations(System.Collections.Generic.List<System.String> operationIds, System.String taskId) {
            if ((CheckProxyInstance() == false))
            {
                InitProxyInstance();
            }

            try
            {
                this._instance.Channel.DeassignOperations(operationIds, taskId);
            }
            catch (System.Exception e)
            {
                if ((CheckThrownException(e) == false))
                {
                    throw;
                }

                InitProxyInstance();
                this._instance.Channel.DeassignOperations(operationIds, taskId);
            }
        }

        public System.Collections.Generic.List<DefinitionBase> GetTaskDefinition(System.String taskId) {
            if ((CheckProxyInstance() == false))
            {
                InitProxyInstance();
            }

            try
            {
                return this._instance.Channel.GetTaskDefinition(taskId);
            }
            catch (System.Exception e)
            {
                if ((CheckThrownException(e) == false))
                {
                    throw;
                }

                InitProxyInstance();
                return this._instance.Channel.GetTaskDefinition(taskId);
            }
        }

        public System.Collections.Generic.List<DefinitionBase> GetRoleDefinition(System.String roleId) {
            if ((CheckProxyInstance() == false))
            {
                InitProxyInstance();
            }

            try
            {
                return this._instance.Channel.GetRoleDefinition(roleId);
            }
            catch (System.Exception e)
            {
                if ((CheckThrownException(e) == false))
                {
                    throw;
                }

                InitProxyInstance();
                return this._instance.Channel.GetRoleDefinition(roleId);
            }
        }

        public System.Collections.Generic.List<DefinitionBase> GetRolesDefinitionIntersect(System.Collections.Generic.List<System.String> roleIds) {
            if ((CheckProxyInstance() == false))
            {
                InitProxyInstance();
            }

            try
            {
                return this._instance.Channel.GetRolesDefinitionIntersect(roleIds);
            }
            catch (System.Exception e)
            {
                if ((CheckThrownException(e) == false))
                {
                    throw;
                }

                InitProxyInstance();
                return this._instance.Channel.GetRolesDefinitionIntersect(roleIds);
            }
        }

        public Role GetRoleByName(System.String name) {
            if ((CheckProxyInstance() == false))
            {
                InitProxyInstance();
            }

            try
            {
                return this._instance.Channel.GetRoleByName(name);
            }
            catch (System.Exception e)
            {
                if ((CheckThrownException(e) == false))
                {
                    throw;
                }

                InitProxyInstance();
                return this._instance.Channel.GetRoleByName(name);
            }
        }

        public Role GetRoleByNameExcludingId(System.String name, System.Guid id) {
            if ((CheckProxyInstance() == false))
            {
                InitProxyInstance();
            }

            try
            {
                return this._instance.Channel.GetRoleByNameExcludingId(name, id);
            }
            catch (System.Exception e)
            {
                if ((CheckThrownException(e) == false))
                {
                    throw;
                }

                InitProxyInstance();
                return this._instance.Channel.GetRoleByNameExcludingId(name, id);
            }
        }

        public Task GetTaskByName(System.String name) {
            if ((CheckProxyInstance() == false))
            {
                InitProxyInstance();
            }

            try
            {
                return this._instance.Channel.GetTaskByName(name);
            }
            catch (System.Exception e)
            {
                if ((CheckThrownException(e) == false))
                {
                    throw;
                }

                InitProxyInstance();
                return this._instance.Channel.GetTaskByName(name);
            }
        }

        public Task GetTaskByNameExcludingId(System.String name, System.Guid id) {
            if ((CheckProxyInstance() == false))
            {
                InitProxyInstance();
            }

            try
            {
                return this._instance.Channel.GetTaskByNameExcludingId(name, id);
            }
            catch (System.Exception e)
            {
                if ((CheckThrownException(e) == false))
                {
                    throw;
                }

                InitProxyInstance();
                return this._instance.Channel.GetTaskByNameExcludingId(name, id);
            }
        }

        public Operation GetOperationByName(System.String name) {
            if ((CheckProxyInstance() == false))
            {
                InitProxyInstance();
            }

            try
            {
                return this._instance.Channel.GetOperationByName(name);
            }
            catch (System.Exception e)
            {
                if ((CheckThrownException(e) == false))
                {
                    throw;
                }

                InitProxyInstance();
                return this._instance.Channel.GetOperationByName(name);
            }
        }

        public Operation GetOperationByNameExcludingId(System.String name, System.Guid id) {
            if ((CheckProxyInstance() == false))
            {
                InitProxyInstance();
            }

            try
            {
                return this._instance.Channel.GetOperationByNameExcludingId(name, id);
            }
            catch (System.Exception e)
            {
                if ((CheckThrownException(e) == false))
                {
                    throw;
                }

                InitProxyInstance();
                return this._instance.Channel.GetOperationByNameExcludingId(name, id);
            }
        }

        public System.Collections.Generic.List<DefinitionBase> GetPermissionsByResourceType(System.String resourceType) {
            if ((CheckProxyInstance() == false))
            {
                InitProxyInstance();
            }

            try
            {
                return this._instance.Channel.GetPermissionsByResourceType(resourceType);
            }
            catch (System.Exception e)
            {
                if ((CheckThrownException(e) == false))
                {
                    throw;
                }

                InitProxyInstance();
                return this._instance.Channel.GetPermissionsByResourceType(resourceType);
            }
        }

        public System.Collections.Generic.List<Role> GetPolicy(System.String resourceId) {
            if ((CheckProxyInstance() == false))
            {
                InitProxyInstance();
            }

            try
            {
                return this._instance.Channel.GetPolicy(resourceId);
            }
            catch (System.Exception e)
            {
                if ((CheckThrownException(e) == false))
                {
                    throw;
                }

                InitProxyInstance();
                return this._instance.Channel.GetPolicy(resourceId);
            }
        }

        public System.Collections.Generic.List<Role_Resource> GetBulkPolicies(System.String resourceIds) {
            if ((CheckProxyInstance() == false))
            {
                InitProxyInstance();
            }

            try
            {
                return this._instance.Channel.GetBulkPolicies(resourceIds);
            }
            catch (System.Exception e)
            {
                if ((CheckThrownException(e) == false))
                {
                    throw;
                }

                InitProxyInstance();
                return this._instance.Channel.GetBulkPolicies(resourceIds);
            }
        }

        public void InsertResource(System.String resource, System.String resourceType) {
            if ((CheckProxyInstance() == false))
            {
                InitProxyInstance();
            }

            try
            {
                this._instance.Channel.InsertResource(resource, resourceType);
            }
            catch (System.Exception e)
            {
                if ((CheckThrownException(e) == false))
                {
                    throw;
                }

                InitProxyInstance();
                this._instance.Channel.InsertResource(resource, resourceType);
            }
        }

        public System.Collections.Generic.List<User> GetRoleUsers(System.Guid roleId) {
            if ((CheckProxyInstance() == false))
            {
                InitProxyInstance();
            }

            try
            {
                return this._instance.Channel.GetRoleUsers(roleId);
            }
            catch (System.Exception e)
            {
                if ((CheckThrownException(e) == false))
                {
                    throw;
                }

                InitProxyInstance();
                return this._instance.Channel.GetRoleUsers(roleId);
            }
        }

        public void AssignRole(System.Guid roleId) {
            if ((CheckProxyInstance() == false))
            {
                InitProxyInstance();
            }

            try
            {
                this._instance.Channel.AssignRole(roleId);
            }
            catch (System.Exception e)
            {
                if ((CheckThrownException(e) == false))
                {
                    throw;
                }

                InitProxyInstance();
                this._instance.Channel.AssignRole(roleId);
            }
        }

        public void DeassignRole(System.Guid roleId) {
            if ((CheckProxyInstance() == false))
            {
                InitProxyInstance();
            }

            try
            {
                this._instance.Channel.DeassignRole(roleId);
            }
            catch (System.Exception e)
            {
                if ((CheckThrownException(e) == false))
                {
                    throw;
                }

                InitProxyInstance();
                this._instance.Channel.DeassignRole(roleId);
            }
        }

        public System.Collections.Generic.List<Role_Operation> GetConnectedRolesAndOperations(System.String resourceID) {
            if ((CheckProxyInstance() == false))
            {
                InitProxyInstance();
            }

            try
            {
                return this._instance.Channel.GetConnectedRolesAndOperations(resourceID);
            }
            catch (System.Exception e)
            {
                if ((CheckThrownException(e) == false))
                {
                    throw;
                }

                InitProxyInstance();
                return this._instance.Channel.GetConnectedRolesAndOperations(resourceID);
            }
        }

        public void ClearPermissionsForResource(System.String resourceID) {
            if ((CheckProxyInstance() == false))
            {
                InitProxyInstance();
            }

            try
            {
                this._instance.Channel.ClearPermissionsForResource(resourceID);
            }
            catch (System.Exception e)
            {
                if ((CheckThrownException(e) == false))
                {
                    throw;
                }

                InitProxyInstance();
                this._instance.Channel.ClearPermissionsForResource(resourceID);
            }
        }

        public void DeletePermissionForResourceAndOperation(System.String resourceID, System.String roleGUID, System.String actionGUID) {
            if ((CheckProxyInstance() == false))
            {
                InitProxyInstance();
            }

            try
            {
                this._instance.Channel.DeletePermissionForResourceAndOperation(resourceID, roleGUID, actionGUID);
            }
            catch (System.Exception e)
            {
                if ((CheckThrownException(e) == false))
                {
                    throw;
                }

                InitProxyInstance();
                this._instance.Channel.DeletePermissionForResourceAndOperation(resourceID, roleGUID, actionGUID);
            }
        }

        public void DeletePermissionsForResourcesAndOperations(System.String[] resourceIDs, System.String[] roleGUIDs, System.String[] actionGUIDs) {
            if ((CheckProxyInstance() == false))
            {
                InitProxyInstance();
            }

            try
            {
                this._instance.Channel.DeletePermissionsForResourcesAndOperations(resourceIDs, roleGUIDs, actionGUIDs);
            }
            catch (System.Exception e)
            {
                if ((CheckThrownException(e) == false))
                {
                    throw;
                }

                InitProxyInstance();
                this._instance.Channel.DeletePermissionsForResourcesAndOperations(resourceIDs, roleGUIDs, actionGUIDs);
            }
        }

        public void InsertPermissionForResourceAndOperation(System.String resourceID, System.String roleGUID, System.String actionGUID) {
            if ((CheckProxyInstance() == false))
            {
                InitProxyInstance();
            }

            try
            {
                this._instance.Channel.InsertPermissionForResourceAndOperation(resourceID, roleGUID, actionGUID);
            }
            catch (System.Exception e)
            {
                if ((CheckThrownException(e) == false))
                {
                    throw;
                }

                InitProxyInstance();
                this._instance.Channel.InsertPermissionForResourceAndOperation(resourceID, roleGUID, actionGUID);
            }
        }

        public void InsertPermissionsForResourcesAndOperations(System.String[] resourceIDs, System.String[] roleGUIDs, System.String[] actionGUIDs) {
            if ((CheckProxyInstance() == false))
            {
                InitProxyInstance();
            }

            try
            {
                this._instance.Channel.InsertPermissionsForResourcesAndOperations(resourceIDs, roleGUIDs, actionGUIDs);
            }
            catch (System.Exception e)
            {
                if ((CheckThrownException(e) == false))
                {
                    throw;
                }

                InitProxyInstance();
                this._instance.Channel.InsertPermissionsForResourcesAndOperations(resourceIDs, roleGUIDs, actionGUIDs);
            }
        }

        public void SyncronizeAllSubscribers(System.Collections.Generic.List<System.String> subscriptionIds) {
            if ((CheckProxyInstance() == false))
            {
                InitProxyInstance();
            }

            try
            {
                this._instance.Channel.SyncronizeAllSubscribers(subscriptionIds);
            }
            catch (System.Exception e)
            {
                if ((CheckThrownException(e) == false))
                {
                    throw;
                }

                InitProxyInstance();
                this._instance.Channel.SyncronizeAllSubscribers(subscriptionIds);
            }
        }

        public System.Collections.Generic.List<Subscription> GetSubscriptions() {
            if ((CheckProxyInstance() == false))
            {
                InitProxyInstance();
            }

            try
            {
                return this._instance.Channel.GetSubscriptions();
            }
            catch (System.Exception e)
            {
                if ((CheckThrownException(e) == false))
                {
                    throw;
                }

                InitProxyInstance();
                return this._instance.Channel.GetSubscriptions();
            }
        }

        public System.String GetCurrentDomain() {
            if ((CheckProxyInstance() == false))
            {
                InitProxyInstance();
            }

            try
            {
                return this._instance.Channel.GetCurrentDomain();
            }
            catch (System.Exception e)
            {
                if ((CheckThrownException(e) == false))
                {
                    throw;
                }

                InitProxyInstance();
                return this._instance.Channel.GetCurrentDomain();
            }
        }

        public System.Collections.Generic.List<Role> GetUserDefinedRoles(System.Boolean assignedOnly) {
            if ((CheckProxyInstance() == false))
            {
                InitProxyInstance();
            }

            try
            {
                return this._instance.Channel.GetUserDefinedRoles(assignedOnly);
            }
            catch (System.Exception e)
            {
                if ((CheckThrownException(e) == false))
                {
                    throw;
                }

                InitProxyInstance();
                return this._instance.Channel.GetUserDefinedRoles(assignedOnly);
            }
        }

        public void SetCurrentDomain(System.String newDomain) {
            if ((CheckProxyInstance() == false))
            {
                InitProxyInstance();
            }

            try
            {
                this._instance.Channel.SetCurrentDomain(newDomain);
            }
            catch (System.Exception e)
            {
                if ((CheckThrownException(e) == false))
                {
                    throw;
                }

                InitProxyInstance();
                this._instance.Channel.SetCurrentDomain(newDomain);
            }
        }

        public System.Collections.Generic.List<System.String> GetAvailableDomains() {
            if ((CheckProxyInstance() == false))
            {
                InitProxyInstance();
            }

            try
            {
                return this._instance.Channel.GetAvailableDomains();
            }
            catch (System.Exception e)
            {
                if ((CheckThrownException(e) == false))
                {
                    throw;
                }

                InitProxyInstance();
                return this._instance.Channel.GetAvailableDomains();
            }
        }

        public System.Collections.Generic.List<System.String> GetAllUserRoles() {
            if ((CheckProxyInstance() == false))
            {
                InitProxyInstance();
            }

            try
            {
                return this._instance.Channel.GetAllUserRoles();
            }
            catch (System.Exception e)
            {
                if ((CheckThrownException(e) == false))
                {
                    throw;
                }

                InitProxyInstance();
                return this._instance.Channel.GetAllUserRoles();
            }
        }

        public System.Boolean GetCallerIsSuperUser() {
            if ((CheckProxyInstance() == false))
            {
                InitProxyInstance();
            }

            try
            {
                return this._instance.Channel.GetCallerIsSuperUser();
            }
            catch (System.Exception e)
            {
                if ((CheckThrownException(e) == false))
                {
                    throw;
                }

                InitProxyInstance();
                return this._instance.Channel.GetCallerIsSuperUser();
            }
        }

        public System.String GetUserGroupId(System.String userRoleName) {
            if ((CheckProxyInstance() == false))
            {
                InitProxyInstance();
            }

            try
            {
                return this._instance.Channel.GetUserGroupId(userRoleName);
            }
            catch (System.Exception e)
            {
                if ((CheckThrownException(e) == false))
                {
                    throw;
                }

                InitProxyInstance();
                return this._instance.Channel.GetUserGroupId(userRoleName);
            }
        }

        public void ChangeUserPassword(System.String domainname, System.String username, System.String oldpassword, System.String newpassword) {
            if ((CheckProxyInstance() == false))
            {
                InitProxyInstance();
            }

            try
            {
                this._instance.Channel.ChangeUserPassword(domainname, username, oldpassword, newpassword);
            }
            catch (System.Exception e)
            {
                if ((CheckThrownException(e) == false))
                {
                    throw;
                }

                InitProxyInstance();
                this._instance.Channel.ChangeUserPassword(domainname, username, oldpassword, newpassword);
            }
        }

        public void RefreshCache() {
            if ((CheckProxyInstance() == false))
            {
                InitProxyInstance();
            }

            try
            {
                this._instance.Channel.RefreshCache();
            }
            catch (System.Exception e)
            {
                if ((CheckThrownException(e) == false))
                {
                    throw;
                }

                InitProxyInstance();
                this._instance.Channel.RefreshCache();
            }
        }

        public System.Collections.Generic.List<EntityType> GetEntityTypes() {
            if ((CheckProxyInstance() == false))
            {
                InitProxyInstance();
            }

            try
            {
                return this._instance.Channel.GetEntityTypes();
            }
            catch (System.Exception e)
            {
                if ((CheckThrownException(e) == false))
                {
                    throw;
                }

                InitProxyInstance();
                return this._instance.Channel.GetEntityTypes();
            }
        }

        public System.Collections.Generic.List<EntityType> GetActionEntityTypes(System.String actionId) {
            if ((CheckProxyInstance() == false))
            {
                InitProxyInstance();
            }

            try
            {
                return this._instance.Channel.GetActionEntityTypes(actionId);
            }
            catch (System.Exception e)
            {
                if ((CheckThrownException(e) == false))
                {
                    throw;
                }

                InitProxyInstance();
                return this._instance.Channel.GetActionEntityTypes(actionId);
            }
        }

        public void AddActionEntityType(System.String entityTypeId, System.String actionId) {
            if ((CheckProxyInstance() == false))
            {
                InitProxyInstance();
            }

            try
            {
                this._instance.Channel.AddActionEntityType(entityTypeId, actionId);
            }
            catch (System.Exception e)
            {
                if ((CheckThrownException(e) == false))
                {
                    throw;
                }

                InitProxyInstance();
                this._instance.Channel.AddActionEntityType(entityTypeId, actionId);
            }
        }

        public void DeleteActionEntityType(System.String entityTypeId, System.String actionId) {
            if ((CheckProxyInstance() == false))
            {
                InitProxyInstance();
            }

            try
            {
                this._instance.Channel.DeleteActionEntityType(entityTypeId, actionId);
            }
            catch (System.Exception e)
            {
                if ((CheckThrownException(e) == false))
                {
                    throw;
                }

                InitProxyInstance();
                this._instance.Channel.DeleteActionEntityType(entityTypeId, actionId);
            }
        }

        public System.Collections.Generic.List<System.String> GetDomains() {
            if ((CheckProxyInstance() == false))
            {
                InitProxyInstance();
            }

            try
            {
                return this._instance.Channel.GetDomains();
            }
            catch (System.Exception e)
            {
                if ((CheckThrownException(e) == false))
                {
                    throw;
                }

                InitProxyInstance();
                return this._instance.Channel.GetDomains();
            }
        }

        public UserGroup GetUserBySid(System.String userSid) {
            if ((CheckProxyInstance() == false))
            {
                InitProxyInstance();
            }

            try
            {
                return this._instance.Channel.GetUserBySid(userSid);
            }
            catch (System.Exception e)
            {
                if ((CheckThrownException(e) == false))
                {
                    throw;
                }

                InitProxyInstance();
                return this._instance.Channel.GetUserBySid(userSid);
            }
        }

        public UserGroup GetUserByUserName(System.String userName) {
            if ((CheckProxyInstance() == false))
            {
                InitProxyInstance();
            }

            try
            {
                return this._instance.Channel.GetUserByUserName(userName);
            }
            catch (System.Exception e)
            {
                if ((CheckThrownException(e) == false))
                {
                    throw;
                }

                InitProxyInstance();
                return this._instance.Channel.GetUserByUserName(userName);
            }
        }

        public System.Collections.Generic.List<UserGroup> SearchUsers(System.String domain, System.String searchText) {
            if ((CheckProxyInstance() == false))
            {
                InitProxyInstance();
            }

            try
            {
                return this._instance.Channel.SearchUsers(domain, searchText);
            }
            catch (System.Exception e)
            {
                if ((CheckThrownException(e) == false))
                {
                    throw;
                }

                InitProxyInstance();
                return this._instance.Channel.SearchUsers(domain, searchText);
            }
        }

        public System.Collections.Generic.List<UserGroup> GetUsersForGroups(System.Collections.Generic.List<UserGroup> groups) {
            if ((CheckProxyInstance() == false))
            {
                InitProxyInstance();
            }

            try
            {
                return this._instance.Channel.GetUsersForGroups(groups);
            }
            catch (System.Exception e)
            {
                if ((CheckThrownException(e) == false))
                {
                    throw;
                }

                InitProxyInstance();
                return this._instance.Channel.GetUsersForGroups(groups);
            }
        }
    }
}
