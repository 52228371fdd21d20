/*
 * Declares the WCF service contract of the policy administration point. Its operations take and
 * return the data contracts for roles, tasks, operations, accounts, entity types and
 * subscriptions. Every method is an OperationContract without IsOneWay, so each call is
 * request-reply: a client waits for the reply, including on void operations, and receives any
 * fault the service raises. Ids mostly travel as strings, but six operations take a Guid, so a
 * caller holding a string id returned by AddRole must parse it for those.
 */
namespace MinoTia.Security.Authorization.PolicyAdministrationPoint {
    /// <summary>
    /// With no Name or Namespace set, the contract's wire name is the interface name under WCF's
    /// default namespace, so renaming the interface changes the contract that clients must match.
    /// </summary>
    [System.ServiceModel.ServiceContract]
    public interface IAdministrativeFunctions {
        [System.ServiceModel.OperationContract]
        System.String AddRole(System.String name, System.String description);

        [System.ServiceModel.OperationContract]
        System.String DeleteRole(System.String id);

        [System.ServiceModel.OperationContract]
        System.Boolean UpdateRole(System.String id, System.String name, System.String description);

        [System.ServiceModel.OperationContract]
        System.Boolean UpdateTask(System.String id, System.String name, System.String description);

        [System.ServiceModel.OperationContract]
        System.Boolean UpdateOperation(System.String id, System.String name, System.String description);

        [System.ServiceModel.OperationContract]
        System.Boolean IsChild(System.String id);

        /// <summary>
        /// userId is a plain string; the example passes the Sid of an account found by
        /// GetUserByUserName.
        /// </summary>
        [System.ServiceModel.OperationContract]
        void AssignUser(System.String userId, System.String roleId);

        [System.ServiceModel.OperationContract]
        void DeassignUser(System.String userId, System.String roleId);

        /// <summary>
        /// Arguments run resource, action, role here, while the Insert and Delete permission
        /// operations take resource, role, action. All are strings, so a swapped pair still
        /// compiles.
        /// </summary>
        [System.ServiceModel.OperationContract]
        void GrantPermission(System.String resourceId, System.String actionId, System.String roleId);

        [System.ServiceModel.OperationContract]
        void RevokePermission(System.String resourceId, System.String actionId, System.String roleId);

        [System.ServiceModel.OperationContract]
        System.Collections.Generic.List<Role> GetRoles(System.Boolean assignedOnly);

        /// <summary>
        /// Takes a User, not a UserGroup, so a caller holding a looked-up account builds a User
        /// from its Sid and Name, as the example does.
        /// </summary>
        [System.ServiceModel.OperationContract]
        System.Collections.Generic.List<Role> GetUserRoles(User user);

        [System.ServiceModel.OperationContract]
        System.Collections.Generic.List<Operation> GetOperations();

        [System.ServiceModel.OperationContract]
        System.Collections.Generic.List<Task> GetTasks();

        [System.ServiceModel.OperationContract]
        System.String AddOperation(System.String name, System.String description);

        [System.ServiceModel.OperationContract]
        void DeleteOperation(System.String id);

        [System.ServiceModel.OperationContract]
        System.String AddTask(System.String name, System.String description);

        [System.ServiceModel.OperationContract]
        void DeleteTask(System.String id);

        /// <summary>
        /// The parent parameter is named taskId, yet the example also passes a role id here to
        /// place a task under a role.
        /// </summary>
        [System.ServiceModel.OperationContract]
        void AssignOperations(System.Collections.Generic.List<System.String> operationIds, System.String taskId);

        [System.ServiceModel.OperationContract]
        void DeassignOperations(System.Collections.Generic.List<System.String> operationIds, System.String taskId);

        /// <summary>
        /// These three return List&lt;DefinitionBase&gt;; their elements arrive as Role, Task or
        /// Operation only because DefinitionBase lists them as known types.
        /// </summary>
        [System.ServiceModel.OperationContract]
        System.Collections.Generic.List<DefinitionBase> GetTaskDefinition(System.String taskId);

        [System.ServiceModel.OperationContract]
        System.Collections.Generic.List<DefinitionBase> GetRoleDefinition(System.String roleId);

        [System.ServiceModel.OperationContract]
        System.Collections.Generic.List<DefinitionBase> GetRolesDefinitionIntersect(System.Collections.Generic.List<System.String> roleIds);

        [System.ServiceModel.OperationContract]
        Role GetRoleByName(System.String name);

        /// <summary>
        /// The ExcludingId lookups take the id as a Guid, unlike most operations, so a string id
        /// from AddRole must be parsed first.
        /// </summary>
        [System.ServiceModel.OperationContract]
        Role GetRoleByNameExcludingId(System.String name, System.Guid id);

        [System.ServiceModel.OperationContract]
        Task GetTaskByName(System.String name);

        [System.ServiceModel.OperationContract]
        Task GetTaskByNameExcludingId(System.String name, System.Guid id);

        [System.ServiceModel.OperationContract]
        Operation GetOperationByName(System.String name);

        [System.ServiceModel.OperationContract]
        Operation GetOperationByNameExcludingId(System.String name, System.Guid id);

        [System.ServiceModel.OperationContract]
        System.Collections.Generic.List<DefinitionBase> GetPermissionsByResourceType(System.String resourceType);

        [System.ServiceModel.OperationContract]
        System.Collections.Generic.List<Role> GetPolicy(System.String resourceId);

        /// <summary>
        /// Takes all resource ids as one string, not a list or array. How they are separated is a
        /// matter between caller and service; the contract does not set it.
        /// </summary>
        [System.ServiceModel.OperationContract]
        System.Collections.Generic.List<Role_Resource> GetBulkPolicies(System.String resourceIds);

        [System.ServiceModel.OperationContract]
        void InsertResource(System.String resource, System.String resourceType);

        /// <summary>
        /// GetRoleUsers, AssignRole and DeassignRole also take the role id as a Guid.
        /// </summary>
        [System.ServiceModel.OperationContract]
        System.Collections.Generic.List<User> GetRoleUsers(System.Guid roleId);

        [System.ServiceModel.OperationContract]
        void AssignRole(System.Guid roleId);

        [System.ServiceModel.OperationContract]
        void DeassignRole(System.Guid roleId);

        [System.ServiceModel.OperationContract]
        System.Collections.Generic.List<Role_Operation> GetConnectedRolesAndOperations(System.String resourceID);

        [System.ServiceModel.OperationContract]
        void ClearPermissionsForResource(System.String resourceID);

        [System.ServiceModel.OperationContract]
        void DeletePermissionForResourceAndOperation(System.String resourceID, System.String roleGUID, System.String actionGUID);

        /// <summary>
        /// The three arrays are matched by index, one permission per position, in resource, role,
        /// action order; nothing in the contract ties their lengths together.
        /// </summary>
        [System.ServiceModel.OperationContract]
        void DeletePermissionsForResourcesAndOperations(System.String[] resourceIDs, System.String[] roleGUIDs, System.String[] actionGUIDs);

        [System.ServiceModel.OperationContract]
        void InsertPermissionForResourceAndOperation(System.String resourceID, System.String roleGUID, System.String actionGUID);

        [System.ServiceModel.OperationContract]
        void InsertPermissionsForResourcesAndOperations(System.String[] resourceIDs, System.String[] roleGUIDs, System.String[] actionGUIDs);

        [System.ServiceModel.OperationContract]
        void SyncronizeAllSubscribers(System.Collections.Generic.List<System.String> subscriptionIds);

        [System.ServiceModel.OperationContract]
        System.Collections.Generic.List<Subscription> GetSubscriptions();

        [System.ServiceModel.OperationContract]
        System.String GetCurrentDomain();

        [System.ServiceModel.OperationContract]
        System.Collections.Generic.List<Role> GetUserDefinedRoles(System.Boolean assignedOnly);

        [System.ServiceModel.OperationContract]
        void SetCurrentDomain(System.String newDomain);

        [System.ServiceModel.OperationContract]
        System.Collections.Generic.List<System.String> GetAvailableDomains();

        [System.ServiceModel.OperationContract]
        System.Collections.Generic.List<System.String> GetAllUserRoles();

        [System.ServiceModel.OperationContract]
        System.Boolean GetCallerIsSuperUser();

        [System.ServiceModel.OperationContract]
        System.String GetUserGroupId(System.String userRoleName);

        [System.ServiceModel.OperationContract]
        void ChangeUserPassword(System.String domainname, System.String username, System.String oldpassword, System.String newpassword);

        [System.ServiceModel.OperationContract]
        void RefreshCache();

        [System.ServiceModel.OperationContract]
        System.Collections.Generic.List<EntityType> GetEntityTypes();

        [System.ServiceModel.OperationContract]
        System.Collections.Generic.List<EntityType> GetActionEntityTypes(System.String actionId);

        [System.ServiceModel.OperationContract]
        void AddActionEntityType(System.String entityTypeId, System.String actionId);

        [System.ServiceModel.OperationContract]
        void DeleteActionEntityType(System.String entityTypeId, System.String actionId);

        [System.ServiceModel.OperationContract]
        System.Collections.Generic.List<System.String> GetDomains();

        /// <summary>
        /// Accounts come back as UserGroup, which carries Sid and Domain, rather than as User.
        /// </summary>
        [System.ServiceModel.OperationContract]
        UserGroup GetUserBySid(System.String userSid);

        [System.ServiceModel.OperationContract]
        UserGroup GetUserByUserName(System.String userName);

        [System.ServiceModel.OperationContract]
        System.Collections.Generic.List<UserGroup> SearchUsers(System.String domain, System.String searchText);

        [System.ServiceModel.OperationContract]
        System.Collections.Generic.List<UserGroup> GetUsersForGroups(System.Collections.Generic.List<UserGroup> groups);
    }
}
