// Stand-in for the policy administration server: keeps roles, tasks, operations, assignments and
// permissions in memory and reads users, groups, domains, entity types and subscriptions from a
// directory file.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.ServiceModel;
using MinoTia.Security.Authorization.PolicyAdministrationPoint;

namespace PolicyAdministrationStandIn {
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, IncludeExceptionDetailInFaults = true)]
    public class PolicyAdministrationService : IAdministrativeFunctions {
        private readonly string _directoryFile;
        private readonly Dictionary<Guid, DefinitionBase> _definitions = new Dictionary<Guid, DefinitionBase>();
        private readonly HashSet<Tuple<Guid, Guid>> _children = new HashSet<Tuple<Guid, Guid>>();
        private readonly HashSet<Guid> _assignedRoles = new HashSet<Guid>();
        private readonly HashSet<Tuple<string, Guid>> _userRoles = new HashSet<Tuple<string, Guid>>();
        private readonly HashSet<Tuple<string, Guid, Guid>> _permissions = new HashSet<Tuple<string, Guid, Guid>>();
        private readonly Dictionary<string, string> _resourceTypes = new Dictionary<string, string>();
        private readonly HashSet<Tuple<string, Guid>> _actionEntityTypes = new HashSet<Tuple<string, Guid>>();
        private readonly List<string> _domains = new List<string>();
        private readonly List<UserGroup> _accounts = new List<UserGroup>();
        private readonly Dictionary<string, string> _passwords = new Dictionary<string, string>();
        private readonly Dictionary<string, string[]> _members = new Dictionary<string, string[]>();
        private readonly List<string> _superUsers = new List<string>();
        private readonly List<EntityType> _entityTypes = new List<EntityType>();
        private readonly List<Subscription> _subscriptions = new List<Subscription>();
        private string _currentDomain;

        public PolicyAdministrationService(string directoryFile) {
            _directoryFile = directoryFile;
            LoadDirectory();
        }

        // Definitions

        private string Add<T>(string name, string description) where T : DefinitionBase, new() {
            var item = new T { Id = Guid.NewGuid(), Name = name, Description = description };
            _definitions.Add(item.Id, item);
            return item.Id.ToString();
        }

        private T Find<T>(Guid id) where T : DefinitionBase {
            DefinitionBase item;
            return _definitions.TryGetValue(id, out item) ? item as T : null;
        }

        private bool Update<T>(string id, string name, string description) where T : DefinitionBase {
            var item = Find<T>(Guid.Parse(id));
            if (item == null) {
                return false;
            }
            item.Name = name;
            item.Description = description;
            return true;
        }

        private T Delete<T>(string id) where T : DefinitionBase {
            var item = Find<T>(Guid.Parse(id));
            if (item != null) {
                _definitions.Remove(item.Id);
                _children.RemoveWhere(link => link.Item1 == item.Id || link.Item2 == item.Id);
                _assignedRoles.Remove(item.Id);
                _userRoles.RemoveWhere(link => link.Item2 == item.Id);
                _permissions.RemoveWhere(permission => permission.Item2 == item.Id || permission.Item3 == item.Id);
                _actionEntityTypes.RemoveWhere(link => link.Item2 == item.Id);
            }
            return item;
        }

        private List<T> All<T>() where T : DefinitionBase {
            return _definitions.Values.OfType<T>().ToList();
        }

        private T ByName<T>(string name, Guid? excludedId) where T : DefinitionBase {
            return All<T>().FirstOrDefault(item => item.Name == name && item.Id != excludedId);
        }

        public string AddRole(string name, string description) { return Add<Role>(name, description); }

        public string AddTask(string name, string description) { return Add<Task>(name, description); }

        public string AddOperation(string name, string description) { return Add<Operation>(name, description); }

        public bool UpdateRole(string id, string name, string description) { return Update<Role>(id, name, description); }

        public bool UpdateTask(string id, string name, string description) { return Update<Task>(id, name, description); }

        public bool UpdateOperation(string id, string name, string description) { return Update<Operation>(id, name, description); }

        public string DeleteRole(string id) {
            var role = Delete<Role>(id);
            return role == null ? null : role.Name;
        }

        public void DeleteTask(string id) { Delete<Task>(id); }

        public void DeleteOperation(string id) { Delete<Operation>(id); }

        public List<Role> GetRoles(bool assignedOnly) {
            return All<Role>().Where(role => !assignedOnly || _assignedRoles.Contains(role.Id)).ToList();
        }

        public List<Task> GetTasks() { return All<Task>(); }

        public List<Operation> GetOperations() { return All<Operation>(); }

        public Role GetRoleByName(string name) { return ByName<Role>(name, null); }

        public Role GetRoleByNameExcludingId(string name, Guid id) { return ByName<Role>(name, id); }

        public Task GetTaskByName(string name) { return ByName<Task>(name, null); }

        public Task GetTaskByNameExcludingId(string name, Guid id) { return ByName<Task>(name, id); }

        public Operation GetOperationByName(string name) { return ByName<Operation>(name, null); }

        public Operation GetOperationByNameExcludingId(string name, Guid id) { return ByName<Operation>(name, id); }

        // Composition

        public void AssignOperations(List<string> operationIds, string taskId) {
            var parent = Guid.Parse(taskId);
            if (Find<Task>(parent) == null && Find<Role>(parent) == null) {
                throw new FaultException("No task or role has the id " + taskId + ".");
            }
            foreach (var id in operationIds) {
                _children.Add(Tuple.Create(parent, Guid.Parse(id)));
            }
        }

        public void DeassignOperations(List<string> operationIds, string taskId) {
            var parent = Guid.Parse(taskId);
            foreach (var id in operationIds) {
                _children.Remove(Tuple.Create(parent, Guid.Parse(id)));
            }
        }

        private List<DefinitionBase> Children(Guid parent) {
            return _children.Where(link => link.Item1 == parent).Select(link => Find<DefinitionBase>(link.Item2)).Where(item => item != null).ToList();
        }

        public List<DefinitionBase> GetTaskDefinition(string taskId) { return Children(Guid.Parse(taskId)); }

        public List<DefinitionBase> GetRoleDefinition(string roleId) { return Children(Guid.Parse(roleId)); }

        public List<DefinitionBase> GetRolesDefinitionIntersect(List<string> roleIds) {
            var roles = roleIds.Select(Guid.Parse).ToList();
            return Children(roles[0]).Where(child => roles.All(role => _children.Contains(Tuple.Create(role, child.Id)))).ToList();
        }

        public bool IsChild(string id) {
            var child = Guid.Parse(id);
            return _children.Any(link => link.Item2 == child);
        }

        // Role assignment

        public void AssignRole(Guid roleId) { _assignedRoles.Add(roleId); }

        public void DeassignRole(Guid roleId) { _assignedRoles.Remove(roleId); }

        // Directory

        private static bool Same(string a, string b) {
            return string.Equals(a, b, StringComparison.OrdinalIgnoreCase);
        }

        private void LoadDirectory() {
            _domains.Clear();
            _accounts.Clear();
            _passwords.Clear();
            _members.Clear();
            _superUsers.Clear();
            _entityTypes.Clear();
            _subscriptions.Clear();
            foreach (var line in File.ReadAllLines(_directoryFile)) {
                var fields = line.Split('#')[0].Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
                switch (fields.FirstOrDefault()) {
                    case "domain":
                        _domains.Add(fields[1]);
                        break;
                    case "user":
                        _accounts.Add(new UserGroup { Domain = fields[1], Name = fields[2], Sid = fields[3] });
                        _passwords[fields[3]] = fields[4];
                        break;
                    case "group":
                        _accounts.Add(new UserGroup { Domain = fields[1], Name = fields[2], Sid = fields[3], IsGroup = true });
                        _members[fields[3]] = fields.Length > 4 ? fields[4].Split(',') : new string[0];
                        break;
                    case "superuser":
                        _superUsers.Add(fields[1]);
                        break;
                    case "entitytype":
                        _entityTypes.Add(new EntityType { Id = fields[1], Name = fields[2] });
                        break;
                    case "subscription":
                        _subscriptions.Add(new Subscription { Id = fields[1], Name = fields[2] });
                        break;
                }
            }
            _currentDomain = _domains.FirstOrDefault(domain => Same(domain, _currentDomain)) ?? _domains.FirstOrDefault();
        }

        private UserGroup Account(string domain, string name) {
            return _accounts.FirstOrDefault(account => Same(account.Domain, domain) && Same(account.Name, name));
        }

        private IEnumerable<UserGroup> Members(UserGroup group) {
            return _members[group.Sid].Select(name => Account(group.Domain, name)).Where(account => account != null);
        }

        public UserGroup GetUserBySid(string userSid) {
            return _accounts.FirstOrDefault(account => account.Sid == userSid);
        }

        public UserGroup GetUserByUserName(string userName) {
            var parts = userName.Split('\\');
            return parts.Length > 1 ? Account(parts[0], parts[1]) : Account(_currentDomain, userName);
        }

        public List<UserGroup> SearchUsers(string domain, string searchText) {
            domain = string.IsNullOrEmpty(domain) ? _currentDomain : domain;
            return _accounts.Where(account => Same(account.Domain, domain) && account.Name.IndexOf(searchText, StringComparison.OrdinalIgnoreCase) >= 0).ToList();
        }

        public List<UserGroup> GetUsersForGroups(List<UserGroup> groups) {
            return groups.Select(group => GetUserBySid(group.Sid)).Where(group => group != null && group.IsGroup).SelectMany(Members).Distinct().ToList();
        }

        public List<string> GetAllUserRoles() {
            return _accounts.Where(account => account.IsGroup).Select(account => account.Name).ToList();
        }

        public string GetUserGroupId(string userRoleName) {
            var group = _accounts.FirstOrDefault(account => account.IsGroup && Same(account.Name, userRoleName));
            return group == null ? null : group.Sid;
        }

        public void ChangeUserPassword(string domainname, string username, string oldpassword, string newpassword) {
            var user = Account(domainname, username);
            if (user == null || user.IsGroup) {
                throw new FaultException("No user " + domainname + "\\" + username + " is in the directory.");
            }
            if (_passwords[user.Sid] != oldpassword) {
                throw new FaultException("The old password is wrong.");
            }
            _passwords[user.Sid] = newpassword;
        }

        public bool GetCallerIsSuperUser() {
            return _superUsers.Any(name => Same(name, Environment.UserName));
        }

        public void RefreshCache() { LoadDirectory(); }

        public List<EntityType> GetEntityTypes() { return _entityTypes.ToList(); }

        // Domains and subscriptions

        public List<string> GetDomains() { return _domains.ToList(); }

        public List<string> GetAvailableDomains() { return _domains.ToList(); }

        public string GetCurrentDomain() { return _currentDomain; }

        public void SetCurrentDomain(string newDomain) {
            var found = _domains.FirstOrDefault(domain => Same(domain, newDomain));
            if (found == null) {
                throw new FaultException("The directory has no domain " + newDomain + ".");
            }
            _currentDomain = found;
        }

        public List<Subscription> GetSubscriptions() { return _subscriptions.ToList(); }

        public void SyncronizeAllSubscribers(List<string> subscriptionIds) {
            var subscriptions = subscriptionIds.Select(id => _subscriptions.FirstOrDefault(subscription => subscription.Id == id)).ToList();
            if (subscriptions.Contains(null)) {
                throw new FaultException("An id names no subscription.");
            }
            subscriptions.ForEach(subscription => subscription.LastSynchronized = DateTime.UtcNow);
        }

        // Users in roles

        public void AssignUser(string userId, string roleId) { _userRoles.Add(Tuple.Create(userId, Guid.Parse(roleId))); }

        public void DeassignUser(string userId, string roleId) { _userRoles.Remove(Tuple.Create(userId, Guid.Parse(roleId))); }

        public List<Role> GetUserRoles(User user) {
            var account = GetUserBySid(user.Id);
            var sids = _accounts.Where(group => group.IsGroup && Members(group).Contains(account)).Select(group => group.Sid).ToList();
            sids.Add(user.Id);
            return _userRoles.Where(link => sids.Contains(link.Item1)).Select(link => Find<Role>(link.Item2)).Where(role => role != null).Distinct().ToList();
        }

        public List<User> GetRoleUsers(Guid roleId) {
            return _userRoles.Where(link => link.Item2 == roleId).Select(link => new User { Id = link.Item1, Name = GetUserBySid(link.Item1)?.Name }).ToList();
        }

        public List<Role> GetUserDefinedRoles(bool assignedOnly) {
            return GetRoles(assignedOnly).Where(role => _userRoles.Any(link => link.Item2 == role.Id)).ToList();
        }

        // Permissions: (resource, action, role) triples

        private void Permit(bool grant, string resourceId, string actionId, string roleId) {
            var permission = Tuple.Create(resourceId, Guid.Parse(actionId), Guid.Parse(roleId));
            if (grant) {
                _permissions.Add(permission);
            } else {
                _permissions.Remove(permission);
            }
        }

        private void PermitAll(bool grant, string[] resourceIDs, string[] roleGUIDs, string[] actionGUIDs) {
            if (roleGUIDs.Length != resourceIDs.Length || actionGUIDs.Length != resourceIDs.Length) {
                throw new FaultException("The resource, role and action arrays differ in length.");
            }
            for (int i = 0; i < resourceIDs.Length; i++) {
                Permit(grant, resourceIDs[i], actionGUIDs[i], roleGUIDs[i]);
            }
        }

        public void GrantPermission(string resourceId, string actionId, string roleId) { Permit(true, resourceId, actionId, roleId); }

        public void RevokePermission(string resourceId, string actionId, string roleId) { Permit(false, resourceId, actionId, roleId); }

        public void InsertPermissionForResourceAndOperation(string resourceID, string roleGUID, string actionGUID) { Permit(true, resourceID, actionGUID, roleGUID); }

        public void DeletePermissionForResourceAndOperation(string resourceID, string roleGUID, string actionGUID) { Permit(false, resourceID, actionGUID, roleGUID); }

        public void InsertPermissionsForResourcesAndOperations(string[] resourceIDs, string[] roleGUIDs, string[] actionGUIDs) { PermitAll(true, resourceIDs, roleGUIDs, actionGUIDs); }

        public void DeletePermissionsForResourcesAndOperations(string[] resourceIDs, string[] roleGUIDs, string[] actionGUIDs) { PermitAll(false, resourceIDs, roleGUIDs, actionGUIDs); }

        public void ClearPermissionsForResource(string resourceID) { _permissions.RemoveWhere(permission => permission.Item1 == resourceID); }

        private IEnumerable<Tuple<string, Guid, Guid>> PermissionsOn(string resourceId) {
            return _permissions.Where(permission => permission.Item1 == resourceId);
        }

        public List<Role> GetPolicy(string resourceId) {
            return PermissionsOn(resourceId).Select(permission => Find<Role>(permission.Item3)).Where(role => role != null).Distinct().ToList();
        }

        public List<Role_Operation> GetConnectedRolesAndOperations(string resourceID) {
            return PermissionsOn(resourceID).Select(permission => new Role_Operation { Role = Find<Role>(permission.Item3), Operation = Find<Operation>(permission.Item2) }).ToList();
        }

        public List<Role_Resource> GetBulkPolicies(string resourceIds) {
            return resourceIds.Split(',').SelectMany(id => GetPolicy(id).Select(role => new Role_Resource { ResourceId = id, Role = role })).ToList();
        }

        // Resources and entity types

        public void InsertResource(string resource, string resourceType) { _resourceTypes[resource] = resourceType; }

        public List<DefinitionBase> GetPermissionsByResourceType(string resourceType) {
            string type;
            return _permissions.Where(permission => _resourceTypes.TryGetValue(permission.Item1, out type) && type == resourceType)
                .Select(permission => (DefinitionBase)Find<Operation>(permission.Item2)).Where(operation => operation != null).Distinct().ToList();
        }

        public void AddActionEntityType(string entityTypeId, string actionId) { _actionEntityTypes.Add(Tuple.Create(entityTypeId, Guid.Parse(actionId))); }

        public void DeleteActionEntityType(string entityTypeId, string actionId) { _actionEntityTypes.Remove(Tuple.Create(entityTypeId, Guid.Parse(actionId))); }

        public List<EntityType> GetActionEntityTypes(string actionId) {
            var action = Guid.Parse(actionId);
            return _entityTypes.Where(entityType => _actionEntityTypes.Contains(Tuple.Create(entityType.Id, action))).ToList();
        }
    }
}
